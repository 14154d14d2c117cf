/*
 * Keeps a UIButton locked until UnlockCon returns true. Start adds a lock icon and swaps the
 * button's callback for LockAction. Once unlocked, Update restores the saved callback, whitens the
 * button, and removes the icon and this component. Assign LockAction before Start and UnlockCon
 * before the first Update.
 */
using UnityEngine;
using System;

public class LockBtn : MonoBehaviour {
	public Func<bool> UnlockCon = null;
	private Action orgAction;
	public Action LockAction;

	private UIButton btn;
	private Goblin pic;

	// Use this for initialization
	void Start () {
		btn = GetComponent<UIButton>();
		pic = Goblin.CreateSimple (transform,Vector3.back,"CommonBtnUI/lock_icon");
		pic.transform.localScale = new Vector3 (0.7166077f,0.7166077f,1f);
		orgAction = btn.ButtonCallBack;
		btn.ButtonCallBack = LockAction;
	}
	
	// Update is called once per frame
	void Update () {
		if (UnlockCon ()) {
			btn.SetColor (Color.white);
			btn.ButtonCallBack = orgAction;
			Destroy (pic.gameObject);
			Destroy (this);
		}
	}
}
