/*
 * Orders card list items by a named integer attribute. A second attribute breaks ties, and then
 * OrgCardID, so equal cards keep a fixed relative order. The IUIListObject overload casts both
 * items to CardListItemBase and passes their cardInfo to the OneCardInfo overload. That overload
 * reads the values through getAttrValue and flips the sign for descending order when up is false.
 */
using System.Collections.Generic;

class CardItemComparer : IComparer<IUIListObject>
{
    private string mainAttrName;
    private string viceAttrName;
    private bool up;

    public CardItemComparer(string mainAttrName, bool up)
    {
        this.mainAttrName = mainAttrName;
        this.up = up;
    }

    public CardItemComparer(string mainAttrName, string viceAttrName, bool up)
    {
        this.mainAttrName = mainAttrName;
        this.viceAttrName = viceAttrName;
        this.up = up;
    }

    public int Compare(IUIListObject x, IUIListObject y)
    {
        // Both items must be CardListItemBase. Any other type makes the as-cast give null, and the
        // .cardInfo access then throws a NullReferenceException.
        return Compare((x as CardListItemBase).cardInfo, (y as CardListItemBase).cardInfo);
    }

    public int Compare(OneCardInfo x, OneCardInfo y)
    {
        int result = Comparer<int>.Default.Compare(getAttrValue(x, mainAttrName), getAttrValue(y, mainAttrName));

        if (result == 0 && viceAttrName != null)
        {
            result = Comparer<int>.Default.Compare(getAttrValue(x, viceAttrName), getAttrValue(y, viceAttrName));
        }

        if (result == 0) //如果该属性相等，就比较card的id，以免swap来swap去
        {
            result = x.OrgCardID.CompareTo(y.OrgCardID);
        }

        return up ? result : -result;
    }

    private int getAttrValue(OneCardInfo card, string attrName)
    {
        switch (attrName)
        {
            case "ID":
                return card.ID;

            case "Grade":
                return card.Grade;

            case "Level":
                return card.Level;

            case "Attack":
                return card.Attack;

            case "Defence":
                return card.Defence;

            case "HP":
                return card.HP;

            case "ZhengYing":
                return (int)card.ZhengYing;;

            case "SkillIDLevel":
                int id = card.Skill;
                // A card with no skill (an id of 0 or less) gets -1 instead of a CardSkill lookup.
                return id <= 0 ? -1 : GameDataMng.GameInfo.CardSkill[id].Level;

            case "Soul":
                return card.Soul;

            case "InCardGroup":
                int value = (int)card.UseStatus;
                // Statuses below zhuJiang are raised by 100, so in ascending order zhuJiang and
                // later statuses come first, as long as their values are under 100.
                return value < (int)OneCardInfo.CardUseStatues.zhuJiang ? value + 100 : value;

            case "Attack_Defence_HP":
                return card.Attack + card.Defence + card.HP;

            default:
                // An unknown name asserts and returns 0. Every card then ties on that attribute,
                // and the order falls to the next tie-breaker.
                MyDebug.Assert(false, "Error attrName: " + attrName);
                return 0;
        }
    }
}
