/*
 * Spins the renderer's transform about the negative z axis by a fixed 6 degrees per frame, so the
 * speed depends on frame rate; the angle wraps at 360 to stay bounded.
 */
using UnityEngine;

public class BlinkSpriteWithCircle : MonoBehaviour {

	private float fRotation;
	private Renderer mRenderer;
	private float blinkTime = 0.5f;

	public BlinkSpriteWithCircle() {}

	public void setBlinkTime(float blinkTime) {
		this.blinkTime = blinkTime;
	}

	void Start()
	{
		mRenderer = gameObject.GetComponent<Renderer>();
		MyDebug.Assert( mRenderer != null, "Assert error!");
	}

	void Update()
	{
		// Rotation is skipped entirely when Start found no renderer.
		if(mRenderer != null) {
			fRotation += 6.0f ;
			if(fRotation >= 360.0f) {
				fRotation -= 360.0f;
			}
			mRenderer.transform.localRotation = Quaternion.AngleAxis(fRotation, new Vector3(0.0f,0.0f,-1.0f));
		}
	}
}
