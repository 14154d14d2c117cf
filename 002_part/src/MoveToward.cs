/*
 * Runs a one-second swap effect a given number of times. The sprite grows, and after 0.1 seconds a
 * 0.8-scale copy appears one unit along −z and grows as the original fades. Each pass ends by
 * removing the copy, resetting scale and destroying this component. It then adds a fresh
 * MoveToward with the remaining count, or on the last pass applies changeTex and calls the action.
 */
using UnityEngine;

public class MoveToward : MonoBehaviour {
	private float delayTime = 0.9f;
	private float time = 1f;

	private Goblin orgGoblin;
	private Goblin replaceGoblin;
	private float scaleOrg;
	private float scaleRep;
	private int repeatTimes;
	private System.Action action;

	private string changeTex;

	private bool isDieOut;
	public void SetData(int repeatTimes,System.Action action,string changeTex = ""){
		this.repeatTimes = repeatTimes;
		this.action = action;
		this.changeTex = changeTex;
	}

	void Start () {
		orgGoblin = GetComponent<Goblin> ();
		// Growth per second: the original gains 0.3 scale over the whole second, and the copy
		// gains 0.2 over the 0.9 seconds it exists.
		scaleOrg = (0.95f - 0.65f) / time;
		scaleRep = (0.75f - 0.55f) / delayTime;
	}
	
	void Update () {

		if (time <= delayTime) {
			if (replaceGoblin == null) {
				replaceGoblin = Goblin.CreateSimple (orgGoblin.transform.parent, orgGoblin.transform.localPosition + Vector3.back, 
				                                     (!string.IsNullOrEmpty(changeTex) && repeatTimes <= 1)? changeTex : orgGoblin.M_GBInfo.Cells [0].AnimFrames [0]. TexName);
				replaceGoblin.transform.localScale = new Vector3 (0.8f, 0.8f, 1f);
			}
			if (orgGoblin && !isDieOut) {
				iTween.ColorTo(orgGoblin.gameObject,iTween.Hash("a",0,"time",delayTime + 0.1f));
				isDieOut = true;
			}
		}
		if (time <= 0) {
			orgGoblin.transform.localScale = Vector3.one;
			Destroy (orgGoblin.GetComponent<iTween>());
			Destroy(replaceGoblin.gameObject);
			Destroy(this);
			repeatTimes --;
			if(repeatTimes > 0){
				// SetData runs right after AddComponent, before the new component's Start or
				// Update, so the count and action are in place.
				gameObject.AddComponent<MoveToward>().SetData(repeatTimes,action,changeTex);
			}else{
				if(!string.IsNullOrEmpty(changeTex)){
					orgGoblin.SetCellTexture(changeTex,0,0);
				}
				action();
				
			}
			return;
		}
		ZoomIn (scaleOrg * Time.deltaTime, scaleRep * Time.deltaTime);
		time -= Time.deltaTime;
	}

	void ZoomIn(float scaleOrg,float scaleRep){
		if (orgGoblin) {
			orgGoblin.transform.localScale += new Vector3 (scaleOrg, scaleOrg);
		}
		if (replaceGoblin) {
			replaceGoblin.transform.localScale += new Vector3 (scaleRep, scaleRep);
		}

	}
}
