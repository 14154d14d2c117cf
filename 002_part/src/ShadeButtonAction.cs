/*
 * Pulses a StateButton's scale, and its label's alpha, between about 0.8 and 1.0 by 0.01 per
 * frame. This happens only on frames where the callback from SetUpdateStateFunc returns 1; other
 * values freeze the pulse where it is.
 */
using UnityEngine;

public class ShadeButtonAction : MonoBehaviour {

	private StateButton shadeBtn;
	private float fAlpha = 1.0f;

	float fStep = -0.01f;

	System.Func<int> funcUpdateState;

	void Start()
	{
		shadeBtn = gameObject.GetComponent<StateButton>();
		MyDebug.Assert( shadeBtn != null, "Assert error!");
	}
	
	void Update()
	{
		if (funcUpdateState != null) {
			if (funcUpdateState() == 1) {
				shadeBtn.transform.localScale = new Vector3 (fAlpha, fAlpha, 1.0f);
				if (shadeBtn.spriteText != null) {
					shadeBtn.spriteText.SetColor (new Color (1, 1, 1, fAlpha));
				}
				fAlpha += fStep;
				if (fAlpha <= 0.8f || fAlpha >= 1.0f) {
					fStep = -fStep;
				}
			}
		}
	}

	public void SetUpdateStateFunc(System.Func<int> funcUpdateState){
		this.funcUpdateState = funcUpdateState;
	}
}
