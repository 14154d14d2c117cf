/*
 * Draws one battle card as a panel. When Start runs, it looks up the card template by CID and
 * stacks a grade frame, a portrait, an arms icon and an HP bar. After that, setLessHp moves the
 * bar and grays the card out at zero HP. playFightSE plays a sound whose name is the same arms
 * image name that the icon path is built from. setCardInfo must run before Start, because Start
 * reads BattleCardInfo.
 */
using System;
using UnityEngine;

public class BattleCard : MyPanelBase
{
    public BattleCardInfo BattleCardInfo;
    public Boolean isMyCard;

    protected Goblin kuang;
    protected Goblin image;
    protected Goblin icon;
    protected ImageProgressBar hpBar;

	public override void Start()
    {
        base.Start();

        // An empty slot keeps only the base panel and builds no sprites or HP bar.
        if (BattleCardInfo.ID == OneCardInfo.NoCardID)
            return;

		CardOrgAttr info = GameDataMng.GameInfo.CardAllInfo[BattleCardInfo.CID];
		createCard(info);
		
   }
    
    protected virtual void createCard(CardOrgAttr info)
    {		
        string kuangName = getKuangName(info); 
        // Z values stack the layers: the portrait sits at 0, the frame at -1, the HP bar at -1 and
        // the icon at -2.
        kuang = Goblin.CreateSimple(transform, new Vector3(0, 0, -1), kuangName);
        image = Goblin.CreateSimple(transform, new Vector3(0, 0.1f*edUIWindow.PANEL_2_GAMEFRIENDLY, 0), "CardHead/"+info.Image);
        image.transform.localScale = new Vector3(0.55f, 0.55f, 1);

        String iconName = getBingZhongName(info);
        icon = Goblin.CreateSimple(transform, new Vector3(8, -8.351982f, -2), iconName);
        icon.transform.localScale = new Vector3(0.875f, 0.875f, 1);

       hpBar = ComUICtrl.CreatUIProgressBarBtn(gameObject, 
            new Vector3(0,-13.0f,-1),
            "BattlePage/xue", 1.0f,ProgressBarType.green);
    }

    protected string getBingZhongName(CardOrgAttr info)
    {
        CardArmInfo cardarms = GameDataMng.GameInfo.CardArm[info.ArmsID];

        string result = "CardGroupItem/ico_" + cardarms.Image;

        return result;
    }

    protected string getKuangName(CardOrgAttr info)
    {
        // The grade is clamped to the frame textures 1 to 5. For example, grade 0 gives
        // "BattlePage/kuang_1" and grade 7 gives "BattlePage/kuang_5".
        int colorID = info.Grade;
        if (colorID == 0)
        {
            colorID = 1;
        }
        if (colorID > 5)
        {
            colorID = 5;
        }

        string result = "BattlePage/kuang_" + colorID;
        return result;
    }

    public void playFightSE()
    {
        String imageName = getCardArmsImageName();
        // The sound is found under "Audios/" with the arms image name, the same key that
        // getBingZhongName uses for the icon.
        SEManager.playSE("Audios/"+imageName);
    }

    private String getCardArmsImageName()
    {
        int targetCID = GameDataMng.GameInfo.CardAllInfo[this.BattleCardInfo.CID].ArmsID;
        return GameDataMng.GameInfo.CardArm[targetCID].Image;
    }

    public void setCardInfo(BattleCardInfo cardInfo)
    {
        this.BattleCardInfo = cardInfo;
    }

    public void setLessHp(int hp)
    {
        MyDebug.Assert(hp >= 0 && hp <= BattleCardInfo.HP, "Card HP Error..");

        // After the debug assert, hp is still clamped into 0..HP so that the bar ratio stays
        // between 0 and 1.
        if (hp < 0) 
            hp = 0;

        if (hp > BattleCardInfo.HP) 
            hp = BattleCardInfo.HP;

        // The bar shows remaining over max HP. For example, 50 of 200 gives 0.25.
        hpBar.ProgressValue = (float)hp / (float)BattleCardInfo.HP;

        // A defeated card has its three sprites grayed, and the "BattlePage/baizhen" overlay is
        // placed in front of them at z -3.
        if (hp == 0)
        {
			kuang.SetGray();
			image.SetGray();
            icon.SetGray();
            Goblin.CreateSimple(transform, new Vector3(0, 0, -3), "BattlePage/baizhen");
        }
    }
}
