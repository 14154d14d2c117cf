/*
 * Displays a card head with optional equipment icons, an inactive overlay and a progress bar. The
 * setters do not draw directly. They store closures that the next Update runs once and then
 * clears, with card setup running before the collider change. SetCardTexture creates the head
 * sprite on first use and swaps its texture afterwards. Other methods open the card's info page or
 * record the card for equipping.
 */
using System;
using UnityEngine;

//卡牌类
public class cCard : MyPanelBase
{
    public GameObject fightCardBar;
    public GameObject unAvailableLayer;
    public GameObject biankuang;

    public GameObject equipHeadObj;
    public GameObject equipAttackObj;
    public GameObject equipDefenseObj;

    OneCardInfo cardInfo;

    AsyncTextureSprite mBianKuangTex;
    Goblin mCardTex;
    Action initAction;
    Action notBoxCollider;
    string baoWuShowPath = "Treasure/";

    #region 初始化
    /// <summary>
    /// 设定卡的状态是否能使用    是否能设置BoxCollider
    /// </summary>
    public void SetCardBoxColliderInfo(bool _isBox)
    {
        // With _isBox false, the next Update disables the border's BoxCollider; with true, nothing
        // happens.
        notBoxCollider = () =>
        {
            if (!_isBox)
            {
                SetBoxCollider();
            }
        };

    }

    protected override void Update()
    {
        base.Update();

        // Each deferred action runs once, after base.Update. Calling a setter twice before then
        // keeps only the last closure.
        if (initAction != null)
        {
            initAction();
            initAction = null;
        }
        if (notBoxCollider != null)
        {
            notBoxCollider();
            notBoxCollider = null;
        }
    }

    /// <summary>
    /// 根据卡牌ID设置卡牌信息
    /// </summary>
    public void SetCardIDInfo(OneCardInfo CardInfo)
    {
        initAction = () =>
        {
            // cardInfo is only assigned when this closure runs, so DoCardInfo and PutOnEquip read
            // the earlier value until the next Update.
            this.cardInfo = CardInfo;

            SetCardTexture(CardInfo.Image);

            SetCardEquipInfo();
        };
    }

    /// <summary>
    /// 根据贴图及阵营设置卡牌信息
    /// </summary>
    public void SetCardImageInfo(string Image, string zhenYing)
    {
        initAction = () =>
        {
            SetCardTexture(Image);
        };
    }

    /// <summary>
    /// 触屏 ？图片
    /// </summary>
    public void SetNPCImageInfo()
    {
        initAction = () =>
        {
            SetCardTexture("NPC");
        };
    }
    #endregion



    void SetBianKuangTexture()
    {
        string path = baoWuShowPath + "FindObjBianKuang";
        if (mBianKuangTex == null)
        {
            mBianKuangTex = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, Vector3.zero, path);
        }
        else
        {
            mBianKuangTex.setDynamicTexture(path);
        }
    }

    void SetCardEquipInfo()
    {
        // An equip ID of 0 means an empty slot. The first equipment is drawn on the attack object
        // and the second on the defense object, each looked up by ID in the user's equipment.
        if (cardInfo.Equip1 != 0)
        {

            OneEquipInfo cardEquip = GameDataMng.UserInfo.cardEquips[cardInfo.Equip1];
            EquipCardItemControll firstEquipCardItemControll = equipAttackObj.GetComponent<EquipCardItemControll>();
            firstEquipCardItemControll.SetEquipHead(cardEquip);
        }
        if (cardInfo.Equip2 != 0)
        {
            OneEquipInfo cardEquip = GameDataMng.UserInfo.cardEquips[cardInfo.Equip2];
            EquipCardItemControll secondEquipCardItemControll = equipDefenseObj.GetComponent<EquipCardItemControll>();
            secondEquipCardItemControll.SetEquipHead(cardEquip);
        }
    }

    /// <summary>
    /// 是否可拖动
    /// </summary>
    void SetIsDraggable(bool isDragga)
    {
        gameObject.GetComponent<UIButton>().IsDraggable = isDragga;
    }

    public void SetCardTexture(string imageName)
    {
        // Example: "NPC" becomes "CardHead/NPC". The first call creates the sprite at (−6, 0, −2);
        // later calls only change cell 0.
        string path = "CardHead/" + imageName;
        if (mCardTex == null)
        {
            mCardTex = Goblin.CreateSimple(transform, new Vector3(-6, 0, -2), path, null, GBE_Anchor.MiddleCenter);
            mCardTex.transform.localScale = Vector3.one;
        }
        else
        {
            mCardTex.SetCellTexture(path, 0, 0);
        }
    }

    void SetBoxCollider()
    {
        biankuang.gameObject.GetComponent<BoxCollider>().enabled = false;
    }

    void SetCardBingZhong()
    {
    }



    void AddProgressBar()
    {
        GameObject progressObj = Instantiate(fightCardBar) as GameObject;
        // Setting parent keeps the clone's world transform, so its local position, rotation and
        // scale are set again afterwards.
        progressObj.transform.parent = transform;

        progressObj.transform.localPosition = new Vector3(0, 14, 0);
        progressObj.transform.localRotation = Quaternion.identity;
        progressObj.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// 卡牌进入不可用状态时调用
    /// </summary>
    public void MakeCardInactive()
    {
        GameObject laybgObj = Instantiate(unAvailableLayer) as GameObject;
        laybgObj.transform.parent = transform;

        // Uses the same reparent-then-reset steps as the progress bar, with the overlay at local z
        // −5.
        laybgObj.transform.localPosition = new Vector3(0, 0, -5);
        laybgObj.transform.localRotation = Quaternion.identity;
        laybgObj.transform.localScale = Vector3.one;
    }

    void DoCardInfo()
    {
        // ID 0 is treated as no card, so no info page opens.
        if (cardInfo.ID != 0)
        {
            CardInfoUI cardInfoUI = PagesRoot.CreatePage<CardInfoUI>();
            cardInfoUI.cardInfoType = CardInfoType.Card;
            cardInfoUI.CardInfo_ID = cardInfo.ID;
        }
    }

    void PutOnEquip()
    {
        // Only stores the card ID on MainMenuMeths; nothing else happens here.
        MainMenuMeths.equipCardID = cardInfo.ID;

    }
}
