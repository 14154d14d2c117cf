/*
 * Result page shown after strengthening: it animates the main equipment's experience from the old
 * total to the new one and shows attack and defence before and after. initWithParam stores the
 * equipment id, queues Init inside initAction and keeps the result message. Start then runs
 * initAction, so initWithParam must come first; by the time Init reads strengthenEquipResult, it
 * has been set. Once Init sets b_StrengthenConfirm, Update moves the bar every frame until the
 * confirm button's FinishStrengthen clears the flag. Each level is treated as 100 experience.
 */
using System;
using UnityEngine;

public class StrengthenEquipResultMsg
{
    public int mainEquipExp_old;
    public int mainEquipExp_new;
    public string msgType;
}
public class StrengthenEquipResultMeths : PageBase
{
    #region 变量

    public UIProgressBar progressBar_LV;
    public SpriteText gradeValue, skillName;
    public GameObject jianTou;
    public SpriteText skillLevelOldValue, skillLevelNewVlue, attackOldValue, attackNewValue, defenseOldeValue, defenseNewValue, PriceValue, levelValue, expCurValue;

    public GameObject starObj;
    public GameObject EquipObj;
    private int theEquipID;
    public GameObject CardBiangKuangObj;

    private float CurrentCardLvValue;
    private float CurLvEXPValue;

    private float gainExpValue = 0;

    private bool b_StrengthenConfirm = false;
    private float CurrentExp;
    public StrengthenEquipResultMsg strengthenEquipResult;

    private Action initAction;
    private string equipShowPath = "DaoJuAttack/";

    #endregion


    #region UI初始化
    public override void Start()
    {
        base.Start();
        initAction();
    }

    #endregion


    #region 经验加载倒计时，装备强化成功后的结果文字改变

    protected override void Update()
    {
        base.Update();
        if (!b_StrengthenConfirm) { return; }

        if (CurrentExp < strengthenEquipResult.mainEquipExp_new)
        {
            // Steps a hundredth of the gain per frame, so the fill takes about 100 frames: old 150
            // and new 320 add 1.7 each frame, stopping once CurrentExp is no longer below 320.
            CurrentExp += (strengthenEquipResult.mainEquipExp_new - strengthenEquipResult.mainEquipExp_old) / 100f;
        }


        progressBar_LV.Value = (CurrentExp % 100f) / 100f;
        expCurValue.Text = (strengthenEquipResult.mainEquipExp_new % CurLvEXPValue).ToString() + " / " + CurLvEXPValue.ToString();
        // The level text follows the animated total and overrides the value Init set: 150 shows 2
        // and 320 shows 4.
        levelValue.Text = (Mathf.FloorToInt(CurrentExp / 100f) + 1).ToString();
    }

    #endregion
    #region 配置基础信息

    void initWithParam(object[] param)
    {
        theEquipID = (int)param[0];
        SetEquipInfo(GameDataMng.UserInfo.cardEquips[theEquipID]);
        strengthenEquipResult = param[1] as StrengthenEquipResultMsg;
    }

    void SetEquipInfo(OneEquipInfo oneEquipInfo)
    {
        // Init is deferred into initAction, so the UI is only built when Start runs.
        initAction = delegate ()
        {
            Init(oneEquipInfo);
        };
    }

    void Init(OneEquipInfo oneEquipInfo)
    {
        CurLvEXPValue = 100f;
        b_StrengthenConfirm = true;
        CurrentExp = strengthenEquipResult.mainEquipExp_old;
        CreatStar(oneEquipInfo.Grade);
        SetTexture(oneEquipInfo.Image);
        // Before the first Update, the counter shows the old total within its level, e.g. 150
        // shows 50 / 100.
        expCurValue.Text = (strengthenEquipResult.mainEquipExp_old % CurLvEXPValue).ToString() + " / " + CurLvEXPValue.ToString();
        progressBar_LV.Value = (CurrentExp % 100f) / CurLvEXPValue;
        levelValue.Text = (oneEquipInfo.Level + 1).ToString();
        attackNewValue.Text = oneEquipInfo.Attack.ToString();
        // Old stats are rebuilt by removing the growth gained over the levels crossed: attack 50
        // with growth 5 and two levels gained shows 40.
        attackOldValue.Text = (oneEquipInfo.Attack - oneEquipInfo.AttackGrowUp * LevelChange()).ToString();
        defenseNewValue.Text = oneEquipInfo.Defence.ToString();
        defenseOldeValue.Text = (oneEquipInfo.Defence - oneEquipInfo.DefenceGrowUp * LevelChange()).ToString();
        PriceValue.Text = oneEquipInfo.Price.ToString();
        skillName.Text = oneEquipInfo.Property.ToString();
        CreatButtonInfo();
    }


    void CreatStar(int num)
    {
        if (num > 0)
        {
            float viceStarX = -35;
            for (int i = 0; i < num; i++)
            {
                Vector3 starPos = new Vector3(viceStarX, -19, -5);
                ComUICtrl.CreateAsyncTextureSprite(gameObject, starPos, "CardGroupItem/Star");
                viceStarX += 7.2f;
            }
        }
    }

    void SetTexture(string imageName)
    {
        string tempName = equipShowPath + imageName;
        // The first call creates the sprite under EquipObj; later calls only swap its texture.
        if (mEquipTex == null)
        {
            mEquipTex = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(EquipObj, Vector3.zero, tempName);
        }
        else
        {
            mEquipTex.setDynamicTexture(tempName);
        }
    }
    #endregion

    private void DoCloseBtn()
    {
        DestroySelf();
    }

    int LevelChange()
    {

        // Takes the difference of the two whole levels: old 150 and new 320 give 3 - 1 = 2.
        int change = Mathf.FloorToInt(strengthenEquipResult.mainEquipExp_new / (float)CurLvEXPValue) - Mathf.FloorToInt(strengthenEquipResult.mainEquipExp_old / (float)CurLvEXPValue);

        return change;
    }

    #region 配置按钮信息
    void FinishStrengthen()
    {
        MainMenuMeths.Inst.SetBtnStrengthenEquip();
        // Clearing the flag stops Update from touching the bar and the texts.
        b_StrengthenConfirm = false;
    }

    void CreatButtonInfo()
    {
        ComUICtrl.CreateImageButton(
              gameObject,
              new Vector3(0, -90, 0),
              "CommonBtnUI/bigbotton",
              FinishStrengthen,
              edStr.Inst.GetStr("QUE_REN")
              );
    }
    private AsyncTextureSprite mEquipTex;

    #endregion
}
