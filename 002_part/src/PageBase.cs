/*
 * Base for full-screen pages managed by PagesRoot. OnPageEnable applies the page's background band
 * between BG_Top_Y and BG_Botton_Y and shows the page. It also shows or hides the shared level
 * display, main button bar and banner to match. OnDestroy unregisters the page from PagesRoot.
 * Subclasses override the BG_ properties to change the layout, and the helpers create child pages
 * and scroll lists sized to that band.
 */
using UnityEngine;

public class PageBase : MyPanelBase
{
	//主体界面坐标: 640 * 960
	public const int MAIN_TOP = 480;
	public const int MAIN_BOTTON = -480;
	
	//userInfo需要的坐标
	public const int TOP_USERINFO_HEIGHT = 121;
	public const int BOTTON_MAINMENU_HEIGHT = 152;
	
	public virtual string BG_Name{get{return "CommonBg/LoadingUIBG";}}
	/// <summary>
	/// Defaults are 960/2 - 121 = 359 and -960/2 + 152 = -328, leaving room for the top user-info
	/// bar and the bottom menu.
	/// </summary>
	public virtual int BG_Top_Y{get{return MyPanelBase.MAIN_HEIGHT / 2 - TOP_USERINFO_HEIGHT;}}
	public virtual int BG_Botton_Y{get{return -MyPanelBase.MAIN_HEIGHT / 2 + BOTTON_MAINMENU_HEIGHT;}}
	public virtual bool ShowScrollUpDown{get{return false;}}
	
	public virtual void OnPageEnable()
	{
		PagesRoot.instance.SetBG(BG_Name,BG_Top_Y,BG_Botton_Y);
		
		gameObject.SetActive(true);
		
		if( cMainPlayerInfo.Inst )
		{
			cMainPlayerInfo.Inst.SetShowLevel(BG_Top_Y, false);
		}
		
		if(MainMenuMeths.Inst.MainBtnGO)
		{
			// A bottom at or below MAIN_BOTTON (-480) means the page reaches the screen bottom, so
			// the main button bar is hidden.
			if(BG_Botton_Y<= MAIN_BOTTON)
			{
				MainMenuMeths.Inst.MainBtnGO.SetActive(false);	
			}else
			{
				MainMenuMeths.Inst.MainBtnGO.SetActive(true);		
			}
		}
		
		if(MainMenuMeths.Inst.QingBaoBanner != null)
		{
			MainMenuMeths.Inst.QingBaoBanner.SetActive(false);
		}
	}
	
	public virtual void OnPageDisable()
	{
		gameObject.SetActive(false);
	}
	
	public bool CheckifActivePage()
	{
		// Only logs on a mismatch; CreatePage ignores the result and creates the page anyway.
		if(PagesRoot.instance.CurPage != this)
		{
			Debug.LogWarning("CurPage is not what we need!");
			return false;
		}
		
		return true;
	}
	
    public virtual void OnDestroy()
    {
		PagesRoot.instance.RemovePage(this);
    }
	
	public T CreatePage<T>(bool bReplace = false) where T : PageBase
	{
		CheckifActivePage();

		return PagesRoot.CreatePage<T>(bReplace);

	}
	

	public UIScrollList CreatScrolList(float start, float end, string name, float width, bool b_ListBG = true, float itemSpacing=0)
	{
		// Converts a top/bottom pair to a centre and height: start 359 and end -328 give centre y
		// 15.5 and height 687.
		return CreatScrolList(new Vector3(0, (start + end) / 2), name, new Vector2(width, start - end), b_ListBG, UIScrollList.ORIENTATION.VERTICAL, itemSpacing);
	}
	public UIScrollList CreatScrolList(Vector3 pos, string name, Vector2 viewableArea, bool b_ListBG = true, UIScrollList.ORIENTATION orientation = UIScrollList.ORIENTATION.VERTICAL, float itemSpacing=0)
	{
		return CreatScrolList(gameObject, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
	}
	public UIScrollList CreatScrolList(GameObject parent, Vector3 pos, string name, Vector2 viewableArea, bool b_ListBG = true, UIScrollList.ORIENTATION orientation = UIScrollList.ORIENTATION.VERTICAL, float itemSpacing=0)
	{
		// test is the list's top edge (pos.y plus half the height) divided by 0.20833333f; the
		// background strip below multiplies by the same factor to return to local units.
		int test = (int)((pos.y + viewableArea.y / 2) / 0.20833333f);
		if( b_ListBG && test <MAIN_TOP)
		{
			// When test is below MAIN_TOP, a slice of the page background fills from the list top
			// up to MAIN_TOP. For test 240, the clip is 640 x 240 and the slice centres at
			// (480+240)/2 * 0.20833333, about 75.
			var bgPos = new Vector3(0, (MAIN_TOP + test) / 2f * 0.20833333f, -190);
			var textureTopClip = new Rect(0, 0, MAIN_WIDTH, MAIN_TOP - test);
			ComUICtrl.CreateAsyncTextureSprite(parent, bgPos, BG_Name, textureTopClip);
		}
		
		return ComUICtrl.CreatScrolList(parent, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
	}
	
	public static PageBase getParentPage(GameObject go)
	{
		Transform tr = go.transform.parent;
		// The search starts at go's parent, so a PageBase on go itself is never returned.
		while(tr != null && (tr.GetComponent<PageBase>() == null))
			tr = tr.parent;
		
		MyDebug.Assert(tr != null, "Assert error!");
		return tr == null ? null : tr.GetComponent<PageBase>();
	}
}
