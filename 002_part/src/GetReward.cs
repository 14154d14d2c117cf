/*
 * Animates a reward being added to a counter. Without the new-reward flag, SetData adds the amount
 * to the number in the child SpriteText at once. With the flag, the next Update spawns a half-size
 * copy of this object's texture at the start position and bounces it to this object's position.
 * LightScale then grows a glow sprite, and ChangeNum adds the amount, runs the end callback and
 * removes the copy. The text and end position come from Awake, so it must have run first.
 */
using UnityEngine;

public class GetReward : MonoBehaviour {
	Vector3 startPos;
	Vector3 endPos;
	string texPath;
	Goblin picOrg;
	Goblin guang;
	SpriteText numText;
	int addNumber;
	bool getNewReward = false;
	System.Action endAction;
	Goblin addGoblin;

	public void SetData(Vector3 startPos, int addNumber, bool getNewReward = false, System.Action endAction = null) {
		this.startPos = startPos;
		this.addNumber = addNumber;
		this.endAction = endAction;

		this.getNewReward = getNewReward;
		if (!getNewReward) {
			ChangeNum ();
		}
	}

	// Use this for initialization
	void Awake () {
		picOrg = gameObject.GetComponent<Goblin>();
		endPos = picOrg.transform.localPosition;
		// Texture of the first frame of the first cell, reused for the flying copy.
		texPath = picOrg.M_GBInfo.Cells [0].AnimFrames [0].TexName;
		numText = gameObject.GetComponentInChildren<SpriteText> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (getNewReward) {
			addGoblin = Goblin.CreateSimple (transform.parent, startPos, texPath, null, GBE_Anchor.MIDDLE_CENTER);
			addGoblin.transform.localScale = new Vector3 (0.5f, 0.5f, 1.0f);
			// The x and y values passed are the end position in the parent's local space.
			iTween.MoveTo (addGoblin.gameObject, iTween.Hash ("x", endPos.x, "y", endPos.y , "islocal", true, "onComplete", "LightScale", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.easeOutBounce, "time", 1.0f));
			MyDebug.LogError ("endX : "+endPos.x +"\nendY : "+endPos.y);
			guang = Goblin.CreateSimple (addGoblin.transform, Vector3.forward, "TiaoZhan/guang");
			guang.transform.localScale = new Vector3 (0.6327208f, 0.6327208f, 1.0f);
			// Cleared so the copy and glow are created only once per SetData call with the flag
			// set.
			getNewReward = false;
		}
	}

	void LightScale(){
		iTween.ScaleTo (guang.gameObject, iTween.Hash ("x", 1.753379f, "y", 1.753379f, "onComplete", "ChangeNum", "onCompleteTarget", gameObject,  "easeType", iTween.EaseType.easeOutSine, "time", 0.1f));
	}

	void ChangeNum(){
		// int.Parse throws if the text is not a whole number; with "3" and addNumber 5 the label
		// becomes "8".
		int num = int.Parse (numText.Text);
		num += addNumber;
		numText.Text = num.ToString ();
		if (endAction != null) {
			endAction ();
		}
		// False when no copy was spawned (the immediate path) or it was already destroyed.
		if (addGoblin) {
			// The glow is a child of the copy, so it is destroyed with it.
			Destroy (addGoblin.gameObject);
		}
	}

	public void ResetNum(){
		numText.Text = "0";
	}
}
