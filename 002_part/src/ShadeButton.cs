/*
 * Fades an ImageButton and its label in and out by stepping alpha 0.04 per frame and reversing at
 * 0 or 1, so a full cycle takes about 50 frames.
 */
using UnityEngine;

public class ShadeButton : MonoBehaviour {

	private ImageButton shadeBtn;
	private float fAlpha = 1.0f;
	private float fStep = -0.04f;

	void Start()
	{
		shadeBtn = gameObject.GetComponent<ImageButton>();
		MyDebug.Assert( shadeBtn != null, "Assert error!");
	}
	
	void Update()
	{
		shadeBtn.setColor(new Color(1,1,1,fAlpha));
		shadeBtn.spriteText.SetColor(new Color(1,1,1,fAlpha));
		fAlpha += fStep;
		if(fAlpha <= 0 || fAlpha >= 1)
		    fStep = -fStep;
	}
}
