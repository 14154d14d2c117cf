/*
 * Builds and drives the main-page panel. Start lays out two info boxes (card count and power) and
 * the feature buttons, which call into MainMenuMeths.Inst. It also adds a horizontally scrolling
 * row of icon buttons over a second background list and a pair of arrow hints. Buttons whose
 * feature level is not yet reached are grayed and rebound to a tip. New-player guide steps are
 * then queued, some only once the user's level plus one reaches the feature's opening level. Each
 * Update refreshes the novice-gift countdown, keeps the background list aligned with the icon
 * list's scroll, and rewrites the power text when user info reports a change.
 */
using UnityEngine;
using System.Collections.Generic;
using scg = global::System.Collections.Generic;

using System;
using LitJson;

public class MainPageMeths : MyPanelBase
{
    string BtnPath = "MainPageInfo/";
    ImageButton TiaoZhanBtn, ChuangGuanBtn, XunLianBtn, TaoFaBtn, JingJiChangBtn, BazaarBtn, HaoYouBtn;
    StateButton NoviceTask;
    ImageButton BianDuiBtn;
    UIScrollList middleBtnList, btnBackList;
    /// <summary>
    /// Each name gets BtnPath + "ico_" prepended to form a sprite path, and index i pairs with
    /// iconCallback[i], so both arrays must keep the same length and order.
    /// </summary>
    string[] iconPaths = { "junshi", "baoguo", "wujiang","huodong", "haoyou", "tujian", "chongzhi", "xitong" };
    /// <summary>
    /// These initializers read MainMenuMeths.Inst when the panel object is constructed, so that
    /// singleton has to exist before this panel is created.
    /// </summary>
    System.Action[] iconCallback ={ MainMenuMeths.Inst.SetJunShiZhuYan, MainMenuMeths.Inst.SetBtnBaoGuo, MainMenuMeths.Inst.SetBtnCardChuShou, MainMenuMeths.Inst.CreatHuoDongPage, 
                                      MainMenuMeths.Inst.SetBtnHaoYouPage, MainMenuMeths.Inst.SetBtnPhoto, MainMenuMeths.Inst.SetChongZhi, MainMenuMeths.Inst.SetSettingPage};
    /// <summary>
    /// Start x for GetTLBtnX, which advances it by 20.5 on every call.
    /// </summary>
    float x_Start = -76.5f;
    StateButton btnJingJiuBuff;
    SpriteText txtJingJiuBuffTimer;
    SpriteText noviceGiftTimer;
    ImageButton noviceGiftBtn;
    ImageButton junShiZhuYanBtn, jinJiChangBtn, zhanLiBtn;
    UIButton zhenRonBtn;
    SpriteText zhanLiText;
    /// <summary>
    /// Passed by reference to UserInfo.CheckValueChanged each frame so the check can compare and
    /// update it, letting the power text be rewritten only on a change.
    /// </summary>
    int userinfo_change;
    private void CreateDebugButton()
    {
        ComUICtrl.CreateImageButton(this.gameObject, new Vector3(0, -60, -22), "CommonBtnUI/bigbotton",
                                    delegate { return; }
                                    , "debug");
    }
    /// <summary>
    /// The state button opens the JingJiuXiaoGuoPage at the root, starts in state 0, and carries a
    /// child text meant for a timer.
    /// </summary>
    private void CreateJingJiuButton(float x, float y)
    {
        btnJingJiuBuff = ComUICtrl.CreateStateButton(this.gameObject, new Vector3(x, y, -22), "MainPageInfo/ico", delegate {
            PagesRoot.CreatePageAtRoot<JingJiuXiaoGuoPage>();
        }, string.Empty);
        btnJingJiuBuff.SetButtonState(0);
        txtJingJiuBuffTimer = ComUICtrl.CreatText(btnJingJiuBuff.gameObject, new Vector3(0, -6.589775f, -0.1f));
        txtJingJiuBuffTimer.SetFont("comm");
    }
    private void updateJingJiuBuff()
    {
    }
    /// <summary>
    /// While the novice cooldown is above zero, this shows a solid yellow countdown. Once it
    /// reaches zero, it adds a FadeInAndOut (speed 3) and switches to the claim text. Whether the
    /// fader exists acts as the record of which mode was last set.
    /// </summary>
    void UpdateNoviceTime()
    {
        if(noviceGiftTimer != null)
        {
            FadeInAndOut fadeInOut = noviceGiftTimer.GetComponent <FadeInAndOut>();
            if (GameDataMng.UserInfo.NoviceLessTimes > 0)
            {
                if(fadeInOut != null)
                {
                    // Removing the fader leaves the material alpha wherever the fade stopped, so
                    // alpha is forced back to 1 to show the countdown fully opaque.
                    DestroyObject(fadeInOut);
                    MeshRenderer sp = noviceGiftTimer.GetComponent<MeshRenderer>();
                    if(sp != null)
                    {
                        Material material = sp.material;
                        if(material != null)
                        {
                            Color col = material.color;
                            col.a = 1;
                            material.color = col;
                        }
                    }
                }
                noviceGiftTimer.Text = edStr.Inst.GetStr("COMMON_YELLOW") + ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.NoviceLessTimes); ;
            }
            else
            {
                // Checking for an existing fader makes the switch happen once instead of adding a
                // new component every frame.
                if(fadeInOut == null)
                {
                    noviceGiftTimer.gameObject.AddComponent<FadeInAndOut>().speed = 3;

                    noviceGiftTimer.Text = edStr.Inst.GetStr("DIAN_JI_LING_JIANG"); ;
                }
            }
        }

    }
    /// <summary>
    /// Copies the icon list's scroll position onto the background list so the backing tiles slide
    /// together with the icons.
    /// </summary>
    void CulBackListScro()
    {
        float scro = middleBtnList.ScrollPosition;
        int size = iconPaths.Length;
        float x_end = 17.5f * size + middleBtnList.itemSpacing * (size + 1);
        btnBackList.ScrollListTo(scro);
    }
    ImageButton leftArrow, rightArrow;
    /// <summary>
    /// Treats ScrollPosition 0 as the left end and 1 as the right end. An arrow's looping tween is
    /// removed at its own end and started again once the list scrolls away, and the presence of an
    /// iTween component on each arrow serves as the flag.
    /// </summary>
    void ArrowsMove()
    {
        iTween left = leftArrow.GetComponent<iTween>();
        iTween right = rightArrow.GetComponent<iTween>();
        if(middleBtnList.ScrollPosition <= 0)
        {
            if(left != null)
            {
                DestroyObject(left);
            }
            
        }
        else
        {
            if(left == null)
            {
                // MoveFrom with loop repeatedly slides the arrow from x -59.87 back to its placed
                // x of -63.9; the right arrow mirrors this.
                iTween.MoveFrom(leftArrow.gameObject, iTween.Hash("x", -59.87438f, "loopType", iTween.LoopType.loop, "time", 1));
            }
        }
        if(middleBtnList.ScrollPosition >= 1)
        {
            if(right != null)
            {
                DestroyObject(right);
            }
        }
        else
        {
            if(right == null)
            {
                iTween.MoveFrom(rightArrow.gameObject, iTween.Hash("x", 59.87438f, "loopType", iTween.LoopType.loop, "time", 1));
            }
        }
    }
    /// <summary>
    /// The info boxes and buttons are created before the guide checks because those checks receive
    /// button references. noviceGiftBtn can still be null here when a guide is running.
    /// </summary>
    public override void Start()
    {
        base.Start();

        WuJiangAndZhanLi();

        CreatButtonInfo();

        Goblin concent = Goblin.CreateSimple(transform, new Vector3(0, -26.58504f, 10), "FightResultInfo/star");
        concent.gameObject.AddComponent<FadeInAndOut>().speed = 1;

        Goblin concent1 = Goblin.CreateSimple(transform, new Vector3(0, 35.772f, 10), "FightResultInfo/star");
        concent1.gameObject.AddComponent<FadeInAndOut>().speed = 1;

        // The welcome guide's completion callback chains into the recruit guide, which points at
        // zhuYeBtnArr[5].
        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ZhuYe_HuanYing, null, delegate()
        {
            NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ZhuYe_ZhaoMu, MainMenuMeths.Inst.zhuYeBtnArr[5]);
        });

        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.BianduiZhanli, null, MainMenuMeths.Inst.SetBtnMainZhuYe);
        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ZhuYe_RenWu, ChuangGuanBtn);


        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.Zhanli, null, MainMenuMeths.Inst.SetBtnMainZhuYe);
        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.XinShouLiBao, noviceGiftBtn);
        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ZhuYe_QiangHua, XunLianBtn);
        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.JunShiZuiYan, junShiZhuYanBtn);

        // Uses the same Level + 1 rule as the lock checks in CreatButtonInfo, so a guide only
        // targets an unlocked button. For example, Level 9 with OpenFighting 10 gives 10 >= 10, so
        // the guide runs and TaoFaBtn has no lock.
        if (GameDataMng.UserInfo.Level + 1 >= GameDataMng.GameInfo.OpenFighting)
            NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ZhuYe_TaoFa_JieShao, null, delegate()
            {
                NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ZhuYe_TaoFa_AnNiu, TaoFaBtn);
            });

        if (GameDataMng.UserInfo.Level + 1 >= GameDataMng.GameInfo.ArenaLevel)
            NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ZhuYe_JingJiChang, JingJiChangBtn);

        if (GameDataMng.UserInfo.Level + 1 >= GameDataMng.GameInfo.OpenChibizhizhan)
            NewGuidePage.checkGuide(null, NewGuidePage.GuideType.ZhuYe_ChiBi, TiaoZhanBtn);
    }

    /// <summary>
    /// The left box shows cards.Count + "/" + MaxCardNum (for example "12/50") and is not kept. The
    /// right box's value text is stored in zhanLiText so Update can refresh the power.
    /// </summary>
    private void WuJiangAndZhanLi()
    {
        bool createZhanli = false;
        CreateOneInfo(new Vector3(-47.4f, 69.373f, -1f), edStr.Inst.GetStr("MSG_GIFT_GETCARD_02"), GameDataMng.UserInfo.cards.Count + "/" + GameDataMng.UserInfo.MaxCardNum, createZhanli);
        createZhanli = true;
        zhanLiText = CreateOneInfo(new Vector3(47.4f, 69.373f, -1f), edStr.Inst.GetStr("ZHAN_LI"), cMainPlayerInfo.Inst.zhanLi.ToString(), createZhanli);
    }

    /// <summary>
    /// Places a frame sprite with a yellow left-anchored title and a white right-anchored value
    /// scaled 1.23. It returns the value text so the caller can change it later.
    /// </summary>
    private SpriteText CreateOneInfo(Vector3 pos, string text1, string text2, bool isCreateZhanliBtn)
    {
        Goblin info = Goblin.CreateSimple(transform, pos, BtnPath + "kuang");
        SpriteText title = ComUICtrl.CreatText(info.gameObject, new Vector3(-16.03761f, 0, -1), "Info", text1, new Color(1, 0.8666667f, 0.254902f), FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        SpriteText WuJiangNum = ComUICtrl.CreatText(info.gameObject, new Vector3(16.6f, 0, -1), "Info", text2, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right);
        WuJiangNum.transform.localScale = new Vector3(1.23f, 1.23f, 1);
        return WuJiangNum;
    }

    /// <summary>
    /// The lock checks come last because CreateLock replaces each button's ButtonCallBack,
    /// overriding the menu callback assigned when the button was created.
    /// </summary>
    private void CreatButtonInfo()
    {
        CreatePanel<MsgMain>(transform, new Vector3(-6.354928f, 9.532388f, -40));
        CreateNoviceBtn();
        TiaoZhanBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(0f, -25.94212f, -2f), BtnPath + "tiaozhan", MainMenuMeths.Inst.SetBtnTiaozhan);
        float y_start = -14.64949f;
        float y_end = -37.91438f;
        float x1 = -42.4f;
        float x2 = 42.4f;

        ChuangGuanBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(x1, y_start, -2), BtnPath + "ChuangGuan", MainMenuMeths.Inst.SetBtnMainNeiZheng);
        TaoFaBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(x2, y_start, -2), BtnPath + "taofa", MainMenuMeths.Inst.CreateGeRenZhanPage);

        // Scale factors relative to a 640x960 reference. At 1280x1920 both are 2, so the invisible
        // zhenRonBtn, which reuses zhuYeBtnArr[1]'s callback, gets twice its 130x50 width and
        // height.
        float scaleW = WebCtrl.site.Width / (float)MagicNumber.INT_640;
        float scaleH = WebCtrl.site.Height / (float)MagicNumber.INT_960;

        zhenRonBtn = ComUICtrl.CreateBGButton(gameObject, new Rect(-65, 60, 130, 50), MainMenuMeths.Inst.zhuYeBtnArr[1].ButtonCallBack);

        Rect rec = new Rect(-65 * scaleW, 60 * scaleH, 130 * scaleW, 50 * scaleH);
        zhenRonBtn.width *= scaleW;
        zhenRonBtn.height *= scaleH;


        XunLianBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(x1, y_end, -2), BtnPath + "xunlian", MainMenuMeths.Inst.SetBtnMainQiangHua, " ");
        JingJiChangBtn = ComUICtrl.CreateImageButton(this.gameObject, new Vector3(x2, y_end, -2), BtnPath + "jingjichang", MainMenuMeths.Inst.SetBtnChallengeBattle);

        CreateSmallBtnList();
        CreateSmallBtnBack();
        float list_y = -60.5f;
        // The arrows have no callback and only serve as hints. The left one is rotated 180 degrees
        // so it points the opposite way.
        leftArrow = ComUICtrl.CreateImageButton(gameObject, new Vector3(-63.9f, list_y, -5), "CommonBtnUI/jiantou_small", null);
        leftArrow.transform.Rotate(0, 0, 180);
        rightArrow = ComUICtrl.CreateImageButton(gameObject, new Vector3(63.9f, list_y, -5), "CommonBtnUI/jiantou_small", null);

        // The same Level + 1 threshold gates each button. The message templates are filled with
        // the required level through string.Format.
        if (GameDataMng.UserInfo.Level + 1 < GameDataMng.GameInfo.OpenChibizhizhan)
        {
            string str = string.Format(edStr.Inst.GetStr("MainMenu_ZhanYiWeiJieSuo"), GameDataMng.GameInfo.OpenChibizhizhan);
            CreateLock(TiaoZhanBtn, str);
        }

        if (GameDataMng.UserInfo.Level + 1 < GameDataMng.GameInfo.ArenaLevel)
        {
            string str = string.Format(edStr.Inst.GetStr("MainMenu_JingJiChangWeiJieSuo"), GameDataMng.GameInfo.ArenaLevel);
            CreateLock(JingJiChangBtn, str);
        }

        if (GameDataMng.UserInfo.Level + 1 < GameDataMng.GameInfo.OpenXunLianLevel)
        {
            string str = string.Format(edStr.Inst.GetStr("QIANGHUA_WEIJIESUO"), GameDataMng.GameInfo.OpenXunLianLevel);
            CreateLock(XunLianBtn, str, true);
        }

        if (GameDataMng.UserInfo.Level + 1 < GameDataMng.GameInfo.OpenFighting)
        {
            string str = string.Format(edStr.Inst.GetStr("TAO_FA_XIA_YI_GUAN_TIP"), GameDataMng.GameInfo.OpenFighting);
            CreateLock(TaoFaBtn, str, true);
        }

    }

    /// <summary>
    /// Creates one list container per icon and keeps the first button in junShiZhuYanBtn for the
    /// guide. Snap is enabled after the list is reset to position 0.
    /// </summary>
    private void CreateSmallBtnList()
    {
        float y_start = -50.416f;
        float y_end = -66.6667f;
        middleBtnList = ComUICtrl.CreatScrolList(gameObject, new Vector3(0, (y_start + y_end) / 2, -1), "MiddleBtnList",
                                                 new Vector2(120, y_start - y_end), false,
                                                 UIScrollList.ORIENTATION.HORIZONTAL, 3f);
        for (int i = 0; i < iconPaths.Length; i++)
        {
            UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            if (i == 0)
            {
                junShiZhuYanBtn = ComUICtrl.CreateImageButton(item.gameObject, Vector3.zero, BtnPath + "ico_" + iconPaths[i], iconCallback[i]);
            }
            else
            {
                ComUICtrl.CreateImageButton(item.gameObject, Vector3.zero, BtnPath + "ico_" + iconPaths[i], iconCallback[i]);
            }

            middleBtnList.AddItem(item);
        }
        middleBtnList.ScrollListTo(0);
        middleBtnList.snap = true;
    }
    /// <summary>
    /// Adds one more tile than there are icons (9 for 8) under the icon row. touchScroll is off, so
    /// this list moves only through CulBackListScro.
    /// </summary>
    private void CreateSmallBtnBack()
    {
        float y_start = -53.958f;
        float y_end = -67.083f;
        btnBackList = ComUICtrl.CreatScrolList(gameObject, new Vector3(0, (y_start + y_end) / 2, 0), "BtnBackList",
                                                 new Vector2(140, y_start - y_end), false,
                                                 UIScrollList.ORIENTATION.HORIZONTAL, 3.85f);
        for (int i = 0; i < iconPaths.Length + 1; i++)
        {
            UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            Goblin back = Goblin.CreateSimple(item.transform, Vector3.zero, BtnPath + "tuodong_bg");

            btnBackList.AddItem(item);
        }
        btnBackList.ScrollListTo(0);
        btnBackList.touchScroll = false;
    }

    /// <summary>
    /// True once the user's Guide dictionary contains key 302.
    /// </summary>
    public static bool IsTiaoZhanOpen()
    {
        return GameDataMng.UserInfo.Guide.ContainsKey(302);
    }

    /// <summary>
    /// Grays the button and swaps its callback for a 2.5-second tip showing str, so the original
    /// action is gone for the rest of the panel's life. A lock icon is placed just in front of the
    /// button, scaled to about 0.73 when needZoom is set.
    /// </summary>
    private void CreateLock(ImageButton btn, string str, bool needZoom = false)
    {
        btn.SetGray();
        btn.ButtonCallBack = delegate ()
        {
            CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(str, 2.5f);
        };
        Goblin goblin = Goblin.CreateSimple(btn.transform, new Vector3(0, 0, -1), "CommonBtnUI/lock_icon");
        if(needZoom)
        {
            goblin.transform.localScale = new Vector3(0.7328027f, 0.7328027f, 1f);
        }
    }

    /// <summary>
    /// Places the note sprite 9 units below the button center, behind it on z, and moves any button
    /// text 1 unit below that sprite.
    /// </summary>
    private void CreateNote(ImageButton btn)
    {
        Goblin randomNote = Goblin.Create(btn.transform, "NoteBianXian", new Vector3(0, -9, 1), gbd_comm.BtnNote);
        if (btn.spriteText != null)
        {
            btn.spriteText.transform.localPosition = randomNote.transform.localPosition + new Vector3(0, -1, 0);
        }
    }

    /// <summary>
    /// Color rules for the notes. Cards turn red only when the count equals MaxCardNum and are
    /// green otherwise. Territory is red at zero. Arena rank 0 shows red no-rank text, ranks 1 to
    /// 100 are yellow (rank 57, for example), and 101 and above are green. Friends are red at 0,
    /// yellow at the maximum, and green otherwise.
    /// </summary>
    private void CreateButtonNotes()
    {
        CreateNote(XunLianBtn);
        CreateNote(TaoFaBtn);
        CreateNote(JingJiChangBtn);
        CreateNote(HaoYouBtn);

        XunLianBtn.setText(edStr.Inst.GetStr("JIANG")
        + (GameDataMng.UserInfo.ownCards.Count == GameDataMng.UserInfo.MaxCardNum ?
            edStr.Inst.GetStr("COMMON_RED") : edStr.Inst.GetStr("COMMON_GREEN"))
        + GameDataMng.UserInfo.ownCards.Count + edStr.Inst.GetStr("COMMON_WHITE") + "/" + GameDataMng.UserInfo.MaxCardNum);

        TaoFaBtn.setText(edStr.Inst.GetStr("LING")
        + (UserInfoUtils.GetAreaNum() == 0 ?
            edStr.Inst.GetStr("COMMON_RED") : edStr.Inst.GetStr("COMMON_GREEN"))
        + UserInfoUtils.GetAreaNum() + edStr.Inst.GetStr("COMMON_WHITE") + "/" + GameDataMng.GameInfo.AreaInfo.Count);

        if (GameDataMng.UserInfo.ArenaRank == 0)
        {
            JingJiChangBtn.setText(edStr.Inst.GetStr("COMMON_RED") + edStr.Inst.GetStr("WU_PAI_MING"));
        }
        else if (GameDataMng.UserInfo.ArenaRank < 101)
        {
            JingJiChangBtn.setText(string.Format(edStr.Inst.GetStr("DI_JI_MING"), edStr.Inst.GetStr("COMMON_YELLOW"), GameDataMng.UserInfo.ArenaRank, edStr.Inst.GetStr("COMMON_WHITE")));
        }
        else
        {
            JingJiChangBtn.setText(string.Format(edStr.Inst.GetStr("DI_JI_MING"), edStr.Inst.GetStr("COMMON_GREEN"), GameDataMng.UserInfo.ArenaRank, edStr.Inst.GetStr("COMMON_WHITE")));
        }
        int max = UserInfoUtils.getMaxFriendNum();
        string str = edStr.Inst.GetStr("YOU");
        if (GameDataMng.UserInfo.FriendNum == 0)
        {
            str += edStr.Inst.GetStr("COMMON_RED");
        }
        else if (GameDataMng.UserInfo.FriendNum == max)
        {
            str += edStr.Inst.GetStr("COMMON_YELLOW");
        }
        else
        {
            str += edStr.Inst.GetStr("COMMON_GREEN");
        }
        str += GameDataMng.UserInfo.FriendNum + edStr.Inst.GetStr("COMMON_WHITE") + "/" + max;
        HaoYouBtn.setText(str);
    }

    /// <summary>
    /// A marquee: the text starts at x 80, moves left linearly at speed 15 until x equals -(its
    /// width) - 70, then loops from the start.
    /// </summary>
    private void CreateScrollTip(string str)
    {
        Goblin msg = Goblin.Create(this.transform, "ScrollTip", new Vector3(0, -17.917f, -10), gbd_MainPageInfo.theMsg);
        SpriteText tip = ComUICtrl.CreatText(msg.gameObject, new Vector3(80, 0, -1), "Tip", str, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 1000);
        iTween.MoveTo(tip.gameObject, iTween.Hash("x", -tip.boundary.x - 70, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop, "speed", 15));

    }

    /// <summary>
    /// Post-increment through the field: the first call returns -56, the second -35.5, and so on.
    /// </summary>
    private float GetTLBtnX()
    {
        return x_Start += 20.5f;
    }

    protected override void Update()
    {
        base.Update();
        updateJingJiuBuff();
        UpdateNoviceTime();
        if (middleBtnList != null)
        {
            // Scroll syncing runs only while the icon list is being dragged, auto-scrolling, or
            // reports it moved, so an idle list costs nothing here.
            if (middleBtnList.IsScrolling || middleBtnList.AutoScrolling || middleBtnList.ListMoved)
            {
                CulBackListScro();
            }
        }

        if (GameDataMng.UserInfo == null)
            return;

        if(GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change))
        {
            zhanLiText.Text = cMainPlayerInfo.Inst.zhanLi.ToString();
        }
    }

    /// <summary>
    /// Looks up the current novice pack by NoviceCurrentPacks. A KeyNotFoundException means no pack
    /// exists for that index, and the button is destroyed. The button and its timer are built only
    /// once, and only when no guide is running or the current guide type is 24. Clicking shows a
    /// cooldown tip, or requests the award and then opens a chest panel with the pack's reward.
    /// </summary>
    void CreateNoviceBtn()
    {
        try
        {
            NoviceGift noviceGift = GameDataMng.GameInfo.NovicePacks[GameDataMng.UserInfo.NoviceCurrentPacks];
            Goblin goblin;
            if (noviceGiftBtn == null)
            {
                if (NewGuidePage.isGuiding == false || NewGuidePage.curGuideType == 24)
                {
                    noviceGiftBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(-50.36288f, 4.394402f, -40), "MainPageInfo/newmail", null);
                    noviceGiftBtn.transform.Rotate(0, 0, 180);
                    goblin = Goblin.CreateSimple(noviceGiftBtn.transform, new Vector3(8.063335f, -1.00792f, -1), "MainPageInfo/jiangli");
                    goblin.transform.Rotate(0, 0, -180);
                    noviceGiftTimer = ComUICtrl.CreatText(noviceGiftBtn.gameObject, new Vector3(-13.49609f, -0.3740897f, -2), "CoolDown");
                    noviceGiftTimer.transform.localScale = new Vector3(1.25f, 1.25f, 1);
                    noviceGiftTimer.transform.Rotate(0, 0, -180);
                }
            }
            if (noviceGiftBtn != null)
            {
                noviceGiftBtn.ButtonCallBack = delegate ()
                {
                    if (GameDataMng.UserInfo.NoviceLessTimes > 0)
                    {
                        CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("LENG_QUE_WEI_DAO"), 2.5f);
                    }
                    else
                    {
                        WebRequestHelper.NoviceAwardDid(delegate (JsonData msg)
                        {
                            // CreateNoviceBtn is passed as the chest's callback, so it re-runs
                            // afterwards. The button already exists at that point and is not
                            // rebuilt; only its click handler is rebound to whichever pack the
                            // index then names.
                            CreatePanel<cBaoXiang>(transform, new Vector3(0, 0, -40)).SetData(noviceGift.Reward, CreateNoviceBtn);
                        });
                    }
                };
            }
        }
        catch (KeyNotFoundException e)
        {
            if(noviceGiftBtn)
            {
                UnityEngine.Object.Destroy(noviceGiftBtn.gameObject);
            }

        }
    }


}
public class MyTools : MonoBehaviour
{
    /// <summary>
    /// 随机取范围内的数。包括最小值与最大值。
    /// </summary>
    /// <param name="min">最小值。可以大于 <paramref name="max"/></param>
    /// <param name="max">最大值</param>
    /// <returns>min 与 max 之间的数</returns>
    public static int RandomRange(int min, int max)
    {
        // Equal bounds return immediately without calling Range.
        if (min == max)
        {



            return min;
        }
        // Unity's integer Range excludes its upper bound, so max + 1 makes max reachable; for
        // example, (3, 5) yields 3, 4 or 5.
        return UnityEngine.Random.Range(min, max + 1);
    }
}
/// <summary>
/// Relays a GameObject to every PageEvent subscriber through ManagerPage.
/// </summary>
public class PageManagerMethod
{
    public delegate void PageHandler(GameObject obj);
    public event PageHandler PageEvent;
    public void ManagerPage(GameObject obj)
    {
        // An event with no subscribers is null, so calling ManagerPage then does nothing.
        if (PageEvent != null)
        {
            PageEvent(obj);
        }
    }
}
