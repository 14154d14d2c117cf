/*
 * Full-screen wait indicator. Registered IWaitting sources, starting with WebRequestManager, are
 * polled each frame for a remaining wait time. The largest positive time turns on a collider that
 * blocks input. Above 0.1 s it also shows a dimmed background, a countdown and a spinner. Only one
 * instance may exist: Awake asserts this and stores it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Waitting : UIPanel 
{
	public static Waitting instance = null;
	
	AsyncTextureSprite bgTexture;
	AsyncTextureSprite rotateTexture;
	ImageButton Bg;
	BoxCollider bc;
	SpriteText spriteText;
	
	List<IWaitting> mAllWaitObj = new List<IWaitting>();
	
	public void Awake()
	{
		MyDebug.Assert(instance == null, "Assert error!");
		instance = this;
		AddWaittingObject(WebRequestManager.getInstance());
	}
	
	public override void Start()
	{
		base.Start();
		
		name = "Waitting";
		
		bc = gameObject.AddComponent<BoxCollider>();
		bc.isTrigger = false;
		bc.size = new Vector3(300, 500);
		bgTexture = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 0, -1), "blackwhite/white");
		bgTexture.transform.localScale = Vector3.one * 1.5f;
		bgTexture.Hide(true);
		bgTexture.setColor(new Color(1, 1, 1, 0), 0);
		rotateTexture = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 0, -5), "CommonBtnUI/loading_ios");
		spriteText = ComUICtrl.CreatText(bgTexture.gameObject, Vector3.back * 3, "WaitTime", string.Empty, Color.white);
		spriteText.transform.localScale = Vector3.zero;

		
		Bg = ComUICtrl.CreatBlackBg(gameObject, Vector3.back * 3, 20, 30, 0, false);
		rotateTexture.Hide(true);
	}
	
	void Update()
	{
		float? waitTime = null;
		foreach(var x in mAllWaitObj)
		{
			float? newWaitTime = x.getWaitTime();
			// Null, zero and negative times never win, so waitTime stays null unless some source
			// reports a positive time.
			if((newWaitTime ?? 0) > (waitTime ?? 0))
			{
				waitTime = newWaitTime;
			}
		}
		bc.enabled = waitTime != null;
		
		if(waitTime != null && waitTime > 0.1f)
		{
			// Adds 1 before truncating, so 2.3 and 2.0 both show 3.
			spriteText.Text = string.Empty + (int)(waitTime + 1);
			bgTexture.Hide(false);
			rotateTexture.Hide(false);
			Bg.Hide(false);
			
			float period = 1.2f;
			float eachTime = 1.0f / 12;
			// The spinner turns in 12 steps of 30 degrees per 1.2 s. At 1.45 s the fraction is
			// about 0.208, which snaps to 2/12 and gives 60 degrees.
			float t = (Time.realtimeSinceStartup / period) - (int)(Time.realtimeSinceStartup / period);
			t = (int)(t / eachTime) * eachTime;
			rotateTexture.transform.localEulerAngles = Vector3.back * (t * 360);
		}
		else
		{
			spriteText.Text = string.Empty;
			bgTexture.Hide(true);
			rotateTexture.Hide(true);
			Bg.Hide(true);
		}
	}
	
	public void AddWaittingObject(IWaitting obj)
	{
		mAllWaitObj.Add(obj);
	}
	
	public void RemoveWaittingObject(IWaitting obj)
	{
		// Removes every occurrence, so an object added twice is dropped by a single call.
		mAllWaitObj.RemoveAll(x => x == obj);
	}
}
