/*
 * Bobs the object vertically: after the delay it moves at speed and reverses each time it gets
 * maxRange from its starting y. With a positive repeat count, each reversal uses one, and at zero
 * the object snaps back and the component is removed; otherwise it bobs forever.
 */
using UnityEngine;

public class MoveUpDown : MonoBehaviour {
	public Vector3 OrgPos{ set{orgPos = value;}}
	float maxRange = 1f;
	float speed = 10f;
	float delayTime = 0;
	Vector3 orgPos;
	int repeatTime;
	bool isRepeat;
	bool hasComeBack;

	public void SetData(float maxRange, float speed,float delayTime,int repeatTime = 0){
		this.maxRange = maxRange;
		this.speed = speed;
		this.delayTime = delayTime;
		if(repeatTime <=0 ){
			return;
		}
		this.repeatTime = repeatTime;
		this.isRepeat = true;
	
	}

	// Use this for initialization
	void Start () {
		orgPos = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {

		delayTime -= Time.deltaTime;
		if (delayTime > 0) {
			return;
		}
		transform.localPosition += new Vector3 (0, speed * Time.deltaTime);
		if (Mathf.Abs (transform.localPosition.y - orgPos.y) < maxRange) {
			hasComeBack = false;
		} else {
			// hasComeBack limits this to one reversal per excursion while y is still beyond the
			// range.
			if(hasComeBack == false){
				speed *= -1;
				hasComeBack = true;
				repeatTime --;
			}
		}
		if (isRepeat&&repeatTime == 0) {
			transform.localPosition = orgPos;
			Destroy(this);
		}
	}
}
