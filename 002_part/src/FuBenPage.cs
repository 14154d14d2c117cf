/*
 * Runs a dungeon screen that shows one event at a time and sends the player's choice to the
 * server. Start builds the title, progress track, scrolling background, talk panel and
 * troop/reward bar, then SelectEvent builds the scene for UserFuBenData.Event under eventObj. Each
 * scene ends by calling MyWebRequest with the method in webMethParam at that event's index.
 * WebCallBack then refreshes the title, troops and reward counters and walks the figure along the
 * track. On "Succeed" it destroys the scene and calls SelectEvent again, sometimes after a
 * background scroll. lastComplete, myLastTroops and isResetReward carry state from one request to
 * its reply.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LitJson;
using UnityEngine;

class FuBenPage : PageBase
{
    /// <summary>
    /// Values are compared with UserFuBenData.Event and also used as indexes into webMethParam, so
    /// the order of members must match that array's order, nine entries each.
    /// </summary>
    enum EventTypes
    {
        NoEvent = 0,
        DogFace,
        BossBox,
        FinalBoss,
        GetReward,
        MeetFriend,
        ForkRoad,
        GetLost,
        DirectToBoss
    }

    SpriteText title;
    GameObject proObj;
    GameObject playerObj;

    TextureAnimation man;
    /// <summary>
    /// Left and right ends of the walking figure's track; CalculatePos maps progress linearly from
    /// x_Mix to x_Max.
    /// </summary>
    float x_Mix = -50;
    float x_Max = 50;

    /// <summary>
    /// Complete value recorded when an event scene is built; WebCallBack compares the new Complete
    /// against it to get the walk length, and ChangeManRotate to choose facing.
    /// </summary>
    int lastComplete;

    GameObject fullScreenObj;

    GameObject eventObj;

    GameObject towardObj;
    /// <summary>
    /// Background image that MoveToward is attached to during a scroll; Update watches for that
    /// component to go away.
    /// </summary>
    Goblin picToward;

    System.Action callbackAfterWeb;

    //UserInfo
    GameObject userInfoObj;
    ImageProgressBar troopsProgressBar;
    ImageProgressBar enemyProgressBar;
    /// <summary>
    /// Troop count at the last refresh; CheckTroops compares the current count against it to choose
    /// a green or red flash, and ResetTroops updates it.
    /// </summary>
    int myLastTroops;
    GetReward goldValue;
    GetReward itemValue;
    GetReward cardValue;

    /// <summary>
    /// Set by the reward event so the next WebCallBack zeroes the three counters before animating
    /// the reward from the reply.
    /// </summary>
    bool isResetReward = false;

    /// <summary>
    /// Server method names, indexed by (int)EventTypes.
    /// </summary>
    string[] webMethParam = new string[] {
        "execute", "attackZabing", "openChest", "attackBoss", 
        "getReward", "huifuHp", "forkedRoad", "gotoFirst", "gotoEnd" 
    };

    /// <summary>
    /// Indexed by UserFuBenData.Color to build texture names, so Color must be 0 to 3.
    /// </summary>
    string[] color = new string[] { "blue", "green", "red", "yellow" };
    /// <summary>
    /// Landing spots for the enemies in DogfaceEvent, one per enemy, so UserFuBenData.Number must
    /// not exceed 3.
    /// </summary>
    Vector3[] dogfacePos = new Vector3[] {
        new Vector3(  0f, 14.8f, -11),
        new Vector3(-30.83f, 21.17f, -10),
        new Vector3( 28.75f, 21.17f, -10) 
    };

    public override int BG_Top_Y { get { return 449; } }
    public override string BG_Name { get { return "CommonBg/fuBenBG"; } }


    /// <summary>
    /// The order matters: SetBackground creates man, which the event scenes use for placement, and
    /// SetUserInfo creates troopsProgressBar, which ResetTroops reads. SelectEvent must therefore
    /// run last.
    /// </summary>
    public override void Start()
    {
        base.Start();

        MyDebug.Assert(GameDataMng.UserInfo.UserFuBenData != null, "Assert error!");

        // Taken before any event runs, so the first CheckTroops sees no change and shows no flash.
        myLastTroops = GameDataMng.UserInfo.UserFuBenData.MyTroops;

        SetBackground();
        CreatePlayerTalk();
        SetUserInfo();

        SelectEvent();
    }


    /// <summary>
    /// While picToward has a MoveToward attached, towardObj keeps its MoveUpDown bob. After
    /// MoveToward is gone, the bob is removed and towardObj snaps back to its origin, so the next
    /// scroll starts from zero.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        if (picToward.gameObject.GetComponent<MoveToward>() == null)
        {
            MoveUpDown moveUpDown = towardObj.GetComponent<MoveUpDown>();
            if (moveUpDown)
            {
                towardObj.transform.localPosition = Vector3.zero;
                Destroy(moveUpDown);
            }
        }
    }


    #region -SetBackground-
    /// <summary>
    /// The background image's texture depends on UserFuBenData.Color, and MoveToward is later given
    /// the same texture path.
    /// </summary>
    void SetBackground()
    {
        CreateTitle();
        CreateProgress();

        towardObj = new GameObject("TowardObj");
        towardObj.transform.parent = transform;
        picToward = Goblin.CreateSimple(towardObj.transform, new Vector3(0f, 24.82947f, -1f),
                                                     "JingYingFuben/bg_" + color[GameDataMng.UserInfo.UserFuBenData.Color],
                                                     default(Rect?), GBE_Anchor.MidCenter);
    }

    void CreateTitle()
    {
        Goblin.Create(transform, "DoStage/topkuang", new Vector3(0f, 89.14956f, 4f), gbd_DoStage.topkuang);
        MyDebug.Assert(GameDataMng.UserInfo.CurrentFuBenData != null, "Assert error!");
        // WebCallBack rebuilds the same name-plus-Sid string after every reply, so both must
        // change together.
        title = ComUICtrl.CreatText(gameObject, new Vector3(0f, 89.14956f, -3f),
                                             "BiaoTi", GameDataMng.GameInfo.Fuben.Name + "  " +
                                                       GameDataMng.UserInfo.CurrentFuBenData.Sid + "层",
                                             Color.white, FontSize.MID);
    }

    /// <summary>
    /// playerObj holds the talk panel; CheckTroops slides it up when troops run out, and revival
    /// slides it back to y 0.
    /// </summary>
    void CreatePlayerTalk()
    {
        playerObj = new GameObject("PlayerObj");
        playerObj.transform.parent = transform;
        playerObj.transform.localPosition = new Vector3();

        Goblin talkBg = Goblin.Create(playerObj.transform, "TalkBG", new Vector3(0f, -35.02451f, -40f), gbd_JingYingFuben.talkBG);

        // Card 1001's Image and ArmsID supply the head and arms icons; the level cell is made
        // transparent.
        CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[1001];

        Goblin mainCard = Goblin.Create(talkBg.transform, "MainCard", new Vector3(-50, 0, -1), gbd_comm.lv_kuang_0);
        mainCard.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
        mainCard.SetCellTexture("CardHead/" + card.Image, (int)cell_Card.card, 0);
        mainCard.SetCellTexture("StrengthenResultInfo/ico_" + GameDataMng.GameInfo.CardArm[card.ArmsID].Image, (int)cell_Card.Arms, 0);
        mainCard.SetCellColor(Color.clear, (int)cell_Card.Lv, 0);

        ComUICtrl.CreatText(talkBg.gameObject, new Vector3(-36.88115f, 12.38546f, -1f),
                                            "TalkContent", "MMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMM", Color.white,
                                             FontSize.BIG, SpriteText.Anchor_Pos.Upper_Left);
    }

    /// <summary>
    /// Builds the bottom bar: a blue troop bar driven by a TroopsChange component, then gold, item
    /// and card counters, then fills them from the saved data.
    /// </summary>
    void SetUserInfo()
    {
        userInfoObj = new GameObject("UserInfoObj");
        userInfoObj.transform.parent = transform;
        userInfoObj.transform.localPosition = new Vector3(0, 0, 0);

        Goblin talkBg = Goblin.Create(userInfoObj.transform, "BlackBg", new Vector3(0f, -63.44348f, -1f), gbd_DoStage.talk_bg);
        ComUICtrl.CreatText(talkBg.gameObject, new Vector3(-44.45427f, 5.180332f, -1f),
                                            "Troops", "兵力", Color.white);
        troopsProgressBar = ComUICtrl.CreatUIProgressBarBtn(talkBg.gameObject, new Vector3(0f, 5.180332f, 1f),
                                                     "CommonBg/ProgressBar", 0, ProgressBarType.blue);

        ComUICtrl.CreatText(troopsProgressBar.gameObject, Vector3.back,
                                           "MyTroops", string.Empty, Color.white);
        troopsProgressBar.gameObject.AddComponent<TroopsChange>().SetData(GameDataMng.UserInfo.UserFuBenData.MyTotalTroops,
                                                                          GameDataMng.UserInfo.UserFuBenData.MyTroops);

        float posX = -60;
        float distanceX = 30;
        // posX is increased before each use, so the three counters sit at x -30, 0 and 30.
        goldValue = CreateOneReward(talkBg.gameObject, "JingYingFuben/money", posX += distanceX);
        itemValue = CreateOneReward(talkBg.gameObject, "JingYingFuben/bag", posX += distanceX);
        cardValue = CreateOneReward(talkBg.gameObject, "JingYingFuben/card", posX += distanceX);

        ResetUserInfo();
    }

    /// <summary>
    /// The label is named after texPath and starts at "0"; the returned GetReward component is what
    /// GetRewardAnimation and ResetReward drive.
    /// </summary>
    GetReward CreateOneReward(GameObject parent, string texPath, float pos_X)
    {
        Goblin obj = Goblin.CreateSimple(parent.transform, new Vector3(pos_X, -7.42028f, -3f),
                                          texPath, default(Rect?), GBE_Anchor.MidCenter);
        ComUICtrl.CreatText(obj.gameObject, new Vector3(5f, 0f, -1f),
                                            texPath, "0", Color.white);
        return obj.gameObject.AddComponent<GetReward>();
    }

    /// <summary>
    /// Used only for the first fill; getNewReward keeps its default of false, unlike the reply path
    /// in WebCallBack.
    /// </summary>
    void ResetUserInfo()
    {
        ResetTroops();
        GetRewardAnimation(GameDataMng.UserInfo.UserFuBenData.BagReward);
    }

    /// <summary>
    /// Sets the current troop values as NextValue on each bar's TroopsChange. enemyProgressBar is
    /// null until a battle scene calls CreateEnemyTroopsBar, so the check skips it before then.
    /// </summary>
    void ResetTroops()
    {
        TroopsChange troopsChange = troopsProgressBar.gameObject.GetComponent<TroopsChange>();
        troopsChange.NextValue = GameDataMng.UserInfo.UserFuBenData.MyTroops;

        if (enemyProgressBar != null)
        {
            TroopsChange enemyTroopsChange = enemyProgressBar.gameObject.GetComponent<TroopsChange>();
            enemyTroopsChange.NextValue = GameDataMng.UserInfo.UserFuBenData.EnemyTroops;
        }
        myLastTroops = GameDataMng.UserInfo.UserFuBenData.MyTroops;
    }

    /// <summary>
    /// Animates the reward counters from a point above the screen. Item and card counts are summed
    /// over their entries, and card shards count toward the card total. A null bagReward does
    /// nothing. endAction is passed only to the first counter that updates.
    /// </summary>
    void GetRewardAnimation(bagReward bagReward, bool getNewReward = false, Action endAction = null)
    {
        if (bagReward == null)
        {
            return;
        }

        Vector3 from = new Vector3(0, 65, -2);

        // Gold of zero or less leaves the gold counter untouched, and endAction passes on to the
        // next counter.
        if (bagReward.Gold > 0)
        {
            goldValue.SetData(from, bagReward.Gold, getNewReward, endAction);
            endAction = null;
        }
        // Example: Item entries with values 2 and 3 show 5 on the item counter.
        int totalNum = 0;
        if (bagReward.Item != null)
        {
            foreach (var item in bagReward.Item)
            {
                totalNum += item.Value;
            }
            itemValue.SetData(from, totalNum, getNewReward, endAction);
            endAction = null;
        }

        // With no gold, no items and no cards or shards, endAction is dropped here without being
        // invoked.
        if (bagReward.Card == null && bagReward.CShred == null)
        {
            return;
        }
        // Example: one Card entry of 1 and one CShred entry of 4 show 5 on the card counter.
        totalNum = 0;
        if (bagReward.Card != null)
        {
            foreach (var card in bagReward.Card)
            {
                totalNum += card.Value;
            }
        }
        if (bagReward.CShred != null)
        {
            foreach (var cardShred in bagReward.CShred)
            {
                totalNum += cardShred.Value;
            }
        }
        cardValue.SetData(from, totalNum, getNewReward, endAction);
    }

    void ResetReward()
    {
        goldValue.ResetNum();
        itemValue.ResetNum();
        cardValue.ResetNum();
    }

    /// <summary>
    /// Lays out 8 track segments starting at x -60, each advanced by its sprite width times a fixed
    /// factor, then puts the animated figure at the position for the current progress.
    /// </summary>
    void CreateProgress()
    {
        proObj = new GameObject("进度");
        proObj.transform.parent = transform;

        float x = -60;
        for (int i = 0; i < 8; i++)
        {
            Goblin goblin = Goblin.CreateSimple(proObj.transform, new Vector3(x, 75.77178f, -10f), "JingYingFuBen/act_bg");

            x += goblin.SizeRect.width * 0.20833333f;
        }

        man = ComUICtrl.CreateTexturesAnimation(proObj, new Vector3(CalculatePos(), 76.32913f, -11f),
                                      "TextureAnimations/JingYingFuBen/xiaoren/action", 15, 5, true);
    }
    #endregion

    /// <summary>
    /// Called from Start and from the action built in WebCallBack. An unknown Event value only logs
    /// an error, so no scene and no request follow.
    /// </summary>
    void SelectEvent()
    {
        MyDebug.Assert(GameDataMng.UserInfo.UserFuBenData != null, "Assert error!");

        switch (GameDataMng.UserInfo.UserFuBenData.Event)
        {
            case (int)EventTypes.NoEvent:
                NoEvent();
                break;

            case (int)EventTypes.DogFace:
                DogfaceEvent();
                break;

            case (int)EventTypes.BossBox:
                BossBoxEvent();
                break;

            case (int)EventTypes.FinalBoss:
                FinalBossEvent();
                break;

            case (int)EventTypes.GetReward:
                GetRewardEvent();
                break;

            case (int)EventTypes.MeetFriend:
                MeetFriendEvent();
                break;

            case (int)EventTypes.ForkRoad:
                ForkRoadEvent();
                break;

            case (int)EventTypes.GetLost:
                GetLostEvent();
                break;

            case (int)EventTypes.DirectToBoss:
                DirectToBossEvent();
                break;

            default:
                MyDebug.LogError("Wrong event type! " + GameDataMng.UserInfo.UserFuBenData.Event);
                break;
        }
    }


    #region -事件-
    /// <summary>
    /// A blinking prompt covers the event area; tapping it sends "execute".
    /// </summary>
    void NoEvent()
    {
        CreateEventObj();
        ImageButton goButton = ComUICtrl.CreateBlinkBase(eventObj.gameObject, () =>
        {
            MyWebRequest(webMethParam[(int)EventTypes.NoEvent]);
        }, 0f, 1f, "点击屏幕执行", -30f, -6.569609f);
    }

    /// <summary>
    /// CheckTroops runs first so the flash reflects the troop change from the previous reply.
    /// Enemies start at (0, 31.3) with zero scale and grow and move to dogfacePos, each 0.2 s after
    /// the previous one; with three enemies the delays are 0, 0.2 and 0.4.
    /// </summary>
    void DogfaceEvent()
    {
        CheckTroops();

        CreateEventObj();

        TextureAnimation dogfaceAction = ComUICtrl.CreateTexturesAnimation(eventObj.gameObject, man.transform.localPosition + new Vector3(5, 0, -1),
                                                  "TextureAnimations/RenWu/Shanzei_1/shanzei", 15, 8, true);
        dogfaceAction.transform.localScale = new Vector3(0.4f, 0.4f, 1f);

        float delay = 0;
        Goblin[] dogfaces = new Goblin[GameDataMng.UserInfo.UserFuBenData.Number];

        for (int i = 0; i < dogfaces.Length; i++)
        {
            Vector3 faceNewPos = dogfacePos[i];
            int index = i;

            dogfaces[index] = Goblin.CreateSimple(eventObj.transform, new Vector3(0f, 31.33889f, -10f), "JingYingFuben/diren_" +
                                                           GameDataMng.UserInfo.UserFuBenData.Arms);
            dogfaces[index].transform.localScale = new Vector3(0f, 0f, 1f);

            iTween.MoveTo(dogfaces[index].gameObject, iTween.Hash("x", faceNewPos.x, "y", faceNewPos.y, "z", faceNewPos.z,
                                                            "time", 1f, "delay", delay));
            iTween.ScaleTo(dogfaces[index].gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", delay));
            delay += 0.2f;
            
        }

        CreateEnemyTroopsBar();

        ImageButton attackBtn = CreateBtns(new Vector3(0f, -7.121356f, -20f), "sha");
        // The dogfaces array is captured, so the attack acts on exactly the enemies built above.
        attackBtn.ButtonCallBack = () =>
        {
            DogfaceAttack(dogfaces);
        };
    }

    /// <summary>
    /// Each enemy gets a shrink, a slash and a bob, started 0.1 s × index later. Only the last
    /// enemy's slash carries the callback that sends "attackZabing", so the request goes out after
    /// the final slash. With Number 0 the array is empty and no request is sent.
    /// </summary>
    void DogfaceAttack(Goblin[] dogfaces)
    {
        MainMenuMeths.Inst.CreateTempDisableInputBtn(1f);
        float delay = 0.1f;
        for (int i = 0; i < dogfaces.Length; i++)
        {
            dogfaces[i].gameObject.AddComponent<MipBigToNone>().EndScale = 1.2f;

            if (i < dogfaces.Length - 1)
            {
                dogfaces[i].gameObject.AddComponent<DaoGuangAnimation>().SetData(1, null, delay * i, 1f);
            }
            else
            {
                dogfaces[i].gameObject.AddComponent<DaoGuangAnimation>().SetData(1, () =>
                {
                    MyWebRequest(webMethParam[(int)EventTypes.DogFace]);

                }, delay * i, 1f);
            }
            dogfaces[i].gameObject.AddComponent<MoveUpDown>().SetData(1, 10, delay * i, 2);
        }
    }

    /// <summary>
    /// The chest animation grows from zero over one second; the "kai" button opens it.
    /// </summary>
    void BossBoxEvent()
    {
        CreateEventObj();

        TextureAnimation shusheTex = ComUICtrl.CreateTexturesAnimation(eventObj.gameObject,
                                                              man.transform.localPosition + new Vector3(5, -2.77f, -1),
                                                              "TextureAnimations/RenWu/JinBaoXiangEvent/jinBaoXiang",
                                                              15, 8, true);
        shusheTex.transform.localScale = new Vector3(0.3241966f, 0.3241966f, 1f);

        TextureAnimation openBox = ComUICtrl.CreateTexturesAnimation(eventObj, new Vector3(0f, 12.58626f, -12),
                                                                    "TextureAnimations/JingYingFuBen/baoxiang/baoxiang", 5, 1, true);
        iTween.ScaleFrom(openBox.gameObject, iTween.Hash("x", 0, "y", 0, "easeType", iTween.EaseType.linear, "time", 1));

        ImageButton openBtn = CreateBtns(new Vector3(-30, -33, -1), "kai");
        openBtn.ButtonCallBack = () =>
        {
            BossBoxOpened(openBox);
        };
    }

    /// <summary>
    /// Switches the chest animation to texture 5 and sends "openChest" through EndAction, so the
    /// request waits for the opening animation.
    /// </summary>
    void BossBoxOpened(TextureAnimation openBox)
    {
        MainMenuMeths.Inst.CreateTempDisableInputBtn(1f);

        openBox.ChangeTexture(5);
        openBox.EndAction = () => MyWebRequest(webMethParam[(int)EventTypes.BossBox]);
    }

    /// <summary>
    /// Follows the same pattern as DogfaceEvent with a single boss that slides down and grows in,
    /// plus the four-glyph banner from FinalBossAccurTip.
    /// </summary>
    void FinalBossEvent()
    {
        CheckTroops();

        CreateEventObj();

        FinalBossAccurTip();   

        TextureAnimation bossAction = ComUICtrl.CreateTexturesAnimation(eventObj.gameObject,
                                                               man.transform.localPosition + new Vector3(5, -2.77f, -1),
                                                               "TextureAnimations/RenWu/BossEvent/BossEventAnima",
                                                               15, 4, true);
        bossAction.transform.localScale = new Vector3(0.3241966f, 0.3241966f, 1f);

        Goblin finalBoss = Goblin.CreateSimple(eventObj.transform, new Vector3(0f, 31.33889f, -10f),
                                                                    "JingYingFuben/boss_1");

        iTween.MoveTo(finalBoss.gameObject, iTween.Hash("y", 26.63548f, "z", -11, "time", 1f));
        iTween.ScaleFrom(finalBoss.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f));

        CreateEnemyTroopsBar();

        ImageButton attackBtn = CreateBtns(new Vector3(0.592427f, -5.107617f, -20f), "sha");
        attackBtn.ButtonCallBack = () =>
        {
            FinalBossAttack(finalBoss);
        };
    }

    /// <summary>
    /// Places four glyphs at x -37, -10, 17 and 44 (start_X is increased before each use). Each
    /// scales in after 0.2 s + 0.1 s × index and fades out after 2 s. Only the last glyph's fade
    /// calls DestroyObj on wordsObj, which removes the whole group.
    /// </summary>
    void FinalBossAccurTip()
    {
        string[] textures = new string[] { "JingYingFuben/guan", "JingYingFuben/di", "JingYingFuben/shou", "JingYingFuben/jiang" };
        GameObject wordsObj = new GameObject("WordsObj");
        wordsObj.transform.parent = eventObj.transform;

        int time_Delay = 0;
        float start_X = -64;
        float distance_X = 27f;
        for (int i = 0; i < textures.Length; i++)
        {
            string texture = textures[i];
            Goblin words = Goblin.CreateSimple(wordsObj.transform, new Vector3(start_X += distance_X, 47.36349f, -20),
                                                           texture);
            words.transform.localScale = Vector3.zero;
            
            iTween.ScaleTo(words.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "EaseType", "easeOutExpo", 
                                                         "delay", 0.2f + 0.1 * time_Delay));

            if (i == textures.Length - 1)
            {
                MyDebug.Log("length - 1 = " + i);
                // iTween invokes DestroyObj by name on this page's gameObject, so renaming that
                // method breaks the cleanup without a compile error.
                iTween.ColorTo(words.gameObject, iTween.Hash("a", 0, "time", 1, "onComplete", "DestroyObj", "onCompleteTarget", gameObject,
                                                             "oncompleteparams", wordsObj, "delay", 2));
                    
            }
            else
            {
                iTween.ColorTo(words.gameObject, iTween.Hash("a", 0, "time", 1, "delay", 2));
            }

            time_Delay++;
        }
    }

    /// <summary>
    /// Reached by name from iTween. The check covers wordsObj having gone already, for example with
    /// its parent eventObj.
    /// </summary>
    void DestroyObj(GameObject obj)
    {
        if (obj)
        {
            Destroy(obj);
        }
    }

    /// <summary>
    /// One slash on the boss sends "attackBoss" when it finishes; the shrink and bob run alongside.
    /// </summary>
    void FinalBossAttack(Goblin finalBoss)
    {
        MainMenuMeths.Inst.CreateTempDisableInputBtn(1f);

        finalBoss.gameObject.AddComponent<MipBigToNone>();
        finalBoss.gameObject.AddComponent<DaoGuangAnimation>().SetData(1, () =>
        {
            MyWebRequest(webMethParam[(int)EventTypes.FinalBoss]);
        });
        finalBoss.gameObject.AddComponent<MoveUpDown>().SetData(1, 10, 0, 2);
    }

    /// <summary>
    /// Compares current troops with myLastTroops and shows a short green flash on a gain or red on
    /// a loss. It doesn't update myLastTroops. At zero or fewer troops it replaces that overlay
    /// with a fixed grey one holding revive and retry buttons, and slides the talk panel up over 2
    /// s.
    /// </summary>
    void CheckTroops()
    {
        if (GameDataMng.UserInfo.UserFuBenData.MyTroops > myLastTroops)
        {
            CreateFullScreenObj();
            FullScreenColor fullScreenColor = fullScreenObj.AddComponent<FullScreenColor>();
            fullScreenColor.Color = new Color(10f / 255f, 134f / 255f, 0, 0.1f);
            fullScreenColor.IsRestore = true;
            fullScreenColor.Time = 0.1f;
        }
        else if (GameDataMng.UserInfo.UserFuBenData.MyTroops < myLastTroops)
        {
            CreateFullScreenObj();
            FullScreenColor fullScreenColor = fullScreenObj.AddComponent<FullScreenColor>();
            fullScreenColor.Color = new Color(1, 0, 0, 0.3f);
            fullScreenColor.IsRestore = true;
            fullScreenColor.Time = 0.1f;
        }

        if (GameDataMng.UserInfo.UserFuBenData.MyTroops <= 0)
        {
            CreateFullScreenObj();
            FullScreenColor fullScreenColor = fullScreenObj.AddComponent<FullScreenColor>();
            fullScreenColor.Color = new Color(105f / 255f, 105f / 255f, 105f / 255f, 0.7f);
            fullScreenColor.IsFixed = true;
            fullScreenColor.Time = 3;

            ImageButton btn_1 = ComUICtrl.CreateImageButton(fullScreenObj, new Vector3(-25f, -60f, -1f),
                                              "CommonBtnUI/botton", () =>
                                              {
                                                  // The revive button shows a recharge prompt when
                                                  // YuanBao is below UserFuBenData.Consume; otherwise
                                                  // it sends "lifeRecovery".
                                                  if (GameDataMng.UserInfo.YuanBao < GameDataMng.UserInfo.UserFuBenData.Consume)
                                                  {
                                                      PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("YUAN_BAO_BU_ZU_GOU_MAI"),
                                                                     edStr.Inst.GetStr("DENGDAI_HUIFU"), null,
                                                                     edStr.Inst.GetStr("QUE_DING"),
                                                      delegate()
                                                      {
                                                          MainMenuMeths.CreateRechargePanel(false, PageFromType.FromMeiRiRenWu);
                                                      });
                                                  }
                                                  else
                                                  {
                                                      // The reply's content isn't examined. On reply the
                                                      // talk panel returns, the troop bars refresh and the
                                                      // overlay is destroyed.
                                                      new WebRequest("ActivityFuben", "lifeRecovery", (JsonData msg) =>
                                                      {
                                                          // Removes any running tween on playerObj so the
                                                          // upward slide from the defeat state doesn't fight
                                                          // the return to y 0.
                                                          iTween hpAction = playerObj.GetComponent<iTween>();
                                                          if (hpAction)
                                                          {
                                                              Destroy(hpAction);
                                                          }
                                                          iTween.MoveTo(playerObj, iTween.Hash("y", 0f, "time", 2f));

                                                          ResetTroops();
                                                          Destroy(fullScreenObj);
                                                      });
                                                  }
                                              },
                                             string.Format("原地复活\n({0}元宝)", GameDataMng.UserInfo.UserFuBenData.Consume));

            // The retry button has no callback, so tapping it does nothing here.
            ImageButton btn_2 = ComUICtrl.CreateImageButton(fullScreenObj, new Vector3(25f, -60f, -1f),
                                              "CommonBtnUI/botton",null, string.Format("再次挑战({0})", 1));

            iTween.MoveTo(playerObj, iTween.Hash("y", 28f, "time", 2f));
            iTween.MoveTo(btn_1.gameObject, iTween.Hash("y", -32f, "time", 2f));
            iTween.MoveTo(btn_2.gameObject, iTween.Hash("y", -32f, "time", 2f));
        }
    }

    /// <summary>
    /// Builds no eventObj. The delegate passed to the panel sends "getReward" and sets
    /// isResetReward, so WebCallBack zeroes the counters before animating the reply's reward.
    /// Because CreateEventObj isn't called, lastComplete keeps its earlier value.
    /// </summary>
    void GetRewardEvent()
    {
        MyPanelBase panel = MyPanelBase.CreatePanel<ShowRewardPanel>(transform, new Vector3(0,0, -50));
        (panel as ShowRewardPanel).SetData(GameDataMng.UserInfo.UserFuBenData.BagReward, delegate()
        {
            MyWebRequest(webMethParam[(int)EventTypes.GetReward]);
            isResetReward = true;
        });
    }

    /// <summary>
    /// Shows fixed name text and a fixed card image; the button sends "huifuHp".
    /// </summary>
    void MeetFriendEvent()
    {
        CreateEventObj();

        ComUICtrl.CreatText(eventObj, new Vector3(0f, 65.89166f, -10f), "FriendName", "知己 上将潘凤");
        Goblin.CreateSimple(eventObj.transform, new Vector3(0f, 23.49722f, -10),
                             "Cards/sunshangxiang").transform.localScale = new Vector3(0.7816937f, 0.7816937f, 1f);

        ImageButton wineBtn = CreateBtns(new Vector3(0f, -9.377762f, -20f), "li");
        wineBtn.ButtonCallBack = () =>
        {
            MyWebRequest(webMethParam[(int)EventTypes.MeetFriend]);
        };
    }
    #endregion

    #region -创建处理-
    //创建敌方兵力条
    void CreateEnemyTroopsBar()
    {
        // The red bar is a child of eventObj, so it goes away with the event scene. ResetTroops
        // then sets the target values on both bars.
        enemyProgressBar = ComUICtrl.CreatUIProgressBarBtn(eventObj, new Vector3(0f, 65.66938f, -11f), "CommonBg/ProgressBar", 0, ProgressBarType.red);
        ComUICtrl.CreatText(enemyProgressBar.gameObject, Vector3.back, 
                                           "EnemyTroops", string.Empty, Color.white);
        enemyProgressBar.gameObject.AddComponent<TroopsChange>().SetData(GameDataMng.UserInfo.UserFuBenData.EnemyTotalTroops,
                                                                     GameDataMng.UserInfo.UserFuBenData.EnemyTroops);

        ResetTroops();

        // An Arms value missing from CardArm only logs an error, so the battle scene still gets
        // its attack button.
        try
        {
            Goblin.CreateSimple(eventObj.transform, new Vector3(-31.34339f, 64.77507f, -15),
                                "StrengthenResultInfo/ico_" + GameDataMng.GameInfo.CardArm[GameDataMng.UserInfo.UserFuBenData.Arms].Image);
        }
        catch (KeyNotFoundException)
        {
            MyDebug.LogError("Wrong arms ID : " + GameDataMng.UserInfo.UserFuBenData.Arms);
        }
    }

    //多路选择
    void ForkRoadEvent()
    {
        // The door texture depends on ID and Color. The left and right hit areas are always built,
        // and the center one only when ID is above 2. Every door runs the same action, so the
        // choice isn't sent with the "forkedRoad" request.
        CreateEventObj();

        Action easyAction = delegate()
        {
            MyWebRequest(webMethParam[(int)EventTypes.ForkRoad]);
        };

        Goblin door = Goblin.CreateSimple(eventObj.transform, new Vector3(0f, 25.98435f, -10f),
                                           "JingYingFuben/door_" + GameDataMng.UserInfo.UserFuBenData.ID + "_" + 
                                           color[GameDataMng.UserInfo.UserFuBenData.Color]);
        
        UIButton leftBtn = ComUICtrl.CreateBGButton(door.gameObject, new Rect(-44.27f, 27, 25, 54), easyAction);
        ArrowFlash arrowLeft = door.gameObject.AddComponent<ArrowFlash>();
        arrowLeft.Position = new Vector3(-24.27234f, -27.48207f, -10f);
        arrowLeft.Rotate = new Vector3(0, 0, 122f);

        UIButton rightBtn = ComUICtrl.CreateBGButton(door.gameObject, new Rect(20, 27, 25, 54), easyAction);
        ArrowFlash arrowRight = door.gameObject.AddComponent<ArrowFlash>();
        arrowRight.Position = new Vector3(24.27234f, -27.48207f, -10f);
        arrowRight.Rotate = new Vector3(0, 0, 58f);

        if (GameDataMng.UserInfo.UserFuBenData.ID > 2)
        {
            UIButton centerBtn = ComUICtrl.CreateBGButton(door.gameObject, new Rect(-13.5f, 27, 27, 54), easyAction);
            ArrowFlash arrowCenter = door.gameObject.AddComponent<ArrowFlash>();
            arrowCenter.Position = new Vector3(0.600483f, -23.80472f, -10f);
            arrowCenter.Rotate = new Vector3(0, 0, 90f);
        }
    }

    //迷失弟兄
    void GetLostEvent()
    {
        // The face drops from y 120 to 12.6 over one second. iTween then calls MyWebRequest by
        // name with "gotoFirst", so no tap is needed.
        CreateEventObj();

        Goblin fireBro = Goblin.CreateSimple(eventObj.transform, new Vector3(0, 120, -15), "JingYingFuben/face_2");
        iTween.MoveTo(fireBro.gameObject, iTween.Hash("y", 12.61023f, "easeType", iTween.EaseType.easeInExpo,
                                                                   "onComplete", "MyWebRequest", "onCompleteTarget", gameObject,
                                                                   "onCompleteparams", webMethParam[(int)EventTypes.GetLost],
                                                                   "time", 1));
    }

    //直取大将
    void DirectToBossEvent()
    {
        // Mirrors GetLostEvent: the face rises from y -120 and the tween's completion sends
        // "gotoEnd".
        CreateEventObj();

        Goblin dog = Goblin.CreateSimple(eventObj.transform, new Vector3(0, -120, -15), "JingYingFuben/face_1");
        iTween.MoveTo(dog.gameObject, iTween.Hash("y", 12.61023f, "easeType", iTween.EaseType.easeInExpo,
                                                                   "onComplete", "MyWebRequest", "onCompleteTarget", gameObject,
                                                                   "onCompleteparams", webMethParam[(int)EventTypes.DirectToBoss],
                                                                   "time", 1));
    }
    #endregion


    void CreateEventObj()
    {
        // Recorded on every call, even when eventObj is reused, so it reflects progress just
        // before the coming request.
        lastComplete = GameDataMng.UserInfo.UserFuBenData.Complete;

        // eventObj is reused if it still exists. WebCallBack destroys it on success and clears the
        // reference, so a fresh one is built for the next event.
        if (eventObj)
        {
            return;
        }

        eventObj = new GameObject("EventObj");
        eventObj.transform.parent = transform;
        
        // A tinted backdrop behind the event content, stretched by fixed scale factors.
        Goblin blackObj = Goblin.CreateSimple(eventObj.transform, new Vector3(0, 16.60099f, -6), "MainPageInfo/button_bg");
        blackObj.transform.localScale = new Vector3(5.0250001f / 2, 2.0840569f, 1);
        blackObj.SetCellColor(new Color(1, 1, 1, 0.9f));
    }

    void DestroyEvent()
    {
        Destroy(eventObj);
    }

    /// <summary>
    /// Any earlier overlay is destroyed first, so only one full-screen overlay is ever tracked; a
    /// red flash followed at once by the defeat overlay leaves only the grey one.
    /// </summary>
    void CreateFullScreenObj()
    {
        if (fullScreenObj)
        {
            Destroy(fullScreenObj);
        }

        fullScreenObj = new GameObject("NotEnoughObj");
        fullScreenObj.transform.parent = transform;
        fullScreenObj.transform.localPosition = new Vector3(0, 0, -30);
    }

    /// <summary>
    /// A looping spinning fire sprite sits one unit behind the image button. The button is created
    /// without a callback, so callers must set ButtonCallBack.
    /// </summary>
    ImageButton CreateBtns(Vector3 pos, string path)
    {
        Goblin fireAction = Goblin.CreateSimple(eventObj.transform, pos, "JingYingFuBen/fireloop");
        iTween.RotateAdd(fireAction.gameObject, iTween.Hash("z", -360, "time", 1.5f, "easeType", iTween.EaseType.linear,
                                                            "loopType", iTween.LoopType.loop));
        return ComUICtrl.CreateImageButton(eventObj, pos + Vector3.back, "JingYingFuBen/" + path, null);
    }


    /// <summary>
    /// Handles the reply to every MyWebRequest. It refreshes the title and troop flash, resets
    /// counters after a reward event, and builds the continuation that leads to the next event. It
    /// then animates the reward, and the finally block always walks the figure and refreshes the
    /// troop bars.
    /// </summary>
    void WebCallBack(JsonData msg)
    {
        title.Text = GameDataMng.GameInfo.Fuben.Name + "  " + GameDataMng.UserInfo.CurrentFuBenData.Sid + "层";

        CheckTroops();

        if (isResetReward)
        {
            ResetReward();
            isResetReward = false;
        }

        Action action = null;

        // Walk length grows by one per 3 steps of progress change, capped at 3. Example: Complete
        // 7 and lastComplete 1 give 1 + 6/3 = 3; a change of 2 gives 1; a change of 10 gives 4,
        // capped to 3. The value is also the walk time in seconds and the scroll repeat count.
        int repeatTimes = Mathf.Min(3, 1 + Mathf.Abs(GameDataMng.UserInfo.UserFuBenData.Complete - lastComplete) / 3);

        // On any other result eventObj is kept and action stays null, so the current scene remains
        // for another try.
        if (((string)msg["result"]).Equals("Succeed"))
        {
            Destroy(eventObj);
            eventObj = null;

            // Below PerfectionTotal, the background scrolls repeatTimes before the next event. At
            // or above it, SelectEvent runs at once without a scroll.
            if (GameDataMng.UserInfo.UserFuBenData.Complete < GameDataMng.UserInfo.CurrentFuBenData.PerfectionTotal)
            {
                action += () =>
                {
                    MoveToward(repeatTimes, () =>
                    {
                        SelectEvent();
                    });
                };
            }
            else
            {
                action += SelectEvent;
            }
            
        }

        try
        {
            // When the reply has reward data, the continuation runs after the first counter that
            // animates. When "UpdateReward" is missing, the KeyNotFoundException path runs it
            // directly. A JsonException only logs, so no next event is selected.
            bagReward bagReward = GameDataMng.JsonToObject<bagReward>(msg["UpdateReward"]);
            GetRewardAnimation(bagReward, true, action);
        }
        catch (KeyNotFoundException)
        {
            if (action != null)
            {
                action();
            }
        }
        catch (JsonException)
        {
            MyDebug.LogError("Type convert failure.");
        }
        finally
        {
            // CalculatePos calls ChangeManRotate before the walk, and the tween's completion calls
            // it again by name. When progress went backwards, the figure turns for the walk and
            // turns back at the end.
            iTween.MoveTo(man.gameObject, iTween.Hash("x", CalculatePos(), "easeType", iTween.EaseType.linear,
                                                       "onComplete", "ChangeManRotate", "onCompleteTarget", gameObject,
                                                       "time", repeatTimes));
            ResetTroops();
        }


    }

    /// <summary>
    /// Turns the figure 180° about Y only when progress dropped below lastComplete; each call flips
    /// it again.
    /// </summary>
    void ChangeManRotate()
    {
        if (GameDataMng.UserInfo.UserFuBenData.Complete < lastComplete)
        {
            man.transform.Rotate(0, 180, 0);
        }
    }

    /// <summary>
    /// Example: Complete 3 and PerfectionTotal 10 give 100 × 3 / 10 − 50 = −20. The arithmetic is
    /// in float, so a PerfectionTotal of zero yields an infinite or NaN position rather than an
    /// exception.
    /// </summary>
    float CalculatePos()
    {
        ChangeManRotate();

        return (x_Max - x_Mix) * GameDataMng.UserInfo.UserFuBenData.Complete / GameDataMng.UserInfo.CurrentFuBenData.PerfectionTotal + x_Mix;
    }

    /// <summary>
    /// Attaches MoveToward with the repeat count, the continuation and the current background
    /// texture. It also starts a bob on towardObj, which Update removes once MoveToward is gone.
    /// </summary>
    void MoveToward(int repeat, Action action)
    {
        MoveToward moveToward = picToward.gameObject.AddComponent<MoveToward>();
        moveToward.SetData(repeat, action,  "JingYingFuben/bg_" + color[GameDataMng.UserInfo.UserFuBenData.Color]);

        towardObj.AddComponent<MoveUpDown>().OrgPos = Vector3.zero;
    }

    /// <summary>
    /// Every event request goes to "ActivityFuben" with WebCallBack. iTween also calls this method
    /// by name from GetLostEvent and DirectToBossEvent, so its name and single string parameter
    /// must stay as they are.
    /// </summary>
    void MyWebRequest(string method)
    {
        new WebRequest("ActivityFuben", method, WebCallBack);
    }
}
