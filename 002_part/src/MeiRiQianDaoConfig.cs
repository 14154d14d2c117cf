/*
 * Plain data handed to MeiRiQianDaoPage.SetData: DailyReward entries keyed by int, plus EndTime
 * and Stage.
 */
using UnityEngine;
using System.Collections.Generic;

class MeiRiQianDaoConfig
{
	public Dictionary<int, DailyReward> LoginData;
	public int EndTime;
	public int Stage;
}
