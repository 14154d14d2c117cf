/*
 * Turns game data into display text. GetBagRewardAndToString walks the reward entries for one
 * reward id and appends a localized label and value for each reward type it checks. GetTimeStr
 * formats a second count as a clock or as days and hours, and GetMinuteByTimeCell rounds a second
 * count up to whole minutes. All three are static and keep no state; every localized piece comes
 * from edStr.Inst.
 */
using UnityEngine;

//通用的文字拼接工具
public class ComFunc
{
		//将礼包奖励拼成显示用的文字
		public static string GetBagRewardAndToString (int rewardId)
		{
				// Entries are joined with no separator, and an entry whose type matches none of
				// the checks below adds nothing; with no entries the result is the empty string.
				string rewardStr = string.Empty;
				foreach (bagRewardGet reward in GameInfoHelp.GetBagReward (rewardId)) {
						if (reward.bagRewardGetType == bagRewardGetType.AttackNumMax) {
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_JUNLING") + reward.bagObjValue;
						}
						if (reward.bagRewardGetType == bagRewardGetType.EnergyMax) {
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_TILI") + reward.bagObjValue;
						}
						if (reward.bagRewardGetType == bagRewardGetType.MaxCardNum) {
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_KABAO") + reward.bagObjValue;
						}
						if (reward.bagRewardGetType == bagRewardGetType.Exploit) {
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_EXPLOIT") + reward.bagObjValue;
						}
						if (reward.bagRewardGetType == bagRewardGetType.Gold) {
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_GOLD") + reward.bagObjValue;
						}
						if (reward.bagRewardGetType == bagRewardGetType.Intimacy) {
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_INTIMACY") + reward.bagObjValue;
						}
						if (reward.bagRewardGetType == bagRewardGetType.Item) {
								// Items and cards show a name looked up by bagObjValue in the game
								// tables instead of the raw value; items also add " x " and the
								// count from bagObjNum.
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_EXPLOIT") + GameDataMng.GameInfo.Item [reward.bagObjValue].Name + " x " + reward.bagObjNum;
						}
						if (reward.bagRewardGetType == bagRewardGetType.Cardid) {
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_CARD") + GameDataMng.GameInfo.CardAllInfo [reward.bagObjValue].Name;
						}
						if (reward.bagRewardGetType == bagRewardGetType.Soulid) {
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_SOULID") + reward.bagObjValue;
						}
						if (reward.bagRewardGetType == bagRewardGetType.WuHun) {
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_WUHUN") + reward.bagObjValue;
						}
						if (reward.bagRewardGetType == bagRewardGetType.YuanBao) {
								rewardStr += edStr.Inst.GetStr ("PHOTO_REWARD_YUANBAO") + reward.bagObjValue;
						}
				}
				return rewardStr;
		}

		//秒数转成 时:分:秒，超过24小时显示天和小时
		public static string GetTimeStr (int iTime)
		{
				// Negative seconds are clamped to zero, so no part of the output goes negative.
				if (iTime <= 0) {
						iTime = 0;
				}
				string timeStr = string.Empty;
				int hour = iTime / 3600;
				int minute = (iTime - hour * 3600) / 60;
				int second = iTime - hour * 3600 - minute * 60;

				// Days are used only above 24 hours, so exactly 86400 seconds still takes the
				// clock form with hour 24. For 90061 seconds, hour is 25, minute 1 and second 1,
				// which becomes day 1 and hour 1, with minutes and seconds dropped.
				if (hour > 24) {
						int day = hour / 24;
						hour %= 24;
						timeStr = string.Format (edStr.Inst.GetStr ("ZHAO_MU_AFTER_TIMES_FREE_1"), day, hour);
				} else {
						string zero = edStr.Inst.GetStr ("ZERO");
						string colon = edStr.Inst.GetStr ("MAO_HAO_1");
						// Each part below 10 gets the localized ZERO text in front; 3725 seconds
						// gives hour 1, minute 2 and second 5, and all three get that prefix.
						timeStr += (hour < 10 ? zero : string.Empty) + hour.ToString ();
						timeStr += colon;
						timeStr += (minute < 10 ? zero : string.Empty) + minute.ToString ();
						timeStr += colon;
						timeStr += (second < 10 ? zero : string.Empty) + second.ToString ();
				}
				return timeStr;
		}

		//秒数换算成分钟，不足一分钟按一分钟算
		public static int GetMinuteByTimeCell (int iTime)
		{
				int hour = iTime / 3600;
				int minute = (iTime - hour * 3600) / 60;
				int second = iTime - hour * 3600 - minute * 60;
				int totalMinute = minute + hour * 60;
				// Any leftover second rounds up: 125 seconds gives 2 minutes plus 5 seconds,
				// returned as 3, while 120 returns 2.
				if (second > 0) {
						totalMinute++;
				}
				return totalMinute;
		}
}
