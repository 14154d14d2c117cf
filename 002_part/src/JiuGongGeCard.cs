/*
 * Battle grid card: createCard draws a frame, a head image scaled to 0.55 and a corner icon, using
 * names from the base class helpers. setCardIndex turns a slot index into a user card ID and its
 * OneCardInfo. moveTo and Update run an eased slide timed in real time, which stopMove cancels.
 */
using UnityEngine;
using System;
/// <summary>
/// 九宫格卡牌
/// </summary>
public class JiuGongGeCard : BattleCard
{
    public OneCardInfo CardInfo;
    public int CardIndex;
    public int CardID;
    protected override void createCard(CardOrgAttr info)
    {
        string kuangName = getKuangName(info);
        kuang = Goblin.CreateSimple(transform, new Vector3(0,0,-1),
            kuangName, null, GBE_Anchor.MiddleCenter);
        image = Goblin.CreateSimple(transform,
            new Vector3(0, 0.1f, 0), "CardHead/" + info.Image, null, GBE_Anchor.MiddleCenter);
        image.transform.localScale = new Vector3(0.55f, 0.55f, 1);
        string bingZhongName = getBingZhongName(info);
        icon = Goblin.CreateSimple(transform, new Vector3(8 , -8.351982f, -2),
            bingZhongName, null, GBE_Anchor.MiddleCenter);
        icon.transform.localScale = new Vector3(0.875f, 0.875f, 1);
    }
    public void setCardIndex(int cardIndex)
    {
        CardIndex = cardIndex;
        // A slot holding NoCardID leaves CardInfo null and BattleCardInfo.CID unset; otherwise the
        // card is read from the user's cards table.
        CardID = getCardId(cardIndex);
        BattleCardInfo = new BattleCardInfo();
        BattleCardInfo.ID = CardID;
        MyDebug.Log(string.Format("CardIndex: {0}, CardID: {1}", CardIndex, CardID));
        if (CardID == OneCardInfo.NoCardID)
        {
            CardInfo = null;
            MyDebug.Log("NoCardID");
        }
        else
        {
            CardInfo = GameDataMng.UserInfo.cards[CardID];
            BattleCardInfo.CID = CardInfo.OrgCardID;
            MyDebug.Log(CardInfo.Name);
        }

    }
    /// <summary>
    /// Index 0 maps to the first main card, and index n above 0 maps to viceCards[n - 1], so index
    /// 3 reads viceCards[2].
    /// </summary>
    static int getCardId(int cardIndex)
    {
        int cardId = 0;
        if(cardIndex == 0)
        {
            cardId = GameDataMng.UserInfo.mainCards[0];
        }
        else
        {
            cardId = GameDataMng.UserInfo.viceCards[cardIndex - 1];
        }
        return cardId;
    }
    class MoveInfo
    {
        public Vector3 startPos;
        public Vector3 distance;
        public float startTime;
        public float allMoveTime;
    }
    /// <summary>
    /// Drops the current move, leaving the card wherever it has reached.
    /// </summary>
    internal void stopMove()
    {
        moveInfo = null;
    }

    MoveInfo moveInfo;
    public void moveTo(Vector3 moveDistance, float moveTime)
    {
        // A move still running is snapped to its end first, so the new distance starts from the
        // old target rather than a mid-way point.
        if (moveInfo != null)
        {
            transform.localPosition = moveInfo.startPos + moveInfo.distance;
            moveInfo = null;
        }
        this.moveInfo = new MoveInfo()
        {
            startPos = transform.localPosition,
            distance = moveDistance,
            startTime = Time.realtimeSinceStartup,
            allMoveTime = moveTime
        };
    }

    protected override void Update()
    {
        base.Update();
        if (moveInfo != null)
        {
            // Elapsed time comes from realtimeSinceStartup, so Time.timeScale does not affect the
            // slide.
            float NowTime = Time.realtimeSinceStartup - moveInfo.startTime;
            if (NowTime > moveInfo.allMoveTime)
            {
                transform.localPosition = moveInfo.startPos + moveInfo.distance;
                moveInfo = null;
            }
            else
            {
                float value = NowTime / moveInfo.allMoveTime;
                // Sine ease: progress t maps to (sin((t - 0.5) * 3.14) + 1) / 2, which is about 0
                // at t = 0, exactly 0.5 at t = 0.5 and about 1 at t = 1.
                value = (float)Math.Sin((value - 0.5f) * 3.14f);
                value = (value + 1) * 0.5f;
                transform.localPosition = moveInfo.startPos + moveInfo.distance*value;
            }
        }
    }
}
