/*
 * Repeats a shake cycle on the object's Goblin. It waits 2 seconds, moves the object to y 8.5 over
 * 0.2 seconds, shakes its z rotation by 50 for 10 seconds, returns it to the y recorded in Start
 * and restarts the timer. Each step starts from the previous tween's completion callback.
 */
using UnityEngine;

public class ShakeEffect : MonoBehaviour {
	Goblin pic;
	int cnt = 0;
	float delta = 2;
	float speed = 15;
	float orientation = 1;
	bool isShake = true;
	Vector3 orgPos;
	// Use this for initialization
	void Start () {
		pic = GetComponent<Goblin>();
		if (pic == null) {
			Destroy(this);
			return;
		}
		orgPos = pic.transform.localPosition;
		MyDebug.LogError (orgPos.ToString ());
	}
	
	// Update is called once per frame
	void Update () {
		if(delta > 0){
			delta -= Time.deltaTime;
		}else if(isShake){
			// Cleared so Update starts no new cycle until Reset runs at the end of this one.
			isShake = false;
			MyDebug.LogError("-----------------------------------");
			MyDebug.LogError((orgPos.y - 5f).ToString());
			iTween.MoveTo(pic.gameObject,iTween.Hash("y",8.5f,"time",0.2f,"onComplete","ShakeAction","onCompleteTarget",gameObject));
		}
		
	}
	void ShakeAction(){
		cnt ++;
		iTween.ShakeRotation (pic.gameObject, iTween.Hash ("z", 50, "time", 10f, "onComplete", "Replace", "onCompleteTarget", gameObject));
	}
	void Replace(){
		MyDebug.LogError (orgPos.y.ToString ());
		iTween.MoveTo(pic.gameObject,iTween.Hash("y",orgPos.y,"time",0.2f,"onComplete","Reset","onCompleteTarget",gameObject));
	}
	void Reset(){
		isShake = true;
		delta = 2f;
		cnt = 0;
	}
}
