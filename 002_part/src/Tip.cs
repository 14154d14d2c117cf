/*
 * Shows a message box that fades in, scales up and rises 20 units into place, then collapses
 * vertically after a 2.3 s delay. It destroys itself after invokeTime seconds, 2.5 by default.
 * SetData must run before Start, because the text is built from the stored message.
 */
using UnityEngine;

public class Tip : MyPanelBase
{
    private string info;
    private float invokeTime;
    private Goblin bg;
    private SpriteText text;

    public override void Start()
    {
        base.Start();

        CreateTipObj();

        float invokeMoveTime = 0;


        iTween.ColorTo(bg.gameObject, iTween.Hash("a", 1, "time", 0.3f + invokeMoveTime, "easeType", iTween.EaseType.easeInSine));
        iTween.ColorTo(text.gameObject, iTween.Hash("a", 1, "time", 0.3f + invokeMoveTime, "easeType", iTween.EaseType.easeInSine));

        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "z", 1f, "time", 0.2f + invokeMoveTime, "easeType", iTween.EaseType.easeOutBack));
        iTween.MoveFrom(gameObject, iTween.Hash("y", transform.position.y - 20, "time", 0.3f + invokeMoveTime, "easeType", iTween.EaseType.linear, "delay", 0f));

        // With the default invokeTime of 2.5 s, DestroyTip removes the object 0.2 s into this 0.4
        // s collapse, which starts at 2.3 s.
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 0f, "time", 0.4f + invokeMoveTime, "easeType", iTween.EaseType.easeOutBack, "delay", 2.3f));

        Invoke("DestroyTip", invokeTime);
    }

    public void SetData(string info, float invokeTime = 2.5f)
    {
        this.info = info;
        this.invokeTime = invokeTime;
    }

    void DestroyTip()
    {
        Destroy(gameObject);
    }
    void CreateTipObj()
    {
        text = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -1), "BiaoTi", info, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);

        // The box spans x −320 to 320 and is centred vertically on the text. Its height is the
        // text boundary height converted by ScreenPos2LocalPos.
        bg = Goblin.CreateSimple(text.transform, gbd_CommonBg.tipKuang, new Rect(-320, -text.boundary.y * UIManager.ScreenPos2LocalPos / 2, 640, text.boundary.y * UIManager.ScreenPos2LocalPos), "CommonBg/tipKuang");

        bg.transform.localPosition += new Vector3(0, 0, 0.1f);
        bg.transform.localScale = new Vector3(1, 1.25f, 1);
    }
}
