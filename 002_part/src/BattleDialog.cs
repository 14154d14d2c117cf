/*
 * A skill popup with a background, a card icon and a message. The popup slides in horizontally.
 * Init must be called before Start, because Start places the icon and text and the starting offset
 * according to up.
 */
using UnityEngine;

public class BattleDialog : MyPanelBase
{
    private string image;
    private string message;
    private bool up;

    public void Init(string image, string message, bool up)
    {
        this.image = image;
        this.message = message;
        this.up = up;
    }

    public override void Start()
    {
        base.Start();

        Goblin.CreateSimple(transform, new Vector3(0, 0, 0),
            "BattlePage/skill_bg");

        // The icon and the text swap sides with up: when up is true, the icon is at x 35 and the
        // text at -60; otherwise the icon is at -35 and the text at 0.
        Goblin icon = Goblin.CreateSimple(transform, new Vector3(up ? 35 : -35, 12, -1), "Cards/" + image);
        icon.transform.localScale = new UnityEngine.Vector3(0.7f, 0.7f, 1);

        ComUICtrl.CreatText(gameObject, new UnityEngine.Vector3((up ? -60 : 0), 5, -1), "message", message,
                UnityEngine.Color.white, FontSize.MID);

        // The dialog starts off to the side, at (-100, 50) when up is true and at (100, -50)
        // otherwise. Update then slides x toward 0, while y stays where it is.
        transform.localPosition = new UnityEngine.Vector3(up ? -100 : 100, up ? 50 : -50, -20);
    }

    protected override void Update()
    {
        base.Update();

        if (transform.localPosition.x != 0)
        {
            UnityEngine.Vector3 tmp = transform.localPosition;
            // Each frame keeps 80% of the offset. Starting from 100, it falls below 1 after 21
            // frames and snaps to 0. Without the snap, x would only shrink toward zero, and the
            // check would keep running.
            tmp.x *= 0.8f;

            if (UnityEngine.Mathf.Abs(tmp.x) < 1.0f)
            {
                tmp.x = 0;
            }

            transform.localPosition = tmp;
        }
        
    }
}
