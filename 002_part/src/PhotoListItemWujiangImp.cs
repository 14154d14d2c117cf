/*
 * Reusable view for a card-photo entry. CreateEmptyItem builds the fixed widgets once: name,
 * description, three card slots with name labels, a finished icon, a reward button and a reward
 * line. ApplySetting then rewrites them for one photo. It lays out the slots for two or three
 * cards, flags cards the user never owned, and shows the finished icon or the reward button
 * depending on completion state.
 */
using UnityEngine;
using System.Collections.Generic;

public class PhotoListItemWujiangImp : UIListItemContainer
{
    private SpriteText photoNameObj;
    private SpriteText photoExplainObj;

    /// <summary>
    /// ApplySetting writes one slot per card id into these arrays, so a photo can list at most
    /// three cards.
    /// </summary>
    Card[] m_cardArray = new Card[3];
    SpriteText[] stCardName = new SpriteText[3];
    Goblin WanChengIcon;
    ImageButton Btn_Reward;
    SpriteText stRewardText;
    public static PhotoListItemWujiangImp CreateEmptyItem()
    {
        GameObject subGameObject = new GameObject(typeof(PhotoListItemWujiang).ToString());
        subGameObject.transform.localPosition = new Vector3(0f,0f,-5f);
        subGameObject.transform.localRotation = Quaternion.identity;
        subGameObject.transform.localScale = Vector3.one;
		Goblin.Create(subGameObject.transform, "PhotoInfo/CardPhoto_BG", Vector3.zero, gbd_PhotoInfo.CardPhoto_BG);
        PhotoListItemWujiangImp listItemImp = subGameObject.AddComponent<PhotoListItemWujiangImp>();

        listItemImp.photoNameObj = ComUICtrl.CreatText(subGameObject, new Vector3(0, 26, -5), "CardName", "", Color.white);
        listItemImp.photoExplainObj = ComUICtrl.CreatText(subGameObject, new Vector3(10, 19.44164f, -5), "Dcscer", "", Color.white, FontSize.MID,
                                                          SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 50, -1);
        for (int i = 0; i < listItemImp.m_cardArray.Length; ++i)
        {
            // Slots start at the origin; ApplySetting gives them their positions.
            listItemImp.m_cardArray[i] = MyPanelBase.CreatePanel<Card>(subGameObject.transform, new Vector3(0f, 0f, -8f));
            listItemImp.stCardName[i] = ComUICtrl.CreatText(listItemImp.m_cardArray[i].gameObject, new Vector3(0, -25.15743f, -0.5f), "CardName", "", Color.white);
            listItemImp.stCardName[i].transform.localScale = new Vector3(1.6f, 1.6f, 1);
            listItemImp.AddChild(listItemImp.m_cardArray[i].gameObject);
        }

		listItemImp.WanChengIcon = Goblin.CreateSimple(subGameObject.transform,new Vector3(44,-20,-10),"PhotoInfo/Finish");
		// Hidden at creation. It is activated only for a full photo whose reward is claimed; other
		// states hide it with zero scale, since nothing deactivates it again on reuse.
		listItemImp.WanChengIcon.gameObject.SetActive(false);
        listItemImp.Btn_Reward = ComUICtrl.CreateTexButton(subGameObject,new Vector3(44,-20,-10),null,edStr.Inst.GetStr("FINISH"),"CommonBtnUI/tex_button").Btn;

        listItemImp.stRewardText = ComUICtrl.CreatText(subGameObject, new Vector3(-20, -18, -8), "Reaward", "",
                                                       Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Center
                                                       , SpriteText.Alignment_Type.Center, 150, 0);

		return listItemImp;
    }
    public void ApplySetting(PhotoInfo_m photoInfo, System.Action trgAction)
    {
        photoNameObj.Text = photoInfo.Name;
        photoExplainObj.Text = photoInfo.Descr;

        stRewardText.Text = edStr.Inst.GetStr("PHOTO_CONDITION_REWARD") + ": "
            + CardPhotoPanel.getPhotoCompleteTipStr(photoInfo);

        List<int> cardIDList = photoInfo.getPhotoIdList();
        // Two cards put the slots at x -44 and -13 and shrink the third to zero. Three cards use
        // -51, -28 and -5 and restore the third. Any other count keeps whatever layout the
        // previous reuse left.
        if (cardIDList.Count == 2)
        {
            m_cardArray[0].transform.localPosition = new Vector3(-44, 7, -8);
            m_cardArray[1].transform.localPosition = new Vector3(-13,7, -8);
            m_cardArray[2].transform.localScale = Vector3.zero;
        }
        else if (cardIDList.Count == 3)
        {
            m_cardArray[0].transform.localPosition = new Vector3(-51,7, -8);
            m_cardArray[1].transform.localPosition = new Vector3(-28, 7, -8);
            m_cardArray[2].transform.localScale = Vector3.one;
            m_cardArray[2].transform.localPosition = new Vector3(-5,7, -8);
        }

        int index = 0;
        foreach (int cardID in cardIDList)
        {
            // The third argument is true when the card id is not among the cards the user has ever
            // owned.
            m_cardArray[index].SetCardID(cardID, CardType.small, !GameDataMng.UserInfo.userHasBeenCards.ContainsKey(cardID));
            stCardName[index].Text = GameDataMng.GameInfo.CardAllInfo[cardID].Name;
            index++;
        }

        CardPhotoPanel.PhotoCompleteState photoState = CardPhotoPanel.getThePhotoState(photoInfo);
        // Half shows the button disabled. Full and claimed shows the finished icon without the
        // button. Full and unclaimed enables the button and wires it to trgAction. Any other state
        // leaves the widgets as the last reuse set them.
        if (photoState == CardPhotoPanel.PhotoCompleteState.Half)
        {
            WanChengIcon.transform.localScale = Vector3.zero;
            Btn_Reward.transform.localScale = Vector3.one;
            Btn_Reward.controlIsEnabled = false;
        }
        else if (photoState == CardPhotoPanel.PhotoCompleteState.Full)
        {
            if (GameDataMng.UserInfo.illCompleted.ContainsKey(photoInfo.ID))
            {
                WanChengIcon.gameObject.SetActive(true);
                WanChengIcon.transform.localScale = Vector3.one;
                Btn_Reward.transform.localScale = Vector3.zero;
                Btn_Reward.controlIsEnabled = false;
            }
            else
            {
                WanChengIcon.transform.localScale = Vector3.zero;
                Btn_Reward.transform.localScale = Vector3.one;
                Btn_Reward.controlIsEnabled = true;
                Btn_Reward.ButtonCallBack = trgAction;
            }
        }
    }
}
