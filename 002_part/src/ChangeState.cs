using UnityEngine;

public class ChangeState : MonoBehaviour {
	float time;
	float timeMax = 0.4f;
	int curState = 1;
	StateButton stateButton;

	// Use this for initialization
	void Start () {
		stateButton = GetComponent<StateButton> ();
		time = timeMax;
		// Destroy takes effect after this frame, so Update can still run once and throw on a null
		// stateButton.
		if (stateButton == null) {
			Destroy(this);
		}
	}
	
	// Update is called once per frame
	void Update () {
		time -= Time.deltaTime;
		if (time < 0) {
			stateButton.SetButtonState(curState);
			// Alternates between states 1 and 4 every 0.4 seconds.
			curState = curState == 1? 4 : 1;
			time = timeMax;
		}
	}
}
