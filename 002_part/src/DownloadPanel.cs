/*
 * Shows a download screen: a progress frame and fill bar, a percent label, a full-screen black
 * background and a looping sequence of five animations loaded from Resources. SetData only changes
 * srcRect and the label, and Update pushes srcRect to the bar every frame, so progress calls work
 * at any time after Start. The animation sequence is driven by delta, which counts only frames in
 * which the current animation is not playing.
 */
using System;
using UnityEngine;


class DownloadPanel : MyPanelBase
{
    /// <summary>
    /// Idle frames each animation stays selected before Update moves to the next one.
    /// </summary>
    const int frameState = 100;

    Goblin proBar;
    /// <summary>
    /// Height stays 79; only the width changes, set by SetData and applied in Update.
    /// </summary>
    Rect srcRect = new Rect(0, 0, 0, 79);
    SpriteText percent;
    int delta = 0;
    int cnt = 0;

    GameObject m_curObj;
    Animation m_curAnim;
    int m_curActId;

    static string[] m_actNameArray = {
                                         "download/xuzhang",
                                         "download/zhaomu",
                                         "download/juexing",
                                         "download/boss",
                                         "download/tongyi"
                                        };

    public void SetData(float percent, string output)
    {
        // Gives a width of 42 + 356·percent: 0 gives about 42, 0.5 gives 220, 1 gives 398; values
        // above 1 are not clamped.
        percent = Mathf.Max(0.00001f, percent);
        srcRect.width = 42.0f + 356.0f * percent;
        if (this.percent != null)
        {
            this.percent.Text = output;
        }
    }

    public override void Start()
    {
        base.Start();

        Goblin frame = Goblin.CreateSimple(transform,
               new Vector3(4.967458f, -74.83725f, -400f), "DownLoad/jindu1",
               null, GBE_Anchor.Anchor_Center);

        proBar = Goblin.CreateSimple(frame.transform,
            Vector3.back, "DownLoad/jindu", null,
            GBE_Anchor.Anchor_Center);

        percent = ComUICtrl.CreatText(proBar.gameObject, new Vector3(-3.311638f, -0.3336945f, -100), "Percent", string.Empty,
                                          Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        proBar.SetCellUVRect(srcRect, 0, true);

        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, new Vector3(0f, 0f, 1f));

        // -1 keeps the early return in PlayAct from skipping the first PlayAct(0).
        m_curActId = -1;
        PlayAct(0);
    }

    private void PlayAct(int actId)
    {
        // Without this guard the same prefab would be destroyed and re-instantiated every frame.
        if (m_curActId == actId)
        {
            return;
        }

        if (m_curObj != null)
        {
            UnityEngine.Object.Destroy(m_curObj);
            m_curObj = null;
        }

        // The modulo keeps any actId inside the five names.
        GameObject anim = UnityEngine.Object.Instantiate(
            Resources.Load(m_actNameArray[actId % m_actNameArray.Length], typeof(GameObject))) as GameObject;
        anim.transform.parent = transform;
        anim.transform.localPosition = new Vector3(0, -25, -50);
        anim.transform.localRotation = Quaternion.identity;
        anim.transform.localScale = Vector3.one;
        m_curAnim = anim.GetComponent<Animation>();
        m_curObj = anim;
        m_curActId = actId;
    }

    protected override void Update()
    {
        base.Update();
        proBar.SetCellUVRect(srcRect, 0, true);

        // delta 0–99 selects act 0, 100–199 act 1, up to 400–499 for act 4.
        PlayAct(delta/frameState);

        // A missing Animation component also counts as idle, so such an act still advances.
        if (m_curAnim == null || !m_curAnim.isPlaying)
        {
            delta++;
        }
        // At 500 the counter wraps to 0, so the sequence restarts at act 0; at delta 0 the reset
        // changes nothing.
        if (delta % 500 == 0)
        {
            delta = 0;
        }
    }


}
