/*
 * Drives a StateButton from a polled callback. While the callback returns 1, the button is forced
 * to alternate between state 1 and a configurable second state once per time step. A return of 0
 * resets it to state 1, and any other value leaves it alone. Nothing happens until SetFucUpdate
 * supplies the callback.
 */
using UnityEngine;

public class ChangeStateButton : MonoBehaviour {

	private float fStartTime;
	private StateButton changeStateBtn;
	private System.Func<int> fcUpdate;
	private float fTimeStep = 0.25f;
	private int iButtonState = 1;
	private int change = 4;

	void Start()
	{
		changeStateBtn = gameObject.GetComponent<StateButton>();
		fStartTime = Time.time;
		MyDebug.Assert( changeStateBtn != null, "Assert error!");
	}
	
	void Update()
	{
		if (fcUpdate != null) {
			int state = fcUpdate ();
			if (state == 1) {
				if (Time.time - fStartTime >= fTimeStep) {
					fStartTime = Time.time;
					changeStateBtn.SetButtonStateForce (iButtonState);
					// With the defaults the forced states run 1, 4, 1, 4 at 0.25 second intervals.
					iButtonState = iButtonState == 1
							? change : 1;
				}
			} else if (state == 0) {
				iButtonState = 1;
				changeStateBtn.SetButtonStateForce (iButtonState);
			}
		}

	}

	public void SetFucUpdate(System.Func<int> fcUpdate, float fTimeStep = 0.25f,int change = 4){
		this.fcUpdate = fcUpdate;
		this.fTimeStep = fTimeStep;
		this.change = change;
	}
}
