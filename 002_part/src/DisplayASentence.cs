/*
 * Shows one line of text inside a banner that opens, holds, closes and then destroys itself. Awake
 * builds the text and the three sprites. SetData must run before Start, because Start reads
 * delayTime to schedule the tweens. Each frame, Update sizes the middle sprite and the text
 * clipping to the gap between the left and right caps, so the text is revealed and hidden as the
 * caps move.
 */
using UnityEngine;

internal class DisplayASentence : MonoBehaviour
{

    Goblin left;
    Goblin middle;
    Goblin right;
    SpriteText showText;
    float delayTime = 3;
    float oneWayTime = 4;
    float speenText = 15;

    public void SetData(float delayTime, string content)
    {
        this.delayTime = delayTime;
        showText.Text = content;
    }

    void Awake()
    {
        showText = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -7), "Content", string.Empty, Color.white, FontSize.BIG);
        left = Goblin.CreateSimple(transform, new Vector3(-3, 0, -10), "LiaoTian/left",anchor:GBE_Anchor.MiddleCenter);
        middle = Goblin.CreateSimple(transform, new Vector3(0, 0, -5), "LiaoTian/middle",anchor:GBE_Anchor.MiddleCenter);
        right = Goblin.CreateSimple(transform, new Vector3(3, 0, -10), "LiaoTian/right",anchor:GBE_Anchor.MiddleCenter);
    }

    void Start()
    {  
        // With delayTime 0.3, the caps start sliding out to ±53 at 0.6 s and arrive at 1.1 s. They
        // start back toward ±3 at 6.6 s (0.3 + 2.3 + 4) and arrive at 7.1 s. DestroySelf then runs
        // at 8.3 s (0.3 + 4 + 4).
        iTween.MoveTo(left.gameObject, iTween.Hash("x", -53, "easeType", iTween.EaseType.linear, "time", 0.5f, "delay", delayTime + 0.3f));
        iTween.MoveTo(right.gameObject, iTween.Hash("x", 53, "easeType", iTween.EaseType.linear, "time", 0.5f, "delay", delayTime + 0.3f));
        iTween.MoveTo(right.gameObject, iTween.Hash("x", 3, "easeType", iTween.EaseType.linear, "time", 0.5f, "delay", delayTime + 2.3f + oneWayTime));
        iTween.MoveTo(left.gameObject, iTween.Hash("x", -3, "easeType", iTween.EaseType.linear, "time", 0.5f, "delay", delayTime + 2.3f + oneWayTime));
        Invoke("DestroySelf", delayTime + 4 + oneWayTime);
    }

    void Update()
    {
        float minusNum = 0f;
        
        // The middle sprite starts at the left cap and is as wide as the gap between the caps,
        // both divided by GameConfig.SpriteTextLocalScal. With minusNum at 0 there is no inset.
        middle.SetCellSizeRect(new Rect((left.transform.localPosition.x + minusNum) / GameConfig.SpriteTextLocalScal, -60.5f, (right.transform.localPosition.x - left.transform.localPosition.x - minusNum * 2) / GameConfig.SpriteTextLocalScal, 121));
        // The clip spans from the left cap to the right cap and from y 100 to -100, so text
        // outside the gap is hidden.
        showText.ClippingRect = new Rect3D(new Vector3(left.transform.localPosition.x + minusNum, 100), new Vector3(right.transform.localPosition.x - minusNum, 100), new Vector3(left.transform.localPosition.x + minusNum, -100));

    }

    void DestroySelf()
    {
        Destroy(gameObject);
    }
}
