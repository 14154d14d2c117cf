/*
 * Builds a page with two tab buttons over a shared root object that holds one tab panel at a time.
 * Start hides the Treasure button by scaling it to zero and opens the Photo tab, which hosts
 * CardPhotoPanel. Each tab switch goes through SetTabState, which replaces the whole root and then
 * instantiates the chosen panel under it.
 */
using UnityEngine;
using LitJson;
 
 public class PhotoInfoUI : PageBase 
{
	
	StateButton Btn_Treasure;
	StateButton Btn_Photo;
	GameObject TabPanelsRoot;
		
	public override void Start () {
		
		base.Start();
		
		CreateRoot();
		
		Goblin.Create(transform, "CommonBg/Chose_BG", new Vector3(0, 26.35033f, 15), gbd_CommonBg.chose_BG);
		
		Btn_Treasure = ComUICtrl.CreateStateButton(gameObject, new Vector3(-16.87f, 66.60442f, -205),
			"CommonBtnUI/ChoseBtn" , delegate {
			
			SetTabState(PhotoType.Treasure);
			
		},edStr.Inst.GetStr("TREASURE"));
		// Zero scale hides the Treasure tab while keeping its button object, so SetTabState can
		// still set its state.
		Btn_Treasure.transform.localScale = Vector3.zero;
		
		Btn_Photo = ComUICtrl.CreateStateButton(gameObject, new Vector3(-50, 66.6044f, -205),
			"CommonBtnUI/ChoseBtn" , delegate {
			
			SetTabState(PhotoType.Photo);
			
		},edStr.Inst.GetStr("PHOTO"));
		
		
		Goblin.CreateSimple(transform,new Vector3(0,60.85039f,-200),"CommonBtnUI/bg_xian");
		
		SetTabState(PhotoType.Photo);
		
	}
	
	void CreateRoot()
	{
		// Unity's Destroy is deferred to the end of the frame, so the old root briefly coexists
		// with the new one created below.
		if(TabPanelsRoot)
			GameObject.Destroy(TabPanelsRoot.gameObject);
		
		TabPanelsRoot = new GameObject("TabPanelsRoot");
		TabPanelsRoot.transform.parent = transform;
		TabPanelsRoot.transform.localPosition = new Vector3(0,0,10);
		TabPanelsRoot.transform.localRotation = Quaternion.identity;
		TabPanelsRoot.transform.localScale = Vector3.one;
	}
	
	private void SetTabState (PhotoType photoType) {
		// Recreating the root discards whichever panel the previous tab created before the new one
		// is added.
		CreateRoot();
		
		switch(photoType)
		{
		case PhotoType.Treasure:
			
			Btn_Treasure.SetButtonState(StateButton.BtnState.IsChoose);
			
			Btn_Photo.SetButtonState(StateButton.BtnState.IsNormal);
			
			if(TabPanelsRoot.transform.childCount>0)
				GameObject.Destroy(TabPanelsRoot.transform.GetChild(0).gameObject);
			
			CreatePanel<TreasurePhotoPanel>(TabPanelsRoot.transform,Vector3.zero);
			
			break;
			
		case PhotoType.Photo:
			
			Btn_Treasure.SetButtonState(StateButton.BtnState.IsNormal);
			
			Btn_Photo.SetButtonState(StateButton.BtnState.IsChoose);
			
			if(TabPanelsRoot.transform.childCount>0)
				GameObject.Destroy(TabPanelsRoot.transform.GetChild(0).gameObject);
			
			CreatePanel<CardPhotoPanel>(TabPanelsRoot.transform,Vector3.zero);
			
			break;
			
		default:
			
			// Only reached if a PhotoType value outside Treasure and Photo is passed.
			MyDebug.Assert(false,"Assert error!");
			
			break;
			
		}
	}

    public enum PhotoType
    {
		Treasure,
		Photo
	};
}
