/*
 * Flies an image along a parabola from a start to an end point while it scales up from zero.
 * SetData creates the sprite and starts the scale tween. After the optional delay, Update moves x
 * at a constant speed that covers the span in 0.5 seconds. It moves y along startY + k·(x −
 * startX)², then snaps to the end and removes the component once x passes endPos.x.
 */
using UnityEngine;

public class JingYingEnemyAccur : MonoBehaviour {
	float delayTime;
	Vector3 startPos;
	Vector3 endPos;
	Vector3 endScale = new Vector3(0.623f,0.623f,1);
	float time = 0.5f;
	Goblin image;
	float k;
	float u;
	float speed_X;

	// Use this for initialization
	public void SetData(Transform parent,string texPath,Vector3 startPos,Vector3 endPos,Vector3 endScale, float delayTime = 0) {
		// Makes the x span non-zero so speed_X is not zero and CalculateK does not divide by zero;
		// for example, x = 200 becomes 200.002.
		if(endPos.x == startPos.x)
			endPos.x += Mathf.Max(0.00001f, Mathf.Abs(endPos.x) * 0.00001f);
		this.startPos = startPos;
		this.endPos = endPos;
		this.delayTime = delayTime;
		// z comes from endPos, so depth stays fixed while x and y animate.
		image = Goblin.CreateSimple (parent, new Vector3 (startPos.x, startPos.y, endPos.z), texPath);
		image.transform.localScale = new Vector3 (0, 0,1);

		iTween.ScaleTo (image.gameObject, iTween.Hash ("x", endScale.x, "y",endScale.y, "EaseType", iTween.EaseType.easeInExpo, "time", time, "delay", delayTime));


		speed_X = (endPos.x - startPos.x) / time;
		k = CalculateK ();
		u = startPos.x;
	}
	
	// Update is called once per frame
	void Update () {
		delayTime -= Time.deltaTime;
		if (delayTime > 0) {
			return;
		}

		float deltaX = speed_X * Time.deltaTime;
		float deltaY = 2f * k * deltaX;

		// The y step is the slope 2k(x − u) times dx, taken at x before this step.
		image.transform.localPosition += new Vector3 (speed_X * Time.deltaTime, deltaY * (image.transform.localPosition.x - u));
		if (speed_X > 0 && image.transform.localPosition.x > endPos.x || speed_X<0 && image.transform.localPosition.x < endPos.x) {
			image.transform.localPosition = endPos;
			Destroy(this);
		}

	}

	/// <summary>
	/// For start (0,0) and end (10,50), k = 50 / 10² = 0.5, with the vertex at the start point.
	/// </summary>
	float CalculateK(){
		return (endPos.y - startPos.y) / Mathf.Pow ((endPos.x - startPos.x), 2);
	}
}
