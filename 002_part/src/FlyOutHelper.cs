/*
 * Moves its object linearly by moveDistance over the given seconds, starting from where it stood
 * at init, while rotating it 360 degrees per second on each axis. At the end it snaps to the end
 * point and removes only this component.
 */
using UnityEngine;

class FlyOutHelper : MonoBehaviour
{
    Vector3 beginPos;
    Vector3 moveDistance;
    float life;

    float age = 0f;

    public void init(Vector3 moveDistance, float time)
    {
        beginPos = transform.localPosition;
        this.moveDistance = moveDistance;
        this.life = time;
    }

    void Update()
    {
        // The check comes before age grows, so a life of 0 finishes on the first frame without
        // dividing by zero.
        if (age >= life)
        {
            transform.localPosition = beginPos + moveDistance;
            Destroy(this);
        }
        else
        {
            transform.localPosition = beginPos + (moveDistance) * (age / life);
            transform.Rotate(Vector3.one * 360 * Time.deltaTime);
            age += Time.deltaTime;
        }

    }
}
