/*
 * Moves the object along a parabola once EndPos is set. The path runs from the current local
 * position to endPos.x further along x. Its peak sits at the middle of that span and endPos.y
 * above the start height. x advances at a constant speed so the trip takes about TotalTime
 * seconds. y advances by the curve's slope times the x step. When x passes the target, the object
 * optionally snaps to FixedEnd's height, EndAction is invoked and the component removes itself.
 */
using UnityEngine;

class MoveAloneParabola : MonoBehaviour
{

    Vector3 startPos;
    Vector2 endPos;

    float k;//常数k。k = -(endPos.y*4)/power(endPos.x,2)
    float totalTime = 1;
    float a;//常数a
    float orientation = 1;//1为向左，-1为向右

    public float TotalTime
    {
        set
        {
            totalTime = value;
        }
    }
    public Vector2 EndPos
    {
        set
        {
    	if(value.x<0)
	{
		orientation=-1;
	}
            // The start is captured here, so the object must already be positioned when EndPos is
            // set.
            startPos = transform.localPosition;
            endPos = value;

            k = Calculate_K();
            // a is the vertex x. With k = -4y/x², k(x-a)² equals -y at both ends, so the start and
            // end share a height and the peak is y higher. Example: endPos (200, 50) gives k =
            // -0.005 and a start slope of 1.
            a = startPos.x + endPos.x / 2;
        }
    }
    public float FixedEnd
    {
        set
        {
            endY = value;
            fixedEnd = true;
        }
    }

    public System.Action EndAction
    {
        set
        {
            endAction = value;
        }
    }

    private bool fixedEnd = false;
    private float endY;
    private System.Action endAction;

    int cnt = 0;
    void Update()
    {
	float changeX=endPos.x/totalTime*Time.deltaTime;
        // 2k(x-a) is the slope of k(x-a)², so each frame follows the curve's tangent.
        float changeY = 2 * k * (transform.localPosition.x-a) *changeX;

        transform.localPosition += new Vector3(changeX, changeY);


	// Multiplying by orientation makes one test work both ways: moving left, it is positive once x
	// drops below the target.
	if(((transform.localPosition.x-(startPos.x + endPos.x))*orientation)>0)
	{
            if (fixedEnd)
            {
		// Without FixedEnd the object stays wherever the last step left it.
		transform.localPosition = new Vector3(startPos.x+endPos.x,endY);
            }
            if (endAction != null)
                endAction();
            // Removes only this component; the GameObject stays.
            Destroy(this);
	}

    }

    float Calculate_K()
    {

        // An endPos.x of 0 divides by zero, giving infinity or NaN.
        return -endPos.y * 4 / Mathf.Pow(endPos.x, 2);

    }


}
/// <summary>
/// Enable is read from UserPrefsSetting once, in the constructor. alarm does nothing when disabled
/// or off Android. cancel checks only the platform, and cancelAll cancels the "Tili" and "Junling"
/// actions.
/// </summary>
public class Alarmer : AlarmerBase {

        public Alarmer()
        {
            Enable = UserPrefsSetting.EnableAlarm;
        }

        public override void alarm(string action, int delay)
        {
            if (!Enable)
                return;
            MyDebug.Log("action = " + action+", delay = " + delay);
            if (Application.platform != RuntimePlatform.Android) return; // the alarm is an Android service
            AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.utils.Alarmer");
            jc.CallStatic("alarm", action,delay);
        }

        public override void cancel(string action)
        {
            MyDebug.Log("Enable: "+Enable +", "+ action);
            if (Application.platform != RuntimePlatform.Android) return;
            AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.utils.Alarmer");
            jc.CallStatic("cancel", action);
        }

        public override void cancelAll()
        {
            cancel("Tili");
            cancel("Junling");
        }
    }
