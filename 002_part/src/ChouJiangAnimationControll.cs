/*
 * Drives a card-draw sequence. A button plays the Choujiang clip, and once that clip ends the four
 * cards become clickable. The first card clicked receives cardInfo and plays its Rotate_N clip. It
 * also schedules, through Invoke, the other three card handlers followed by PushOutCardInfo and
 * DestroyIt. canClick gates every card handler, and IsClicked ensures only the first click
 * schedules anything. SetCardOrgInfo must be called before any card is clicked, because both the
 * card setup and the final CardInfoUI read cardInfo.
 */
using UnityEngine;

public class ChouJiangAnimationControll : PageBase
{
    /// <summary>
    /// Each card object carries a UIButton and a cCard component. A ClickCard handler disables the
    /// other three cards' buttons and gives cardInfo to its own card.
    /// </summary>
    public GameObject cardSecond;
    public GameObject cardThird;
    public GameObject cardForth;
    public GameObject cardFirst;

    /// <summary>
    /// Set only by SetClickState after the Choujiang clip. Until then every ClickCard handler and
    /// ClickForRotation does nothing, and once it is true PlayChouJiangAnim does nothing.
    /// </summary>
    private bool canClick = false;
    /// <summary>
    /// Becomes true on the first accepted card click or ClickForRotation. Later handler runs,
    /// including those scheduled by that first click, only disable buttons and play their clip.
    /// </summary>
    private bool IsClicked = false;
    private OneCardInfo cardInfo;
    private UIButton Btn_ChouJiang;

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0f, 0f, 5f), "CommonBg/LoadingUIBG", null);

        Btn_ChouJiang = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(0.0f, -50.0f, -5.0f),
            "CommonBtnUI/bigbotton", PlayChouJiangAnim, edStr.Inst.GetStr("CHOUJIANG"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);


        ComUICtrl.CreatText(this.gameObject, new Vector3(-55f, 80f, 0f), "ChallengebattleTips",
                edStr.Inst.GetStr("CHALLENGE_BATTLE_CHOUJIANG_TIPS"), Color.red, 
                FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
    }

    private void PlayChouJiangAnim()
    {
        if (!canClick)
        {
            // The draw button is disabled before the clip starts, so it cannot be used again while
            // canClick is still false.
            Btn_ChouJiang.controlIsEnabled = false;
            this.animation.Play("Choujiang");
            // The delay equals the clip length, so the cards become clickable right when Choujiang
            // ends. The method name is passed as a string, so renaming SetClickState breaks this
            // call.
            this.Invoke("SetClickState", this.animation["Choujiang"].length);
        }
    }

    private void SetClickState()
    {
        canClick = true;
    }

    public void SetCardOrgInfo(OneCardInfo _oneCardInfo)
    {
        cardInfo = _oneCardInfo;
    }

    private void ClickCard_1()
    {
        if (canClick)
        {
            cardSecond.GetComponent<UIButton>().controlIsEnabled = false;
            cardThird.GetComponent<UIButton>().controlIsEnabled = false;
            cardForth.GetComponent<UIButton>().controlIsEnabled = false;
            this.animation.Play("Rotate_1");
            if (!IsClicked)
            {
                cardFirst.GetComponent<cCard>().SetCardIDInfo(cardInfo);
                // The delay base is the clip length plus one second. For example, a 0.5 s Rotate_1
                // gives _time 1.5, so card 2 turns at 1.5 s, card 3 at 2.25 s and card 4 at 3 s.
                // The info page opens and this object is destroyed at 4.5 s.
                float _time = this.animation["Rotate_1"].length + 1f;
                this.Invoke("ClickCard_2", _time);
                this.Invoke("ClickCard_3", _time * 1.5f);
                this.Invoke("ClickCard_4", _time * 2f);
                this.Invoke("PushOutCardInfo", _time * 3f);
                this.Invoke("DestroyIt", _time * 3f);
                IsClicked = true;
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as ClickCard_1, with card two as the chosen card. The other cards
    /// are scheduled at 1x, 1.5x and 2x the delay in card order. When reached through Invoke,
    /// IsClicked is already true, so this handler only disables buttons and plays Rotate_2.
    /// </summary>
    private void ClickCard_2()
    {
        if (canClick)
        {
            cardFirst.GetComponent<UIButton>().controlIsEnabled = false;
            cardThird.GetComponent<UIButton>().controlIsEnabled = false;
            cardForth.GetComponent<UIButton>().controlIsEnabled = false;
            this.animation.Play("Rotate_2");
            if (!IsClicked)
            {
                cardSecond.GetComponent<cCard>().SetCardIDInfo(cardInfo);
                float _time = this.animation["Rotate_2"].length + 1f;
                this.Invoke("ClickCard_1", _time);
                this.Invoke("ClickCard_3", _time * 1.5f);
                this.Invoke("ClickCard_4", _time * 2f);
                this.Invoke("PushOutCardInfo", _time * 3f);
                this.Invoke("DestroyIt", _time * 3f);
                IsClicked = true;
            }
        }
    }
    
    /// <summary>
    /// Follows the same pattern for card three: cards one, two and four turn at 1x, 1.5x and 2x the
    /// delay.
    /// </summary>
    private void ClickCard_3()
    {
        if (canClick)
        {
            cardSecond.GetComponent<UIButton>().controlIsEnabled = false;
            cardFirst.GetComponent<UIButton>().controlIsEnabled = false;
            cardForth.GetComponent<UIButton>().controlIsEnabled = false;
            this.animation.Play("Rotate_3");
            if (!IsClicked)
            {
                cardThird.GetComponent<cCard>().SetCardIDInfo(cardInfo);
                float _time = this.animation["Rotate_3"].length + 1f;
                this.Invoke("ClickCard_1", _time);
                this.Invoke("ClickCard_2", _time * 1.5f);
                this.Invoke("ClickCard_4", _time * 2f);
                this.Invoke("PushOutCardInfo", _time * 3f);
                this.Invoke("DestroyIt", _time * 3f);
                IsClicked = true;
            }
        }
    }
    
    /// <summary>
    /// Follows the same pattern for card four: cards one, two and three turn at 1x, 1.5x and 2x the
    /// delay.
    /// </summary>
    private void ClickCard_4()
    {
        if (canClick)
        {
            cardSecond.GetComponent<UIButton>().controlIsEnabled = false;
            cardThird.GetComponent<UIButton>().controlIsEnabled = false;
            cardFirst.GetComponent<UIButton>().controlIsEnabled = false;
            this.animation.Play("Rotate_4");
            if (!IsClicked)
            {
                cardForth.GetComponent<cCard>().SetCardIDInfo(cardInfo);
                float _time = this.animation["Rotate_4"].length + 1f;
                this.Invoke("ClickCard_1", _time);
                this.Invoke("ClickCard_2", _time * 1.5f);
                this.Invoke("ClickCard_3", _time * 2f);
                this.Invoke("PushOutCardInfo", _time * 3f);
                this.Invoke("DestroyIt", _time * 3f);
                IsClicked = true;
            }
        }
    }

    /// <summary>
    /// Single-clip variant. It plays Rotate and, after that clip's length plus one second, opens
    /// the card info page and destroys this object. It gives no card its info.
    /// </summary>
    private void ClickForRotation()
    {
        if (canClick && !IsClicked)
        {
            this.animation.Play("Rotate");
            float _time = this.animation["Rotate"].length + 1f;
            this.Invoke("DestroyIt", _time);
            this.Invoke("PushOutCardInfo", _time);
            IsClicked = true;
        }
    }

    private void DestroyIt()
    {
        GameObject.Destroy(this.gameObject);
    }
    /// <summary>
    /// Creates a CardInfoUI page for cardInfo.ID, so cardInfo must already have been set through
    /// SetCardOrgInfo.
    /// </summary>
    private void PushOutCardInfo()
    {
        CardInfoUI _cardInfoUI = this.CreatePage<CardInfoUI>(true);
        _cardInfoUI.cardInfoType = CardInfoType.Card;
        _cardInfoUI.CardInfo_ID = cardInfo.ID;
    }
}
