/*
 * Base panel that spreads setup over frames and runs delayed callbacks. Subclasses queue init
 * steps with addInitAction, and Update runs exactly one per frame in insertion order. While any
 * remain, an invisible shield button covering mInitShieldRect has its collider enabled to catch
 * input; the shield exists only if a subclass supplies a rect. addTimerAction schedules a callback
 * after a delay counted down with Update's deltaTime. The static CreatePanel and CreatePopTip
 * helpers build a fresh GameObject under a parent and attach the requested component.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyPanelBase : UIPanel 
{
	//遮罩准备资源相关函数 & 变量
	protected virtual Rect? mInitShieldRect{get{return null;}}
	private UIButton mInitShieldButton;
	
	//初始化消息队列
	private LinkedList<System.Action> mInitActions = new LinkedList<System.Action>();
	private List<TimerAction> TimerActions = new List<TimerAction>();
	
	
	//主体界面坐标: 640 * 960
	public const int MAIN_WIDTH = 640;
	public const int MAIN_HEIGHT = 960;
	
	public const int PAGE_BG_Z = 20;
	
	public override void Start ()
	{
		base.Start ();
		
		// The shield is built only when a subclass overrides the rect; its collider starts
		// disabled and Update switches it on and off.
		if(mInitShieldRect != null)
		{
			mInitShieldButton = UIButton.Create("InitDisableInput",Vector3.zero);
			mInitShieldButton.GetComponent<MeshRenderer>().enabled = false;
			mInitShieldButton.transform.parent = transform;
			
			var rect = mInitShieldRect.Value;
			
			// The rect's x and y are used as its top-left corner, so the centre is x + width/2 and
			// y - height/2, then scaled by ScreenPos2LocalPos.
			mInitShieldButton.transform.position = new Vector3((rect.x + rect.width/2) / UIManager.ScreenPos2LocalPos,(rect.y - rect.height/2) / UIManager.ScreenPos2LocalPos, 0);
			mInitShieldButton.SetSize(rect.width / UIManager.ScreenPos2LocalPos,rect.height / UIManager.ScreenPos2LocalPos);
			mInitShieldButton.Start();
			
			mInitShieldButton.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
	public void DestroySelf()
	{
		GameObject.Destroy(gameObject);
	}
	
	public static T CreatePanel<T>(Transform parent, Vector3 localWorldPos) where T : UIPanel
	{
		// parent is assigned before localPosition in the initializer, so position, rotation and
		// scale are relative to the parent.
		GameObject panelPage = new GameObject
		{
			name = typeof(T).Name,
			transform =
			{
				parent = parent,
				localPosition = localWorldPos,
				localRotation = Quaternion.identity,
				localScale = Vector3.one,
			}
		};
		
		return panelPage.AddComponent<T>();
	}
	
	public static T CreatePopTip<T>(Vector3 localWorldPos = default(Vector3), Transform parent = null) where T: Component
	{
		GameObject panelPage = new GameObject
		{
			name = typeof(T).Name,
			transform =
			{
				parent = parent ?? TipManager.instance.transform,
				localPosition = localWorldPos + new Vector3(0, 0, -2),
				localRotation = Quaternion.identity,
				localScale = Vector3.one,
			}
		};
		
		return panelPage.AddComponent<T>();
	}
	
	protected virtual void Update()
	{
		if(mInitActions.Count > 0)
		{
			mInitActions.First.Value();
			mInitActions.RemoveFirst();
		}
		
		//根据是否需要进行初始化开启遮罩
		if(mInitShieldButton != null)
		{
			mInitShieldButton.GetComponent<BoxCollider>().enabled = mInitActions.Count != 0;
		}
		
		//Timer Action
		updateTimerAction(Time.deltaTime);
	}
	
	//预创建对象
	public void addDynamicChildObject(string prafebPath, Vector3 localPos)
	{
		var bg = CreatePanel<DynamicChildObject>(transform, localPos);
		bg.init(prafebPath, localPos);
	}
	
	//初始化队列
	protected void addInitAction(System.Action x)
	{
		mInitActions.AddLast(x);
	}
	
	protected void clearInitAction()
	{	
		mInitActions.Clear();
	} 
	
	//类似于协程的添加action
	public class TimerAction
	{
		public System.Action action;
		public float timer;
	}
	
	void updateTimerAction(float dTime)
	{
		for(int i = 0;i < TimerActions.Count;++i)
		{
			var x = TimerActions[i];
			x.timer -= dTime;
			
			if(x.timer <= 0)
			{
				x.action();
				// Removal shifts later items down, so i steps back to visit the element now at i.
				// For example, with timers 0.2 and 0.3 and a delta of 0.25, the first fires and
				// the second drops to 0.05.
				TimerActions.RemoveAt(i);
				i--;
			}
		}
	}
	
	public void addTimerAction(float t, System.Action a)
	{
		TimerActions.Add(new TimerAction{timer = t, action = a});
		// Timers all decrease by the same delta, so sorting on insert keeps the list ordered by
		// firing time.
		TimerActions.Sort((x,y) => x.timer.CompareTo(y.timer));
	}
}
