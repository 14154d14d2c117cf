using UnityEngine;

/// <summary>
/// Bobs a guide arrow along its local y axis around the place it was put, so it keeps pointing
/// at its target while moving (the parent's rotation sets the direction).
/// </summary>
public class ArrowAutoMove : MonoBehaviour {

    float range = 3f;
    float speed = 6f;
    float age;
    Vector3 orgPos;

    void Start () {
        orgPos = transform.localPosition;
    }

    void Update () {
        age += Time.deltaTime;
        transform.localPosition = orgPos + new Vector3(0, range * Mathf.Sin(age * speed), 0);
    }
}
