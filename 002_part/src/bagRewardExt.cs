/*
 * Turns a bagReward into one readable line of every non-empty reward, in a fixed order:
 * AttackNumMax, Card, EnergyMax, Exp, Exploit, Gold, Item, MaxCardNum, Soul, WuHun, YuanBao, then
 * CShred. Each entry uses a localized format string from edStr.Inst. AddDouHao puts the localized
 * separator before every entry but the first. A reward with nothing set gives an empty string.
 */
using UnityEngine;
using System.Collections.Generic;

public static class bagRewardExt
{
    public static string GetStr(this bagReward br)
    {
        string str = "";
        bool isFirst = true;
        if (br.AttackNumMax > 0)
        {
            str += AddDouHao(ref isFirst);
            str += string.Format(edStr.Inst.GetStr("HUO_DE_JUN_LING_MAX_1"), br.AttackNumMax);
        }
        if (br.Card != null)
        {
            foreach (KeyValuePair<int, int> one in br.Card)
            {
                CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[one.Key];
                int count = one.Value;
                string s = string.Empty;
                // A count above 1 picks the format that also shows the count, e.g. two copies use
                // HUO_DE_CARD_2 with count 2.
                if(count > 1)
                {
                    s = string.Format(edStr.Inst.GetStr("HUO_DE_CARD_2"), card.Name, card.Grade, count);
                }
                else
                {
                    s = string.Format(edStr.Inst.GetStr("HUO_DE_CARD_1"), card.Name, card.Grade);
                }
                // Card entries handle the first-entry flag inline and join with a literal ", "
                // instead of the separator AddDouHao returns.
                if (isFirst)
                {
                    isFirst = false;
                    str += s;
                }
                else
                {
                    str += ", " + s;
                }
            }
        }
        if (br.EnergyMax > 0)
        {
            str += AddDouHao(ref isFirst);
            str += string.Format(edStr.Inst.GetStr("HUO_DE_TI_LI_MAX_1"), br.EnergyMax);
        }
        if (br.Exp > 0)
        {
            str += AddDouHao(ref isFirst);
            str += string.Format(edStr.Inst.GetStr("HUO_DE_EXP_1"), br.Exp);
        }
        if (br.Exploit > 0)
        {
            str += AddDouHao(ref isFirst);
            str += string.Format(edStr.Inst.GetStr("HUO_DE_TONG_SHUAI_1"), br.Exploit);
        }
        if (br.Gold > 0)
        {
            str += AddDouHao(ref isFirst);
            str += string.Format(edStr.Inst.GetStr("HUO_DE_TONG_QIAN_1"), br.Gold);
        }
        if (br.Item != null)
        {
            foreach (KeyValuePair<int, int> one in br.Item)
            {
                str += AddDouHao(ref isFirst);
                str += string.Format(edStr.Inst.GetStr("HUO_DE_DAO_JU_1"), GameDataMng.GameInfo.Item[one.Key].Name, one.Value);
            }
        }
        if (br.MaxCardNum > 0)
        {
            str += AddDouHao(ref isFirst);
            str += string.Format(edStr.Inst.GetStr("HUO_DE_CARD_MAX_1"), br.MaxCardNum);
        }
        if (br.Soul > 0)
        {
            str += AddDouHao(ref isFirst);
            str += string.Format(edStr.Inst.GetStr("HUO_DE_SOUL_1"), br.Soul);
        }
        if (br.WuHun > 0)
        {
            str += AddDouHao(ref isFirst);
            str += string.Format(edStr.Inst.GetStr("HUO_DE_WU_HUN_1"), br.WuHun);
        }
        if (br.YuanBao > 0)
        {
            str += AddDouHao(ref isFirst);
            str += string.Format(edStr.Inst.GetStr("HUO_DE_YUAN_BAO_1"), br.YuanBao);
        }
        if (br.CShred != null)
        {
            foreach (KeyValuePair<int, int> one in br.CShred)
            {
                // Shreds whose card ID is not in CardAllInfo are skipped and add neither text nor
                // separator.
                if (GameDataMng.GameInfo.CardAllInfo.ContainsKey(one.Key))
                {
                    str += AddDouHao(ref isFirst);
                    // Shreds use no format string, only the card name, "x" and the count, e.g.
                    // "Namex3".
                    str += GameDataMng.GameInfo.CardAllInfo[one.Key].Name + "x" + one.Value;
                }
            }
        }
        return str;
    }

    /// <summary>
    /// On the first call it returns empty and clears the flag, then returns the localized separator
    /// on each later call; the ref parameter lets every entry share one flag.
    /// </summary>
    private static string AddDouHao(ref bool isfirst)
    {
        if (isfirst)
        {
            isfirst = false;
            return "";
        }
        return edStr.Inst.GetStr("ZHONG_WEN_DOU_HAO");
    }
}
