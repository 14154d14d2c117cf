/// <summary>
/// 战斗的来源
/// </summary>
public enum FightFromType
{
	/// <summary>
	/// Explicit values may be sent to or stored by the server; keep them stable.
	/// </summary>
	WanJiaZhanDou = 0,

	WanJiaQieCuo = 1,

	ChuangGuanBoss = 2,

	TiaoZhanBoss = 3,

	Prologue1 = 4,	// 序章1

	Prologue2 = 5,	// 序章2

	ChuangGuan = 6,
}

public enum LanguageType
{
	ZH = 0,

	KR = 1,

	TW = 2,
}

/// <summary>
/// 支付类型
/// </summary>
public enum StoreType
{
    /// <summary>
    /// Values must match GameConfig.StoreType and the pending order's StoreType int.
    /// </summary>
    None = 0,
    TStore = 1, // Android
    AppStore = 2,
    NdStoreIOS = 3,
    NdStoreAndroid = 4,
    DownJoyStore = 5,
    FenveviaAppStore = 6,
    PritadexStore = 7,
    UCStore = 8,
    YeepayStore = 9,
    ChangWanStore = 10,
}

/// <summary>
/// 平台类型
/// </summary>
public enum PlatformType
{
	None = 0,

	NetDragon = 1,

    UC = 2,

    DownJoy = 3,

    Facebook = 4,

    ChangWan = 5,
}

/// <summary>
/// 第三方平台类型 
/// </summary>
public enum ThirdPartyType
{
    None = 0,
    NetDragon = 1,
    DownJoy = 2,
    TheAppsGames = 3,
    Fenvevia = 4,
    UC = 5,
    ChangWan = 6,
    TorraBex = 7,
}

/// <summary>
/// 社交网络类型
/// </summary>
public enum SocialNetworkType
{
    None = 0,
    SinaWeibo = 1,
    Facebook = 2,
    EChina = 3,
}

/// <summary>
/// 物品类型排序
/// </summary>
public enum GainCardInfoType
{
	/// <summary>
	/// 0 卡牌|橙卡: €OrgCard
	/// </summary>
	OrgCard,
	/// <summary>
	/// 1 卡牌|人物普通卡牌|1~3: €Card
	/// </summary>
	Card,
	/// <summary>
	/// 2 卡牌|人物普通卡牌|10: €Card_Ten
	/// </summary>
	Card_Ten,
	/// <summary>
	/// 3 卡牌|兵法卡牌: €CombinationCard
	/// </summary>
	CombinationCard,
	/// <summary>
	/// 4 物品|宝物兵符: €Treasure
	/// </summary>
	Treasure,
	/// <summary>
	/// 5 物品|碎片: €Shred
	/// </summary>
	Shred,
}

/// <summary>
/// 物品类型
/// </summary>
public enum CardInfoType
{
	/// <summary>
	/// €Card: 0
	/// </summary>
	Card,
	/// <summary>
	/// €CardOrg: 1
	/// </summary>
	CardOrg,
	/// <summary>
	/// €Treasure: 2
	/// </summary>
	Treasure,
	/// <summary>
	/// €Equip: 3
	/// </summary>
	Equip,
	/// <summary>
	/// €EquipOrg: 4
	/// </summary>
	EquipOrg,
}

/// <summary>
/// 竞技场类型
/// </summary>
public enum TiaoZhanPanel
{
    None,
    Home,
    Tiaozhan,
    XiangKeWuJiang,
    ZhaoHuanBoss,
    DailyRank,
    SeasonRank,
}

/// <summary>
/// Order runs from back to front, so inserting members shifts every later value.
/// </summary>
public enum layerType
{
	defaultLayer,

	BG6,

	BG5,

	BG4,

	BG3,

	BG2,

	BG1,

	FRONT1,

	FRONT2,

	FRONT3,

	FRONT4,

	FRONT5,

	FRONT6,
}

/// <summary>
/// 进度条显示颜色
/// </summary>
public enum ProgressBarType
{
    blue,
    red,
    green,
    PBT_RANDOM_GAIN,
}

/// <summary>
/// 精英关卡扫荡按钮显示类型
/// </summary>
public enum JingJiuBtnType
{
    NomallType,
    jiuZuFanBao,
    zuiShengMengSi,
    ruCiRuZui,
}

public enum DaojuPageType
{
    Use,
    Buy,
}

/// <summary>
/// 商店购买页面出现来源
/// </summary>
public enum PageFromType
{
    Nothing,
    FromMainMenu,
    FriomTiLiJunLingBuZu,
    FromShop,
    FromXunLian,
    FromMeiRiRenWu,
}

/// <summary>
/// 补充体力军令购买Id
/// </summary>
public enum BuChongTiLiJunLingId
{
    /// <summary>
    /// Values are purchase ids, not indexes.
    /// </summary>
    Tili = 4,
    JunLing = 5,
}

/// <summary>
/// 玩家点击来自哪个系统 体力的 军令的
/// </summary>
public enum BuChongFrom
{
    Tili,
    JunLing,
}

public enum InviteType
{
    NONE,
    BIND,
    SEND,
}

public enum HuoDeYuanBaoOrGold
{
    gold, yuanBao
}
/// <summary>
/// 获得奖励的内容
/// </summary>
public enum baoXiaoNeiRongType
{
    KaPai,
    HuFu,
    DaoJu,
    tongQian,
    yuanBao,
    wuJiangLan,
}

/// <summary>
/// 卡牌品阶
/// </summary>
public enum CardType
{
    big,
    small,
}
/// <summary>
/// 抽卡消耗元宝类型
/// </summary>
public enum ChouKaMethodType
{
    Free,
    Common,
    Reward,
    CommonEquip,
    AdvancedEquip,

}

/// <summary>
/// 兵法状态
/// </summary>
public enum bingFaZhuangTaiType
{
    YiDaCheng,
    CengJingDaCheng,
    WeiDaCheng,
}

/// <summary>
/// 总值类型
/// </summary>
public enum TotalValueType
{
    NotJiaCheng,
    HaveJiaCheng,
}

/// <summary>
/// 消息框样式
/// </summary>
internal enum MsgBoxPopWinStyle
{
    No,
    OneBtn,
    TwoBtn,
    TwoBtnBig,
    OneBtnOneTexture,
    TwoBtnOneTexture,
}
