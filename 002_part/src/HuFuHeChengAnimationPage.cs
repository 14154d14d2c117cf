/*
 * Plays the HuFu exchange animation, then shows the card that was obtained. Eight copies of the
 * card's head image start on a ring and slide to the centre one after another while a halo grows.
 * Each copy shrinks away on arrival. A timed Invoke then opens the gain-card page with a white
 * screen flash.
 */
using UnityEngine;
using System.Collections.Generic;


class HuFuHeChengAnimationPage : PageBase
{
    const int IMAGE_NUM = 8;
    CardOrgAttr cardInfo;
    /// <summary>
    /// Ring of start points, ordered counter-clockwise around the centre.
    /// </summary>
    Vector3[] location = new Vector3[]
    {
        new Vector3(45, 20),
        new Vector3(20, 45),
        new Vector3(-20, 45),
        new Vector3(-45, 20),
        new Vector3(-45, -20),
        new Vector3(-20, -45),
        new Vector3(20, -45),
        new Vector3(45, -20),
    };

    Goblin[] images = new Goblin[IMAGE_NUM];
    public void SetData(CardOrgAttr cardInfo)
    {
        this.cardInfo = cardInfo;
    }

    public override void Start()
    {
        base.Start();

        Goblin rayBg = Goblin.CreateSimple(transform, new Vector3(0, 0, -10f), "Treasure/hufu");
        Goblin halo = Goblin.CreateSimple(rayBg.transform, Vector3.forward, "GainCardInfo/guang");

        // Ends up as the arrival time of the last image, so the halo keeps growing until the final
        // copy reaches the centre.
        float haloTime = 0f;
        for (int i = 0; i < IMAGE_NUM; i++)
        {
            images[i] = Goblin.Create(gameObject.transform, "image_" + i, location[i], gbd_TiaoZhan.wujiang_Head);
            images[i].SetCellTexture("CardHead/" + cardInfo.Image);
            images[i].transform.localScale = new Vector3(0.5f, 0.5f);
            haloTime = MoveHelical(images[i].gameObject, i);
        }
        iTween.ScaleTo(halo.gameObject, iTween.Hash("x", 4, "y", 4, "time", haloTime, "EaseType", iTween.EaseType.linear, "delay", 0));
        // With delay 0.3 and time 1 this fires at 3.3 s, about 0.2 s after the last image arrives
        // at 3.1 s (7 × 0.3 + 1).
        Invoke("GainCard", delay * 8 + time - 0.1f);
    }

    float time = 1;
    float delay = .3f;
    float delayDecrease = 0.1f;
    /// <summary>
    /// Image cnt starts moving at cnt × delay, arrives one `time` later, then scales to zero over
    /// 0.1 s. For cnt = 2 it starts at 0.6 s and arrives at 1.6 s. The returned value is the
    /// arrival time.
    /// </summary>
    private float MoveHelical(GameObject obj, int cnt)
    {
        float nextDelay = cnt * delay;
        iTween.MoveTo(obj, iTween.Hash("x", 0, "y", 0, "time", time, "easeType", iTween.EaseType.linear, "delay", nextDelay));

        nextDelay += time;
        iTween.ScaleTo(obj, iTween.Hash("x", 0, "y", 0, "time", 0.1f, "delay", nextDelay));
        return nextDelay;
    }

    /// <summary>
    /// The flash effect is parented to the gain-card page, and that page is destroyed when its
    /// close callback runs.
    /// </summary>
    void GainCard()
    {
        GainCardInfoUI cardInfoUI = CreatePage<GainCardInfoUI>(true);
        GameObject screenEffectObj = new GameObject("WhiteEffectObj");
        ScreenWhiteEffect whiteEffect = screenEffectObj.AddComponent<ScreenWhiteEffect>();
        whiteEffect.SetData(cardInfoUI.gameObject, 1, 640f, 960f,
            cardInfoUI.transform.localPosition + new Vector3(0, 0, -2), true);
        screenEffectObj.transform.parent = cardInfoUI.transform;

        List<int> cardIDList = new List<int>();
        cardIDList.Add(cardInfo.ID);
        cardInfoUI.SetData(GainCardInfoType.OrgCard, cardIDList, () =>
        {
            UnityEngine.GameObject.Destroy(cardInfoUI.gameObject);
        });
    }
}
