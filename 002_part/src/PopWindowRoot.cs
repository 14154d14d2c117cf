/*
 * Shows popup windows one at a time under this root. Requests are queued as actions, and Update
 * runs the next one only when the root has no children, so a queued popup appears after the
 * previous one is destroyed. While any popup is present, the sibling PagesRoot object is
 * deactivated so the pages beneath get no clicks; it is reactivated once the root is empty.
 * instance is set in Start, so it is null before then.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopWindowRoot : UIPanel 
{
	public static PopWindowRoot instance = null;
	
	public override void Start ()
	{
		base.Start ();	
		instance = this;
	}
	
	//弹出窗口
	public void MsgBox(string msg)
	{
		CreatPopWin("MsgBoxPopWin_p", msg);
	}
	
	public void MsgBox(string msg, string btnText1, System.Action btnAction1, string btnText2, System.Action btnAction2)
	{
		CreatPopWin("MsgBoxPopWin_p", msg, MsgBoxPopWinStyle.TwoBtn, btnText1, btnAction1, btnText2, btnAction2);
	}
	
	public void MsgBox(string msg, string btnText1, System.Action btnAction1)
	{
		CreatPopWin("MsgBoxPopWin_p", msg, MsgBoxPopWinStyle.OneBtn, btnText1, btnAction1);
	}
	
	/// <summary>
	/// The whole param array goes to the new window's initWithParam as one argument; the MsgBox
	/// overloads pass the message, a style and the button text/action pairs this way.
	/// </summary>
	public void CreatPopWin(string name, params object[] param)
	{
		var newWinAction = new System.Action(()=>{
			GameObject popBase = Resources.Load("PopWindows/" + name) as GameObject;
	        GameObject go = Instantiate(popBase) as GameObject;                      
        	go.transform.parent = transform;
        	go.transform.localPosition = Vector3.zero ;
        	go.transform.localRotation = Quaternion.identity ;
        	go.transform.localScale = Vector3.one ;
			
			if(param != null && param.Length > 0)
			{
				go.SendMessage("initWithParam", param);
			}
		});
		
		popQueue.Enqueue(newWinAction);
		
		// Calling Update here shows the popup within the same call when nothing else is open.
		Update();
	}
	
	public void CreatPopWin<T>(params object[] param) where T : MyPanelBase
	{
		var newWinAction = new System.Action(()=>{
			var popBase = MyPanelBase.CreatePanel<T>(transform, Vector3.zero);
			
			if(param != null && param.Length > 0)
			{
				popBase.SendMessage("initWithParam", param);
			}
		});
		
		popQueue.Enqueue(newWinAction);
		
		Update();
	}
	
	//删除所有的弹出子窗口
	public void DestroyAllChildren()
	{
		// The queue is cleared first so no pending popup spawns once the current children are
		// gone.
		popQueue.Clear();
	
		var childCount = transform.GetChildCount();
		for (var i=childCount-1; i >=0 ; i--)//清除所有PopWindow
		{
			GameObject mp = transform.GetChild(i).gameObject;
			MyDebug.Log("PopWindowRoot::DestroyAllChildren() "+mp);
			Destroy(mp);
		}
	}
	
	GameObject pagesRootObj = null;
	Queue<System.Action> popQueue = new Queue<System.Action>();
	protected void Update()
	{
		if(popQueue.Count > 0 && transform.childCount <= 0)
		{
			popQueue.Dequeue()();
		}
		
		if(pagesRootObj == null)	//屏蔽MainMenu中的点击
		{
			// The first Update only looks up PagesRoot; blocking starts from the next frame.
			pagesRootObj = transform.parent.FindChild("PagesRoot").gameObject;
		}
		else if (transform.GetChildCount() > 0) 
		{
			pagesRootObj.gameObject.SetActive(false);
		}
		else
		{
			if(!pagesRootObj.gameObject.activeInHierarchy)
				pagesRootObj.gameObject.SetActive(true);
		}
	}
}
