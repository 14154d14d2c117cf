using System;  

#region Interface
/// <summary>
///  <para>DebugLevel 显示等级排序规则:</para>
///  <para>越调试到产品阶段数值越小</para>
/// </summary>
public enum DebugLevel
{
	/// <summary>
	/// Ordered by value: the nearer to product, the smaller, so code can compare levels
	/// numerically.
	/// </summary>
	Product = 0B0,// 产品阶段
	Release = 0B11,//发布版本
    /// <summary>
    /// Values are binary literals, e.g. 0B100 is 4 and 0B1010 is 10; keep the ascending order when
    /// adding levels.
    /// </summary>
    ReleaseWithLog = 0B100,// 发布版本带有日志输出
    Debug = 0B110,//调试版本
    FullDebug = 0B1010,// Debug全部开启
}
public interface IWebRequest
{
    bool bForceWait
    {
        get;
    }

    /// <summary>
    /// Settable so the wait can be changed after the request is created.
    /// </summary>
    float mWaitTime
    {
        get;
        set;
    }

    iWWW mWWW
    {
        get;
    }

    /// <summary>
    /// Receives the response already parsed as LitJson data.
    /// </summary>
    Action<LitJson.JsonData> mRequestCallback
    {
        get;
    }

	Action mErrorCallback 
    { 
		get; 
	}

    Action TimeoutCallback 
    {
        get;
    }
}

/// <summary>
/// A null result from getWaitTime means no wait value is given.
/// </summary>
public interface IWaitting
{
    float? getWaitTime();
}

public interface IItemFriendInfo
{

    int MainCardID { get; set; }

    string NickName { get; set; }

    int Soul { get; set; }

    int Level { get; set; }

    int Intimacy { get; set; }

    int Vip { get; set; }
}

#endregion Interface

/// <summary>
/// Integer values are fixed at 0 to 3; keep them if they are matched against numbers from
/// elsewhere.
/// </summary>
public enum BossStatus
{
    NoBoss = 0,
    InProgress = 1,
    Loss = 2,
    Win = 3
}

/// <summary>
/// Numbers are explicit and have gaps, so match item IDs by these values, not by order.
/// </summary>
public enum DaoJuID
{
	//货币类型
    /// <summary>
    /// 银两
    /// </summary>
    Yin_Liang = 0,	
    /// <summary>
    /// 元宝
    /// </summary>
	Yuan_Bao = 1,	
    /// <summary>
    /// 集退
    /// </summary>
    Ji_Tui = 4,
    /// <summary>
    /// 星君令
    /// </summary>
    Xing_Jun_Ling = 5,
    /// <summary>
    /// 精纪撞
    /// </summary>
    Jing_Ji_Zhuang = 6,
    /// <summary>
    /// 留魂丹
    /// </summary>
    Liu_Hun_Dan = 7,
	
	//功能类型
    /// <summary>
    /// 道法令
    /// </summary>
    Tao_Fa_Ling = 8,
    /// <summary>
    /// 突飞丹
    /// </summary>
    Tu_Fei_Dan = 9,
    /// <summary>
    /// 银两袋
    /// </summary>
    Yin_Liang_Dai = 10,
    /// <summary>
    /// 银两箱
    /// </summary>
    Yin_Liang_Xiang = 11,
    /// <summary>
    /// 小喇叭
    /// </summary>
    Xiao_La_Ba = 12,
    /// <summary>
    /// 大喇叭
    /// </summary>
    Da_La_Ba = 13,
    /// <summary>
    /// 改名卡
    /// </summary>
    Gai_Ming_Ka = 14,
	
	//其他类型
    /// <summary>
    /// 仙晶
    /// </summary>
    Xian_Jing = 34,
    /// <summary>
    /// 技能重置书
    /// </summary>
    Ji_Neng_Chong_Zhi_Shu = 42,
    /// <summary>
    /// 普通招募令
    /// </summary>
    Pu_Tong_Zhao_Mu_Ling = 110,
    /// <summary>
    /// 中级召募令
    /// </summary>
    Zhong_Ji_Zhao_Mu_Ling = 111,
    /// <summary>
    /// 高级召募令
    /// </summary>
    Gao_Ji_Zhao_Mu_Ling = 112,

    /// <summary>
    /// 金宝箱
    /// </summary>
    Jin_Bao_Xiang = 201,
    /// <summary>
    /// 银宝箱
    /// </summary>
    Yin_Bao_Xiang = 202,
    /// <summary>
    /// 铜宝箱
    /// </summary>
    Tong_Bao_Xiang = 203,
    /// <summary>
    /// 金钥匙
    /// </summary>
    Jin_Yao_Shi = 211,
    /// <summary>
    /// 银钥匙
    /// </summary>
    Yin_Yao_Shi = 212,
    /// <summary>
    /// 铜钥匙
    /// </summary>
    Tong_Yao_Shi = 213,
    /// <summary>
    /// 护符精囊小
    /// </summary>
    Hu_Fu_Jing_Nang_Min = 301,
    /// <summary>
    /// 护符精囊大
    /// </summary>
    Hu_Fu_Jing_Nang_Max = 400,


    /// <summary>
    ///  VIP宝箱1
    /// </summary>
    VIP_Bao_Xiang_1 = 401,
    /// <summary>
    /// VIP宝箱2
    /// </summary>
    VIP_Bao_Xiang_2 = 402,
    /// <summary>
    /// 福币
    /// </summary>
    Fu_Bi = 1001,
    /// <summary>
    /// 元宝红包
    /// </summary>
    Hong_Bao = 1002,
    ChaipuBaoxiang = 1003,
}

/// <summary>
/// selfAndFriend is 3, which equals self (1) combined with friend (2) bitwise.
/// </summary>
public enum ToastType
{
    ToastDefault = 0,
    self = 1,
    /// <summary>
    /// 好友
    /// </summary>
    friend = 2,
    /// <summary>
    /// 好友和玩家自己
    /// </summary>
    selfAndFriend = 3,   
    NO = ToastDefault, NotDrink = ToastDefault,
    YI_JINGJIU = self, FriendDrink = self,
    HUI_JING = friend, MyDrink = friend, FriendToUser = friend,
    SHUANG_FANG_YI_JING = selfAndFriend, CupMeetDrink = selfAndFriend, BothWayToast = selfAndFriend,
}

/// <summary>
/// 亲密度类型
/// </summary>
public enum IntimacyType
{
    /// <summary>
    /// 仁人之交
    /// </summary>
    RenShi,
    /// <summary>
    /// 莫逆
    /// </summary>
    ShuXi,
    /// <summary>
    /// 忠遗
    /// </summary>
    ZhiJi,
    /// <summary>
    /// 桃园结义
    /// </summary>
    JieBai,
    /// <summary>
    /// 生死之交
    /// </summary>
    ShengSiZhiJiao,
    stranger,

}

/// <summary>
/// Two states only: 0 not yet claimed, 1 already claimed.
/// </summary>
public enum LoginAwardType
{
    NoGetAward = 0,
    AlreadyGetAward = 1
}

/// <summary>
/// 0 means an invite can still be sent, 1 means one was already sent.
/// </summary>
public enum FriendsInviteType
{
    Invite = 0,
    hasInvited = 1
}
