using UnityEngine;

/// <summary>
/// Tints the whole screen: a full-screen plate fades from clear to Color over Time seconds. With
/// IsRestore it then fades back over the same time and the object is destroyed (a flash); with
/// IsFixed it stays and takes the touches behind it. Fields are set right after AddComponent,
/// before Start.
/// </summary>
public class FullScreenColor : MonoBehaviour {

    public Color Color = Color.black;
    public float Time = 0.5f;
    public bool IsRestore;
    public bool IsFixed;

    ImageButton plate;
    float age;

    void Start () {
        plate = ComUICtrl.CreatWhiteBg(gameObject, Vector3.zero, 20, 30, 0, IsFixed);
    }

    void Update () {
        age += UnityEngine.Time.deltaTime;
        float rate = Time > 0 ? age / Time : 1;
        if (IsRestore && rate > 1) {
            rate = 2 - rate;
            if (rate <= 0) {
                Destroy(gameObject);
                return;
            }
        }
        rate = Mathf.Clamp01(rate);
        plate.setColor(new Color(Color.r, Color.g, Color.b, Color.a * rate));
    }
}
