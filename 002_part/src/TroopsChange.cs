using UnityEngine;

public class TroopsChange : MonoBehaviour {
	float lastValue;
	float nextValue;
	/// <summary>
	/// The incoming value is clamped to [0, maxValue]; speed is recalculated to
	/// reach the target in pTimeOrg seconds.
	/// </summary>
	public int NextValue {
		set{
			if(value > maxValue){
				nextValue = maxValue;
			}else if(value < 0){
				nextValue = 0;
			}else{
				nextValue = value;
			}
			pTime = pTimeOrg;
			speed = (nextValue - lastValue) / pTime;
			hasChanged = true;
		}
	}
	bool hasChanged = false;
	int maxValue;

	float pTimeOrg = 1f;
	float pTime;
	float speed;

	ImageProgressBar pBar;
	SpriteText percent;

	public void SetData(int maxValue, int nextValue){
		MyDebug.Assert (maxValue != 0);
		// maxValue is assigned before NextValue, so the setter compares against the new
		// maxValue.
		this.maxValue = maxValue;
		NextValue = nextValue;
	}

	public void SetData(int maxValue, int nextValue, int lastValue){
		MyDebug.Assert (maxValue != 0);
		this.maxValue = maxValue;
		this.lastValue = lastValue;
		NextValue = nextValue;
	}

	// Use this for initialization
	void Start () {
		pBar = gameObject.GetComponent<ImageProgressBar>();
		percent = gameObject.GetComponentInChildren<SpriteText>();
	}
	
	// Update is called once per frame
	void Update () {
		if (hasChanged) {
			pTime -= Time.deltaTime;
			lastValue += speed * Time.deltaTime;
			// At the end of the time, snaps exactly to the target so float drift does not remain.
			if (pTime < 0) {
				lastValue = nextValue;
				hasChanged = false;
			}
			// maxValue must be nonzero or the division is undefined.
			pBar.ProgressValue = lastValue / maxValue;
			percent.Text = ((int)lastValue).ToString() + "/" + maxValue.ToString();
		}
	}
}
