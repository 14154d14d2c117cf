/*
 * Builds one city entry on a city-fight map: a name label, a texture sprite and a transparent
 * image button chosen by the player's progress in that city, plus a progress line under the name.
 * SetCityPartInfo reads the area definition from GameDataMng.GameInfo and the player's record from
 * GameDataMng.UserInfo. It then decides whether a tap runs the fight action, shows a level tip
 * through LevelNotEnough, or does nothing.
 */
using System;
using UnityEngine;

public class CityPartItemControll : MyPanelBase
{  

    public ImageButton cityPary;
    private int needLevel;
    private OneAreaCityInfo oneAreaCityInfo;

    public CityPartItemControll()
	{
	}

    public override void Start()
    {
        base.Start();
    }
    
    public void SetBtnCityPartInfo(OneAreaCityInfo _oneAreaCityInfo, Action cityFigthAction)
    {
        SetCityPartInfo(_oneAreaCityInfo, cityFigthAction);
      
    }

    public void SetCityPartInfo(OneAreaCityInfo _oneAreaCityInfo, Action cityFigthAction)
    {
        oneAreaCityInfo = _oneAreaCityInfo;
        needLevel = _oneAreaCityInfo.NeedLevel;
        // The name ends with a newline so the progress text appended at the end of the owned-city
        // branch lands on a second line.
        SpriteText cityLabelPart = ComUICtrl.CreatText(this.gameObject,new Vector3(-17.41834f, -15.44254f, -10), "cityPart", _oneAreaCityInfo.Name + "\n", Color.white,FontSize.MID,SpriteText.Anchor_Pos.Lower_Center, SpriteText.Alignment_Type.Left,23,-1);

        if (GameDataMng.UserInfo.citys.ContainsKey(_oneAreaCityInfo.ID))
        {

            int nPent = GameDataMng.UserInfo.citys[_oneAreaCityInfo.ID].PentAll;
            // PentAll is used three ways: raw for the completion check, clamped to 0..5 as the
            // image suffix, and capped at Occupancy for display; e.g. PentAll 7 with Occupancy 6
            // loads image _5 and shows 6.
            int nBacPent = nPent;
            int nBacPent1 = nPent;
            if (nPent > GameDataMng.GameInfo.AreaCityInfo[_oneAreaCityInfo.ID].Occupancy)
            {
                nBacPent1 = GameDataMng.GameInfo.AreaCityInfo[_oneAreaCityInfo.ID].Occupancy;
            }

            if (nPent < 0)
            {
                nBacPent = 0;
            }
            else if (nPent > 5)
            {
                nBacPent = 5;
            }

            ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(-17.8f, 2.4f, -2), "CityFightUIInfo/" + oneAreaCityInfo.Image + "_" + nBacPent);
            cityPary = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(-17.8f, 2.4f, -5), "CityFightUIInfo/" + oneAreaCityInfo.Image + "_" + nBacPent, cityFigthAction, "", SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Left);
            // Alpha 0 hides the button, so the sprite made at the same spot with the same image is
            // what shows, while the button still takes taps.
            cityPary.setColor(new Color(0f,0f,0f,0f));
            // Progress at or above Occupancy marks the city as finished and leaves it untappable.
            if (nPent >= GameDataMng.GameInfo.AreaCityInfo[_oneAreaCityInfo.ID].Occupancy)
            {
                cityPary.controlIsEnabled = false;      
            }
           
            else if (GameDataMng.UserInfo.Level + 1 < needLevel)//主角等级小于解锁等级
            {
              // Locked when needLevel exceeds Level + 1: with Level 10, needLevel 12 is locked and
              // needLevel 11 is open.
              ComUICtrl.CreateTexturesAnimation(this.gameObject, new Vector3(-11.26657f,5.753174f,-6), "Btn_Animation/act", 15, 6, true, method: LevelNotEnough);
             cityPary.ButtonCallBack = LevelNotEnough;
            }
            else
            {
                cityPary.ButtonCallBack = cityFigthAction;
                ComUICtrl.CreateTexturesAnimation(this.gameObject, new Vector3(-11.26657f,5.753174f,-6), "Btn_Animation/act", 15, 6, true,"", cityFigthAction);
            }
            cityLabelPart.Text += string.Format(edStr.Inst.GetStr("ZHAN"),Convert.ToString(nBacPent1), GameDataMng.GameInfo.AreaCityInfo[_oneAreaCityInfo.ID].Occupancy);

        }
        else
        {
           int pentAll = GameDataMng.UserInfo.citys[_oneAreaCityInfo.ID].PentAll;
           if (pentAll == GameDataMng.GameInfo.AreaCityInfo[_oneAreaCityInfo.ID].Occupancy)
            {
                cityPary.controlIsEnabled = false;
            }

        }

        // A null fight action leaves the button disabled, whatever the branches above set.
        if (cityFigthAction == null)
        {
            cityPary.controlIsEnabled = false;
        }
    }

    void LevelNotEnough()
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(string.Format(edStr.Inst.GetStr("LEVEL_NOT_ENOUGH"), needLevel.ToString()), 2.5f);
    }

    public enum CityPartType
    {
        cheng = 1, cunluo = 2, yingzhai = 3
    }
}
