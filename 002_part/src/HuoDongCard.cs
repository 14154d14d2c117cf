/*
 * Builds one activity card under a given parent: a child named theCard with a background button, a
 * card picture and a day label, plus a claim button that is placed on the parent itself.
 */
using UnityEngine;

public class HuoDongCard : MyPanelBase
{
    public GameObject CreatCard(GameObject parent, float posX, string cardMainName, string dayNumStr)
    {
        // The local transform is reset so the card sits at the parent's origin with no rotation
        // and unit scale.
        GameObject CorrespondCardObj = new GameObject("theCard");
        CorrespondCardObj.transform.parent = parent.transform;
        CorrespondCardObj.transform.localPosition = Vector3.zero;
        CorrespondCardObj.transform.localRotation = Quaternion.identity;
        CorrespondCardObj.transform.localScale = Vector3.one;

        //创建cardBgBtn
        ComUICtrl.CreateImageButton_ScreenPos(CorrespondCardObj, new Vector3(0, 0, MeshLayer.GetLayer(layerType.FRONT2)), "HuoDong/card_bg", myprint, string.Empty);
        //创建cardImgBtn
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(CorrespondCardObj, new Vector3(0, 0, MeshLayer.GetLayer(layerType.FRONT3)), "Treasure/"+cardMainName);
        //创建cardText
        if (dayNumStr == "5")
        {
            // A day value of exactly "5" is shown as "DAY 5+"; any other value is shown as given.
            dayNumStr += "+";
        }
        ComUICtrl.CreatText(CorrespondCardObj, new Vector3(0, 14, MeshLayer.GetLayer(layerType.FRONT3)), "cardText", "DAY " + dayNumStr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTRE, 100);

        //创建GetCardBtn
        ComUICtrl.CreateImageButton(parent.gameObject, new Vector3(0, -29, MeshLayer.GetLayer(layerType.FRONT3)), "CommonBtnUI/bigbotton",null, edStr.Inst.GetStr("LING_QU"), SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTRE);

        return CorrespondCardObj;
    }
    public void myprint()
    {
    }
}
