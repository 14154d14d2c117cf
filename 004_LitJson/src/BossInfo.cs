using System.Collections.Generic;

//boss战信息 每人一份，每个boss固定的
public class BossInfo
{
	/// <summary>
	/// 宝箱编号(开宝箱是根据该编号 内部从1开始开直到1得到所有宝箱)
	/// </summary>
	public int treasureId;

	/// <summary>
	/// Boss编号
	/// </summary>
	public int id;

	/// <summary>
	/// 个人或团队
	/// </summary>
	public int type;

	/// <summary>
	/// 卡牌Id
	/// </summary>
	public int cardId;

	/// <summary>
	/// Boss战状态，0-未开始、1-进行中、2-挑战失败、3-挑战胜利
	/// </summary>
	public int bossStatus;

	/// <summary>
	/// boss的名字
	/// </summary>
	public string name;

	/// <summary>
	/// boss的图片
	/// </summary>
	public string image;

	/// <summary>
	/// boss的等级
	/// </summary>
	public int level;

	/// <summary>
	/// 血量最大值
	/// </summary>
	public int hpFull;

	/// <summary>
	/// 血量剩余值
	/// </summary>
	public int hpLeft;

	/// <summary>
	/// 每位好友剩余求助次数
	/// </summary>
	public Dictionary<int, int> friendHelp;

	/// <summary>
	/// boss的狂暴状态,(0,振奋,1,狂暴)
	/// </summary>
	public int isFury;

	/// <summary>
	/// 祝福boss的人数数(json)
	/// </summary>
	public Dictionary<int, string> message;

	/// <summary>
	/// 玩家的boss点（1*actValue *hurtPec）
	/// </summary>
	public int intergral;

	/// <summary>
	/// Reads and writes the shared GameDataMng.bossTime, so every BossInfo sees the same countdown
	/// rather than a per-boss value.
	/// </summary>
	public int bossTime {
		get {
			return (int)GameDataMng.bossTime.Seconds;
		}
		set {
			GameDataMng.bossTime.Seconds = value;
		}
	}

	//根据时间来判断boss战是否超时
	public BossStatus getBossStatus()
	{
		// An "in progress" boss whose timer has run down to zero or below is reported as lost,
		// even though the stored status still says 1.
		if (bossStatus == 1 && bossTime <= 0) {
			return BossStatus.Loss;
		}
		// Otherwise the stored status is cast directly, so it must stay within the BossStatus
		// values.
		return (BossStatus)bossStatus;
	}
}
