/*
 * Slides its object linearly by moveDistance over the given seconds, starting from where it stood
 * at init. It then snaps to the end point and removes only this component.
 */
using UnityEngine;

class MoveHelper : MonoBehaviour
{
    Vector3 beginPos;
    Vector3 moveDistance;
    float life;
    bool isStop = false;
    public bool IsStop
    {
        set { isStop = value; }
    }
    float age = 0f;
    public void init(Vector3 moveDistance, float time)
	{
        beginPos = transform.localPosition;
        this.moveDistance = moveDistance;
        this.life = time;
    }

    void Update()
    {
        // While IsStop is set, neither position nor age advances, so the move resumes where it
        // paused.
        if (isStop)
        {
            return;
        }
        if (age >= life)
        {
            transform.localPosition = beginPos + moveDistance;
            Destroy(this);
        }
        else
        {
            transform.localPosition = beginPos + (moveDistance) * (age / life);
            age += Time.deltaTime;

        }

    }
}
