/*
 * Two prologue pages that type a localized message onto a black background from Update, one
 * character per tick, and then move on to the main menu. Prologue1Page runs a four-step sequence.
 * First it types the first text, moving one card and fading in another at set character counts.
 * Then it waits, clears the cards and types the second text. Finally it waits and either opens a
 * name-change page or goes to the main menu. Prologue2Page types an empty message every fifth
 * frame, so it finishes on its first working tick. Each page keeps its progress in step, frameCnt
 * and messageCnt.
 */
using System;

using UnityEngine;

/// <summary>
/// 序章1
/// </summary>
public class Prologue1Page : PageBase
{
    SpriteText txtMessage;
    Goblin dongzhuo;
    Goblin lvbu;
    string curMessage;
    /// <summary>
    /// step selects the phase in Update: steps 0 and 2 type text, and steps 1 and 3 wait for
    /// frameCnt to pass 60.
    /// </summary>
    int step;
    /// <summary>
    /// frameCnt counts Update calls, and messageCnt is the number of characters of curMessage
    /// currently shown.
    /// </summary>
    int frameCnt;
    int messageCnt;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }
    public override string BG_Name
    {
        get
        {
            return "blackwhite/black";
        }
    }

    public override void Start()
    {
        base.Start();
        Goblin.CreateSimple(transform, new Vector3(0f, 40f, -5f), "MainAnimation/jiaozhan", null, GBE_Anchor.MiddleCenter);
        dongzhuo = Goblin.CreateSimple(transform, new Vector3(-120f, 20f, -6f), "Cards/dongzhuo", null, GBE_Anchor.MiddleCenter);

        txtMessage = ComUICtrl.CreatText(gameObject, new Vector3(-50, -45, -5f), "text", string.Empty, Color.white, FontSize.MID);

        ///丞相有令：命十八镇诸侯各起兵三万，一月内屯驻洛都。某乃镇国上将军吕奉先，奉王允司徒之命，为统领军马大元帅，先斩了不遵号令之泼皮。董贼听知此信，未知虚实，不敢轻动。某可趁此机会，集十八镇诸侯之兵，共讨董贼。诸侯听命，孰敢不从？《三国志》

        txtMessage.Text = edStr.Inst.GetStr("Prologue_Text_1");
        // curMessage holds the full text used for typing, and the label is cleared next so that
        // typing starts from nothing.
        curMessage = edStr.Inst.GetStr("Prologue_Text_1");

        txtMessage.Text = string.Empty;
    }

    protected override void Update()
    {
        int frameInterval = 2;
        frameCnt++;
        // With frameInterval 2, work runs on frames 2, 4, 6 and so on, so one character appears
        // every two frames.
        if (frameCnt % frameInterval != 0)
        {
            return;
        }
        if (step == 0)
        {
            // A bracketed tag is skipped whole: messageCnt moves to its closing ']' and the
            // increment below steps past it, so a tag is never shown half typed.
            if (curMessage[messageCnt] == '[')
            {
                while (curMessage[messageCnt] != ']')
                {
                    ++messageCnt;
                }
            }
            // These checks need messageCnt to equal 15 or 46 exactly; if a skipped tag jumps over
            // either count, that effect never fires.
            if (messageCnt == 15)
            {

                iTween.MoveTo(dongzhuo.gameObject, new Vector3(25, 20f, -6f), 4f);
            }
            if (messageCnt == 46)
            {
                lvbu = Goblin.CreateSimple(transform, new Vector3(-25, 40f, -6f), "Cards/lvbu", null, GBE_Anchor.MiddleCenter);
                lvbu.SetFadeInTime(3f);
            }
            ++messageCnt;
            txtMessage.Text = curMessage.Substring(0, messageCnt);
            // Once the whole first text is shown, the counters reset and the second text is loaded
            // for step 2.
            if (messageCnt >= curMessage.Length)
            {
                ++step;
                frameCnt = 0;
                messageCnt = 0;
                curMessage = edStr.Inst.GetStr("Prologue_Text_2");
            }
        }
        else if (step == 1)
        {
            // frameCnt was reset to 0 at the end of step 0, so this waits about 60 frames before
            // clearing the text and the cards.
            if (frameCnt > 60)
            {
                ++step;
                txtMessage.Text = string.Empty;
                // lvbu exists only if typing reached character 46, so it is checked for null;
                // dongzhuo is always created in Start.
                if (lvbu != null)
                {
                    UnityEngine.Object.Destroy(lvbu.gameObject);
                }
                UnityEngine.Object.Destroy(dongzhuo.gameObject);
            }
        }
        else if (step == 2)
        {
            if (curMessage[messageCnt] == '[')
            {
                while (curMessage[messageCnt] != ']')
                {
                    ++messageCnt;
                }
            }
            ++messageCnt;
            txtMessage.Text = curMessage.Substring(0, messageCnt);
            if (messageCnt >= curMessage.Length)
            {
                // messageCnt is left as it is, because the final step only waits and types
                // nothing.
                ++step;
                frameCnt = 0;
            }
        }
        else
        {
            if (frameCnt > 60)
            {
                // If the user's items hold key 14, a name-change page opens with gotoMainMenu as
                // its EndAction; otherwise the main menu opens directly.
                if (GameDataMng.UserInfo.userItem.ContainsKey(14))
                {
                    ChangeNamePage pUI = CreatePage<ChangeNamePage>(false);
                    pUI.IsSingle = true;
                    pUI.EndAction = gotoMainMenu;
                }
                else
                {
                    gotoMainMenu();
                }
            }
        }
    }

    void gotoMainMenu()
    {
        // A temporary input block of 2f is set up before switching to the main menu.
        MainMenuMeths.Inst.CreateTempDisableInputBtn(2f);
        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }
}
/// <summary>
/// 序章2
/// </summary>
public class Prologue2Page : PageBase
{
    SpriteText txtMessage;
    string curMessage;
    int step;
    int frameCnt;
    int messageCnt;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }
    public override string BG_Name
    {
        get
        {
            return "blackwhite/black";
        }
    }

    public override void Start()
    {
        base.Start();
        Goblin.CreateSimple(transform, new Vector3(0f, 40f, -5f), "MainAnimation/lianbing", null, GBE_Anchor.MiddleCenter);

        txtMessage = ComUICtrl.CreatText(gameObject, new Vector3(-50, -40, -5f), "text", string.Empty, Color.white, FontSize.MID);

        txtMessage.Text = string.Empty;

        // curMessage stays empty, so the first step types nothing and goes on to the main menu.
        curMessage = string.Empty;

        txtMessage.Text = string.Empty;
    }

    protected override void Update()
    {
        frameCnt++;
        // Works only on every fifth frame.
        if (frameCnt % 5 != 0)
        {
            return;
        }
        if (step == 0)
        {
            // The bounds check lets an empty message through: messageCnt becomes 1, the Substring
            // length is clamped to 0, and since 1 >= 0 the page moves on at once.
            if (messageCnt < curMessage.Length && curMessage[messageCnt] == '[')
            {
                while (curMessage[messageCnt] != ']')
                {
                    ++messageCnt;
                }
            }
            ++messageCnt;
            txtMessage.Text = curMessage.Substring(0, Math.Min(messageCnt, curMessage.Length));
            if (messageCnt >= curMessage.Length)
            {
                // step becomes 1, which no branch handles, so the switch to the main menu runs
                // only once.
                ++step;
                MainMenuMeths.Inst.CreateTempDisableInputBtn(2f);
                MainMenuMeths.Inst.SetBtnMainZhuYe();
            }
        }
    }
}
