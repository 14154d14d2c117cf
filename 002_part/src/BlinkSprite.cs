/*
 * Blinks the object's renderer on unscaled real time: it is visible while the number of whole
 * blinkTime intervals elapsed is even, so with 0.5 it shows for half a second, then hides for
 * half.
 */
using UnityEngine;

public class BlinkSprite : MonoBehaviour
{
    Renderer mRenderer;
    private float blinkTime = 0.5f;

    public void setBlinkTime(float blinkTime) {
        this.blinkTime = blinkTime;
    }

    void Start()
    {
        mRenderer = gameObject.GetComponent<Renderer>();
        MyDebug.Assert(mRenderer != null);
    }

    void Update()
    {
        if (mRenderer != null)
        {
            mRenderer.enabled = (int)(Time.realtimeSinceStartup / blinkTime) % 2 == 0;
        }
    }
}
