/*
 * Plays back a precomputed battle on screen. init stores the battle data and end callback and
 * loads a JSON BattleConfig chosen by fight type. Start builds the UI and cards and schedules
 * fight on a BattleTimeline, which Update advances once per frame. fight shows the opening and
 * skill panels and starts ExecuteOneRound, which plays the current round, schedules itself again
 * after a frame delay and advances curRound until a round key is missing; it then moves on to the
 * next prologue battle, the result page or the end callback. Each visual effect is looked up by
 * name in the config and turned into timeline commands.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GameLogic;
using LitJson;
using ProtoBuf;

/// <summary>
/// Page that renders one battle; init must be called right after creation and before Start, since
/// Start reads battleInfo and battleConfig.
/// </summary>
class BattlePage : PageBase
{
    /// <summary>
    /// Loaded by readConfig; supplies card positions, FramePerRound and every named animation and
    /// effect, keyed first by name and then by an int key.
    /// </summary>
    BattleConfig battleConfig;

    BattleTimeline timeline;

    /// <summary>
    /// Cards keyed by card ID, not by site; round data (AID, DID values, LessHp keys) refers to
    /// cards through these IDs. Both sides share this map, so IDs must be unique across sides or
    /// Add throws.
    /// </summary>
    Dictionary<int, BattleCard> battleCardsList = new Dictionary<int, BattleCard>();

    /// <summary>
    /// Arm-type name parts indexed by Arms - 1, so Arms must be 1 to 3; they are used to build
    /// effect names.
    /// </summary>
    string[] armTypesList = { "Bu", "Gong", "Ce" };

    BattleInfo battleInfo;

    /// <summary>
    /// Callback for the end of the battle; Start appends a BGM reset to it, so after Start it is
    /// never null.
    /// </summary>
    System.Action battleEndAction;

    FightFromType fightFromType;

    /// <summary>
    /// Key of the round to play next in battleInfo.round; ExecuteOneRound increments it by one for
    /// each round it handles.
    /// </summary>
    int curRound;

    public override string BG_Name
    {
        get
        {
            return "BattlePage/bg_0";
        }
    }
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
    public void init(BattleInfo battleInfo, System.Action battleEndAction, FightFromType fightFromType)
    {
        this.battleInfo = battleInfo;
        this.battleEndAction = battleEndAction;
        this.fightFromType = fightFromType;

        // The first key the round map enumerates becomes the starting round; since later rounds
        // are found by adding one, round keys must be consecutive from there.
        var iter = this.battleInfo.round.GetEnumerator();
        iter.MoveNext();
        curRound = iter.Current.Key;

        block();
        readConfig();
    }

    /// <summary>
    /// Prologue battles get no BlockWebResult component; all other fights get one added to this
    /// page's object.
    /// </summary>
    private void block()
    {
        if (isPrologue())
        {
            return;
        }

        MyDebug.LogError("Block");
        this.gameObject.AddComponent<BlockWebResult>();
    }

    /// <summary>
    /// Boss challenges use the boss config, prologue battles the prologue config and all other
    /// types the default; fightFromType must already be set, which init does before calling this.
    /// </summary>
    private void readConfig()
    {
        string resPath = "Battle/BattleConfig";

        if (fightFromType == FightFromType.TiaoZhanBoss)
        {
            resPath = "Battle/BattleConfig_Boss";
        }
        else if (isPrologue())
        {
            resPath = "Battle/BattleConfig_Prologue";
        }

        MyDebug.Log(resPath);
        TextAsset asset = Resources.Load(resPath) as TextAsset;
        battleConfig = JsonMapper.ToObject<BattleConfig>(asset.text);
    }

    private bool isPrologue()
    {
        return fightFromType == FightFromType.Prologue1 ||
            fightFromType == FightFromType.Prologue2;
    }

    public override void Start()
    {
        base.Start();
        timeline = new BattleTimeline();
        timeline.Parent = this.gameObject;

        BgmManager.SetBgm("Audios/BGM_zhandou");
        // Appended, not assigned: the action passed to init still runs, followed by switching back
        // to the main BGM. This combined delegate is what end invokes and what ShowResultPage
        // hands to the result page.
        battleEndAction += () =>
        {
            BgmManager.SetBgm("Audios/BGM_Main");
        };

        createUI();

        createAllCards();

        // fight is not called directly but through a BattleAction built with 90 frames, registered
        // after the cards' entry animations were queued by createAllCards.
        int frameCount = 90;
        BattleAction action = new BattleAction(frameCount, fight);
        timeline.RegistAction(action);
    }

    private void fight()
    {
        createStart();
        float startFrameCount = createSkillPanel();

        // createSkillPanel returns seconds; times 30 gives frames, e.g. 3.5 s becomes 105 frames,
        // and 0 when there are no skills or in a prologue.
        int startFrame = (int)(startFrameCount * 30);
        BattleAction action = new BattleAction(startFrame, () =>
        {
            ExecuteOneRound();
        });
        timeline.RegistAction(action);
    }

    /// <summary>
    /// Shows the battle-start image in front (z -30) and destroys it after 2 seconds; prologues
    /// skip it.
    /// </summary>
    private void createStart()
    {
        if (isPrologue())
        {
            return;
        }

        Goblin start = Goblin.CreateSimple(transform, new Vector3(0f, 0f, -30f),
            "BattlePage/zhandoukaishi", null, GBE_Anchor.MidCenter);
        start.gameObject.AddComponent<DestroyAtTime>().Init(2f);
    }

    /// <summary>
    /// Prologue battles have no skip button and no player info bars.
    /// </summary>
    private void createUI()
    {
        if (isPrologue())
        {
            return;
        }

        createSkipButton();
        createInfo();
    }

    private void createAllCards()
    {
        foreach (int key in battleInfo.attackCards.Keys)
        {
            // Positions are looked up by the card's key in attackCards, so every key must be valid
            // for AttackerPositions; defenders use DefenderPositions the same way.
            Vector3 pos = battleConfig.AttackerPositions[key];
            createCard(battleInfo.attackCards[key], pos, true);

            // Each card's entry animation is queued as it is created: attackers use MoveUp and
            // defenders MoveDown.
            addBattleAnimations(battleCardsList[battleInfo.attackCards[key].ID], "MoveUp");
        }
        foreach (int key in battleInfo.defenseCards.Keys)
        {
            Vector3 pos = battleConfig.DefenderPositions[key];
            BattleCardInfo info = battleInfo.defenseCards[key];
            // In boss challenges and both prologues every defender is built as a BattleBossCard;
            // attackers never are.
            if (isBossScene())
            {
                createBossCard(battleInfo.defenseCards[key], pos, false);
            }
            else
            {
                createCard(battleInfo.defenseCards[key], pos, false);
            }

            addBattleAnimations(battleCardsList[battleInfo.defenseCards[key].ID], "MoveDown");
        }
    }

    private bool isBossScene()
    {
        return fightFromType == FightFromType.TiaoZhanBoss || isPrologue();
    }

    /// <summary>
    /// Same as createCard but builds a BattleBossCard, which must derive from BattleCard to fit
    /// battleCardsList; its name uses Boss in place of the side.
    /// </summary>
    private void createBossCard(BattleCardInfo info, Vector3 pos, bool isMyCard)
    {
        BattleBossCard cardPanel = CreatePanel<BattleBossCard>(transform, translate(pos));
        cardPanel.setCardInfo(info);
        battleCardsList.Add(info.ID, cardPanel);

        cardPanel.name = string.Format("{0}: {1}", "Boss", info.Site);
        cardPanel.isMyCard = isMyCard;
    }

    /// <summary>
    /// Builds the two player bars: defender name and level at top right, attacker name and level at
    /// bottom left, both at z -30. Levels are shown one higher than stored, so Level 0 displays as
    /// 1.
    /// </summary>
    private void createInfo()
    {
        GameObject tr = new GameObject("top_right");
        tr.transform.parent = transform;
        tr.transform.localPosition = new Vector3(31, 97, -30f);
        Goblin.CreateSimple(tr.transform, new Vector3(0f, 0f, 0f), "BattlePage/top_right_bar", null, GBE_Anchor.MidCenter);

        ComUICtrl.CreatText(tr, new Vector3(0f, 3f, -1f), "OtherName", battleInfo.defensePlayer.NickName, new Color(0.15f, 0.75f, 1.0f),
            FontSize.MID, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(tr, new Vector3(30, 3f, -1f), "OtherLevel", edStr.Inst.GetStr("DENG_JI") + " " + (battleInfo.defensePlayer.Level + 1).ToString(), Color.white,
            FontSize.MID, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0f);

        GameObject bl = new GameObject("bottom_left");
        bl.transform.parent = transform;
        bl.transform.localPosition = new Vector3(-31f, -97f, -30f);
        Goblin.CreateSimple(bl.transform, new Vector3(0f, 0f, 0f), "BattlePage/bottom_left_bar", null, GBE_Anchor.MidCenter);

        ComUICtrl.CreatText(bl, new Vector3(-30f, 3f, -1f), "SelfName", battleInfo.attackPlayer.NickName, new Color(0.75f, 0.39f, 0.20f),
            FontSize.MID, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Right, 100, 0f);
        ComUICtrl.CreatText(bl, new Vector3(0f, 3f, -1f), "SelfLevel", edStr.Inst.GetStr("DENG_JI") + " " + (battleInfo.attackPlayer.Level + 1).ToString(), Color.white,
            FontSize.MID, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Right, 100, 0f);
    }

    /// <summary>
    /// Opens the result page with the fight type, the battle data and the end action (including the
    /// BGM reset from Start), then destroys this page; the end action is handed over here, not
    /// invoked.
    /// </summary>
    private void ShowResultPage()
    {
        var page = CreatePage<FightResultMeths>(true);
        page.fightFromType = fightFromType;
        page.fightingEndAction = battleEndAction;
        page.fightResult = this.battleInfo;
        this.DestroySelf();
    }

    /// <summary>
    /// The skip button calls skip; it is still created while the new-player guide runs, but
    /// disabled.
    /// </summary>
    private void createSkipButton()
    {
        ImageButton btn = ComUICtrl.CreateImageButton(gameObject, new Vector3(60.2f, 0f, -1f), "BattlePage/right_button",
            skip, edStr.Inst.GetStr("TIAO_GUO"), SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        if (NewGuidePage.isGuiding)
        {
            btn.controlIsEnabled = false;
        }
    }

    /// <summary>
    /// Creates a normal card panel at the translated position, registers it under its ID and names
    /// it Attack or Defender plus its site.
    /// </summary>
    private void createCard(BattleCardInfo info, Vector3 pos, bool isMyCard)
    {
        BattleCard cardPanel = CreatePanel<BattleCard>(transform, translate(pos));
        cardPanel.setCardInfo(info);
        battleCardsList.Add(info.ID, cardPanel);

        cardPanel.name = string.Format("{0}: {1}", isMyCard ? "Attack" : "Defender", info.Site);
        cardPanel.isMyCard = isMyCard;
    }

    /// <summary>
    /// Maps a config pixel position to local units: x is centred on 320, y is flipped around 480 so
    /// a larger config y lies lower, and both are divided by 4.8; z is kept. Example: (320, 480)
    /// becomes (0, 0) and (560, 240) becomes (50, 50).
    /// </summary>
    private Vector3 translate(Vector3 pos)
    {
        pos.x = (pos.x - 320) / 4.8f;
        pos.y = (480 - pos.y) / 4.8f;
        return pos;
    }

    private void ExecuteOneRound()
    {
        // Rounds run until curRound is not a key of battleInfo.round; what follows then depends on
        // the fight type. A non-empty Command that none of the branches below handles schedules
        // nothing, so playback stops there.
        if (battleInfo.round.ContainsKey(curRound))
        {
            BattleRoundInfo oneRoundInfo = battleInfo.round[curRound];
            // An empty Command is a normal attack round: it is played and the next round follows
            // after FramePerRound frames.
            if (string.IsNullOrEmpty(oneRoundInfo.Command))
            {
                Play(oneRoundInfo);

                BattleAction action = new BattleAction(battleConfig.FramePerRound, ExecuteOneRound);
                timeline.RegistAction(action);
                curRound++;
            }
            else if (oneRoundInfo.Command == "MoveUp")
            {
                // MoveUp plays the MoveUp animation on each card whose ID is a DID value, then
                // waits 34 frames longer than a normal round.
                foreach (var pair in oneRoundInfo.DID)
                {
                    BattleCard card = battleCardsList[pair.Value];
                    addBattleAnimations(card, "MoveUp");
                }

                BattleAction action = new BattleAction(battleConfig.FramePerRound + 34, ExecuteOneRound);
                timeline.RegistAction(action);
                curRound++;
            }
            else if (oneRoundInfo.Command.StartsWith("Talk"))
            {
                // The first five characters, Talk plus one separator, are cut off and the rest is
                // a string-table key; [Username] in the text is replaced by the player's nickname.
                string key = oneRoundInfo.Command.Substring(5);
                string talk = edStr.Inst.GetStr(key);
                talk = talk.Replace("[Username]", GameDataMng.UserInfo.NickName);
                // The speaker is the AID card; its image comes from the card data for its CID, and
                // the dialog gets the inverse of isMyCard.
                BattleCard card = battleCardsList[oneRoundInfo.AID];
                int cid = card.BattleCardInfo.CID;
                CardOrgAttr cardInfo = GameDataMng.GameInfo.CardAllInfo[cid];
                BattleDialog dialog = CreatePanel<BattleDialog>(transform, Vector3.zero);
                dialog.Init(cardInfo.Image, talk, !card.isMyCard);
                dialog.gameObject.AddComponent<DestroyAtTime>().Init(2f);

                // The dialog lives 2 seconds; the next round waits FramePerRound plus 45 frames.
                BattleAction action = new BattleAction((battleConfig.FramePerRound + 15 * 3), ExecuteOneRound);
                timeline.RegistAction(action);
                curRound++;
            }
            else if (oneRoundInfo.Command == "Rename")
            {
                // curRound advances first because both paths call ExecuteOneRound again, directly
                // or as the rename page's EndAction; without this the Rename round would repeat
                // endlessly.
                curRound++;
                // The rename page opens only when the user's items contain key 14; otherwise the
                // round is passed over at once.
                if (GameDataMng.UserInfo.userItem.ContainsKey(14))
                {
                    var page = CreatePage<ChangeNamePage>(false);
                    page.IsSingle = true;
                    page.EndAction = this.ExecuteOneRound;
                }
                else
                {
                    ExecuteOneRound();
                }
            }
        }
        else if (fightFromType == FightFromType.Prologue1)
        {
            // After the first prologue battle the second is loaded from the Prologue_2 resource
            // and shown on a new BattlePage with no end action; that page's own Start still adds
            // the BGM reset.
            TextAsset asset = Resources.Load("Battle/Prologue_2") as TextAsset;
            JsonData data = JsonMapper.ToObject(asset.text);
            BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(data);
            var page = PagesRoot.CreatePage<BattlePage>(true);
            page.init(battleInfo, null, FightFromType.Prologue2);
        }
        else if (fightFromType == FightFromType.Prologue2)
        {
            // After the second prologue the flow continues on Prologue2Page; battleEndAction is
            // not invoked on this path.
            this.CreatePage<Prologue2Page>(true);
        }
        else if (fightFromType == FightFromType.TiaoZhanBoss)
        {
            // Boss challenges finish through end after 30 more frames, with no result page.
            BattleAction action = new BattleAction(30, end);
            timeline.RegistAction(action);
        }
        else
        {
            // Every other fight type opens the result page after 30 frames.
            BattleAction action = new BattleAction(30, ShowResultPage);
            timeline.RegistAction(action);
        }
    }

    /// <summary>
    /// Only reachable through the skip button, which prologues lack: boss challenges call end at
    /// once, all other fights open the result page at once.
    /// </summary>
    private void skip()
    {
        if (fightFromType == FightFromType.TiaoZhanBoss)
        {
            end();
        }
        else
        {
            ShowResultPage();
        }
    }

    /// <summary>
    /// Runs the end action, which includes the BGM reset from Start, then destroys this page.
    /// </summary>
    private void end()
    {
        if (battleEndAction != null)
            battleEndAction();
        DestroySelf();
    }

    private void Play(BattleRoundInfo oneRoundInfo)
    {
        // The attacker's sound, attack animation and attack effect are queued once, before any
        // target is handled.
        BattleCard bcAttacker = battleCardsList[oneRoundInfo.AID];
        bcAttacker.playFightSE();

        string attackerAnimName = getCardAttackAnimName(bcAttacker);
        addBattleAnimations(bcAttacker, attackerAnimName);

        string attackEffectName = getAttackEffectName(bcAttacker);
        addBattleEffects(bcAttacker, attackEffectName);

        // DID maps a per-round key to a target's card ID; Harm and Crit use the same per-round
        // key, while LessHp is keyed by card ID.
        foreach (var pair in oneRoundInfo.DID)
        {
            BattleCard bcBeaten = battleCardsList[pair.Value];

            string framesEffectName = getBeatenEffectName(bcAttacker, bcBeaten);
            addBattleEffects(bcBeaten, framesEffectName);

            string attackerToBeatenEffectName = getAttackerToBeatenEffectName(bcAttacker, bcBeaten);
            // The effect drawn between attacker and target is placed relative to both cards; see
            // the two-card addBattleEffect.
            addBattleEffects(bcAttacker, bcBeaten, attackerToBeatenEffectName);

            int beatenKey = pair.Key;
            int harm = oneRoundInfo.Harm[beatenKey];
            // Zero harm is a miss: a miss effect and miss animation, and no number. Any other
            // value shows as a number, in the critical style when Crit holds this key; Crit may be
            // null, but DID, Harm and LessHp are read without checks.
            if (harm == 0)
            {
                addBattleEffects(bcBeaten, "miss");

                string cardAnimName = getCardMissAnimName(bcBeaten);
                addBattleAnimations(bcBeaten, cardAnimName);
            }
            else
            {
                if (oneRoundInfo.Crit != null && oneRoundInfo.Crit.ContainsKey(beatenKey))
                {
                    addNumberEffects(bcBeaten, "critical", harm);

                    string cardAnimName = getCardBeatenAnimName(bcBeaten);
                    addBattleAnimations(bcBeaten, cardAnimName);
                }
                else
                {
                    addNumberEffects(bcBeaten, "normal", harm);

                    string cardAnimName = getCardBeatenAnimName(bcBeaten);
                    addBattleAnimations(bcBeaten, cardAnimName);
                }
            }
        }

        // HP values are set through an action whose delay is 5 frames shorter than the
        // FramePerRound delay ExecuteOneRound registers for the next round; each LessHp pair is a
        // card ID and the value passed to setLessHp.
        BattleAction action = new BattleAction(battleConfig.FramePerRound - 5, () =>
            {
                foreach (var pair in oneRoundInfo.LessHp)
                {
                    battleCardsList[pair.Key].setLessHp(pair.Value);
                }
            }
            );
        timeline.RegistAction(action);
    }

    /// <summary>
    /// All entries of one effect share a single new object id, so its Create, Update and Destroy
    /// entries address the same spawned object; an effect name missing from the config is skipped
    /// silently.
    /// </summary>
    private void addBattleEffects(BattleCard bcAttacker, BattleCard bcBeaten, string a2bEffectName)
    {
        if (!battleConfig.BattleAnimationsList.ContainsKey(a2bEffectName))
        {
            return;
        }
        int objectId = timeline.NextObjectId();
        Dictionary<int, BattleAnimation> effects = battleConfig.BattleAnimationsList[a2bEffectName];
        foreach (BattleAnimation animation in effects.Values)
        {
            addBattleEffect(objectId, bcAttacker, bcBeaten, animation);
        }
    }

    /// <summary>
    /// Entries are changed on a new BattleAnimation built from the config entry, not on the entry
    /// itself. CreateGoblin and CreateFrameSheet start at the attacker's local position plus the
    /// configured offset.
    /// </summary>
    private void addBattleEffect(int objectId, BattleCard bcAttacker, BattleCard bcBeaten, BattleAnimation animation)
    {
        BattleAnimation commandAnimation = new BattleAnimation(animation);
        Vector3 attackerPosition = bcAttacker.transform.localPosition;
        Vector3 beatenPosition = bcBeaten.transform.localPosition;
        if (animation.Command == "CreateGoblin")
        {
            commandAnimation.Position += attackerPosition;

            // Angle in degrees from attacker to target, measured from straight up: a target
            // directly above gives atan2(0, dy) = 0, one directly to the right gives atan2(-dx, 0)
            // = -90.
            float angle = (float)(Math.Atan2(attackerPosition.x - beatenPosition.x, beatenPosition.y - attackerPosition.y)
                / Math.PI * 180);
            commandAnimation.Rotation.z += angle;
            addCreateGoblinCommand(objectId, commandAnimation);
        }
        else if (animation.Command == "CreateFrameSheet")
        {
            commandAnimation.Position += attackerPosition;
            addCreateFrameSheetCommand(objectId, commandAnimation);
        }
        else if (animation.Command == "Destroy")
        {
            addDestroyCommand(objectId, commandAnimation);
        }
        else if (animation.Command == "Update")
        {
            // Update moves the spawned object by the attacker-to-target vector plus the configured
            // offset, carrying it from the attacker to the target.
            commandAnimation.Position = commandAnimation.Position + beatenPosition - attackerPosition;
            addUpdateCommand(objectId, commandAnimation);
        }
        else
        {
            MyDebug.LogError("unknown command");
        }
    }

    /// <summary>
    /// Only the feng frame sheet gets a frame count (11) and rate (15); every other sheet is sent
    /// with 0 for both.
    /// </summary>
    private void addCreateFrameSheetCommand(int objectId, BattleAnimation animation)
    {
        int frameNum = 0;
        int frameRate = 0;
        if (animation.ResourceName == "BattlePage/feng/feng")
        {
            frameNum = 11;
            frameRate = 15;

            // Mirroring follows the parity of the new instance's hash code divided by 100: 1234
            // gives 12, even, so it is turned 180 on y; 1334 gives 13 and is not.
            int hash = animation.GetHashCode();
            if (hash / 100 % 2 == 0)
            {
                animation.Rotation.y = 180;
            }
        }

        BCCreateFrameSheet cFrames = new BCCreateFrameSheet()
        {
            ObjectId = objectId,
            FrameSheetName = animation.ResourceName,
            FrameNum = frameNum,
            FrameRate = frameRate,

            StartFrame = animation.StartFrame,

            Position = animation.Position,
            Scale = animation.Scale,
            Rotation = animation.Rotation,
            Color = animation.Color
        };
        timeline.RegistCommand(cFrames);
    }

    /// <summary>
    /// Same shape as addBattleEffects but for damage numbers; the effect name is critical or
    /// normal.
    /// </summary>
    private void addNumberEffects(BattleCard card, string effectName, int harm)
    {
        if (!battleConfig.BattleAnimationsList.ContainsKey(effectName))
        {
            return;
        }
        int objectId = timeline.NextObjectId();
        Dictionary<int, BattleAnimation> effects = battleConfig.BattleAnimationsList[effectName];
        foreach (BattleAnimation animation in effects.Values)
        {
            addNumberEffect(objectId, card, animation, harm);
        }
    }

    private void addNumberEffect(int objectId, BattleCard card, BattleAnimation animation, int harm)
    {
        BattleAnimation commandAnimation = new BattleAnimation(animation);
        if (animation.Command == "CreateNumber")
        {
            // CreateNumber starts at the card's world position plus the offset and shows -harm, so
            // 120 damage appears as -120; Update entries here are not offset.
            commandAnimation.Position += card.transform.position;
            addCreateNumberCommand(objectId, commandAnimation, -harm);
        }
        else if (animation.Command == "Destroy")
        {
            addDestroyCommand(objectId, commandAnimation);
        }
        else if (animation.Command == "Update")
        {
            addUpdateCommand(objectId, commandAnimation);
        }
        else
        {
            MyDebug.LogError("unknown command");
        }
    }

    /// <summary>
    /// Single-card effects (attack, beaten, miss) follow the same one-id-per-effect rule.
    /// </summary>
    private void addBattleEffects(BattleCard card, string effectName)
    {
        if (!battleConfig.BattleAnimationsList.ContainsKey(effectName))
        {
            return;
        }
        int objectId = timeline.NextObjectId();
        Dictionary<int, BattleAnimation> effects = battleConfig.BattleAnimationsList[effectName];
        foreach (BattleAnimation animation in effects.Values)
        {
            addBattleEffect(objectId, card, animation);
        }
    }

    private void addBattleEffect(int objectId, BattleCard card, BattleAnimation animation)
    {
        BattleAnimation commandAnimation = new BattleAnimation(animation);
        // Create entries are offset by the card's world position, unlike the two-card version,
        // which uses local positions; Update and Destroy entries are passed on unchanged.
        if (animation.Command == "CreateGoblin")
        {
            commandAnimation.Position += card.transform.position;
            addCreateGoblinCommand(objectId, commandAnimation);
        }
        else if (animation.Command == "CreateAnimation")
        {

            commandAnimation.Position += card.transform.position;
            addCreateAnimationCommand(objectId, commandAnimation);
        }
        else if (animation.Command == "Destroy")
        {
            addDestroyCommand(objectId, commandAnimation);
        }
        else if (animation.Command == "Update")
        {
            addUpdateCommand(objectId, commandAnimation);
        }
        else
        {
            MyDebug.LogError("unknown command");
        }
    }

    /// <summary>
    /// Copies the entry's name, start frame and transform into a BCCreateAnimation for the given
    /// object id.
    /// </summary>
    private void addCreateAnimationCommand(int objectId, BattleAnimation animation)
    {
        BCCreateAnimation cAnimation = new BCCreateAnimation()
        {
            ObjectId = objectId,
            AnimationName = animation.ResourceName,

            StartFrame = animation.StartFrame,

            Position = animation.Position,
            Scale = animation.Scale,
            Rotation = animation.Rotation,
            Color = animation.Color
        };
        timeline.RegistCommand(cAnimation);
    }

    /// <summary>
    /// Like addCreateGoblinCommand, with the number to draw added.
    /// </summary>
    private void addCreateNumberCommand(int objectId, BattleAnimation animation, int number)
    {
        BCCreateNumber cGoblin = new BCCreateNumber()
        {
            ObjectId = objectId,
            TextureName = animation.ResourceName,
            Number = number,

            StartFrame = animation.StartFrame,

            Position = animation.Position,
            Scale = animation.Scale,
            Rotation = animation.Rotation,
            Color = animation.Color
        };
        timeline.RegistCommand(cGoblin);
    }

    /// <summary>
    /// Destroy needs only the object id and the start frame.
    /// </summary>
    private void addDestroyCommand(int objectId, BattleAnimation animation)
    {
        BCDestroy cGoblin = new BCDestroy()
        {
            ObjectId = objectId,
            StartFrame = animation.StartFrame
        };
        timeline.RegistCommand(cGoblin);
    }

    private void addCreateGoblinCommand(int objectId, BattleAnimation animation)
    {
        BCCreateGoblin cGoblin = new BCCreateGoblin()
        {
            ObjectId = objectId,
            TextureName = animation.ResourceName,

            StartFrame = animation.StartFrame,

            Position = animation.Position,
            Scale = animation.Scale,
            Rotation = animation.Rotation,
            Color = animation.Color
        };
        timeline.RegistCommand(cGoblin);
    }

    /// <summary>
    /// Card animations act on the card itself: its GameObject is registered under a new id on every
    /// call, so repeated animations on one card get different ids. Only Update entries are
    /// accepted, and they are passed as the config entries themselves.
    /// </summary>
    private void addBattleAnimations(BattleCard card, string cardAnimName)
    {
        if (!battleConfig.BattleAnimationsList.ContainsKey(cardAnimName))
        {
            return;
        }
        int objectId = timeline.RegistObject(card.gameObject);
        Dictionary<int, BattleAnimation> animations = battleConfig.BattleAnimationsList[cardAnimName];
        foreach (BattleAnimation animation in animations.Values)
        {
            if (animation.Command == "Update")
            {
                addUpdateCommand(objectId, animation);
            }
            else
            {
                MyDebug.LogError("unknown command");
            }
        }
    }

    /// <summary>
    /// Names combine the side name, the attacker's arm type and a suffix; e.g. my card with Arms 2
    /// attacking gives MyCardAttackGongEffect1.
    /// </summary>
    private string getAttackEffectName(BattleCard bcAttacker)
    {
        string effectName = getCardAttackAnimName(bcAttacker);
        effectName += armTypesList[bcAttacker.BattleCardInfo.Arms - 1];
        effectName += "Effect1";
        return effectName;
    }

    /// <summary>
    /// Uses the target's beaten name with the attacker's arm type, e.g. an Arms 1 attacker hitting
    /// an enemy card gives EnemyCardBeatenBuEffect1.
    /// </summary>
    private string getBeatenEffectName(BattleCard bcAttacker, BattleCard bcBeaten)
    {
        string effectName = getCardBeatenAnimName(bcBeaten);
        effectName += armTypesList[bcAttacker.BattleCardInfo.Arms - 1];
        effectName += "Effect1";
        return effectName;
    }

    /// <summary>
    /// Same prefix as getAttackEffectName but with Effect2, the effect drawn between the two cards.
    /// </summary>
    private string getAttackerToBeatenEffectName(BattleCard bcAttacker, BattleCard bcBeaten)
    {
        string attackerAnimName = getCardAttackAnimName(bcAttacker);
        string effectName = attackerAnimName;
        effectName += armTypesList[bcAttacker.BattleCardInfo.Arms - 1];
        effectName += "Effect2";
        return effectName;
    }

    /// <summary>
    /// Unlike the create commands, an update carries FrameNum, which RegistMotion copies into a
    /// BattleMotion.
    /// </summary>
    private void addUpdateCommand(int objectId, BattleAnimation animation)
    {
        BCUpdate cUpdate = new BCUpdate()
        {
            ObjectId = objectId,
            StartFrame = animation.StartFrame,
            FrameNum = animation.FrameNum,

            Position = animation.Position,
            Scale = animation.Scale,
            Rotation = animation.Rotation,
            Color = animation.Color
        };
        timeline.RegistCommand(cUpdate);
    }

    /// <summary>
    /// Boss cards use Boss names; otherwise the side decides, MyCard for attackers and EnemyCard
    /// for defenders. getCardMissAnimName and getCardAttackAnimName follow the same rule.
    /// </summary>
    private string getCardBeatenAnimName(BattleCard card)
    {
        string animName = string.Empty;
        if (isBossCard(card))
        {
            animName = "BossBeaten";
        }
        else if (card.isMyCard)
        {
            animName = "MyCardBeaten";
        }
        else
        {
            animName = "EnemyCardBeaten";
        }
        return animName;
    }

    /// <summary>
    /// A card counts as a boss only on the defending side of a boss challenge or a prologue.
    /// </summary>
    private bool isBossCard(BattleCard card)
    {
        if (card.isMyCard)
        {
            return false;
        }
        return isBossScene();
    }

    private string getCardMissAnimName(BattleCard card)
    {
        string animName = string.Empty;
        if (isBossCard(card))
        {
            animName = "BossMiss";
        }
        else if (card.isMyCard)
        {
            animName = "MyCardMiss";
        }
        else
        {
            animName = "EnemyCardMiss";
        }
        return animName;
    }

    private string getCardAttackAnimName(BattleCard bcAttacker)
    {
        string attackerAnimName = string.Empty;
        if (isBossCard(bcAttacker))
        {
            attackerAnimName = "BossAttack";
        }
        else if (bcAttacker.isMyCard)
        {
            attackerAnimName = "MyCardAttack";
        }
        else
        {
            attackerAnimName = "EnemyCardAttack";
        }
        return attackerAnimName;
    }

    /// <summary>
    /// Lists triggered skills per side in skill panels and returns how long they stay, in seconds.
    /// </summary>
    private float createSkillPanel()
    {
        if (isPrologue())
        {
            return 0f;
        }

        List<string> leftSkillList = new List<string>();
        List<string> rightSkillList = new List<string>();

        // Each SkillTigger value is a card ID: an attacker's skill goes to the left list, else a
        // defender's to the right; IDs matching neither side are dropped.
        foreach (var pair in battleInfo.SkillTigger)
        {
            bool haveSkill = false;
            foreach (var pack in battleInfo.attackCards)
            {
                if (pack.Value.ID == pair.Value)
                {
                    OneSkillInfo skillInfo = GameDataMng.GameInfo.CardSkill[pack.Value.Skill];
                    leftSkillList.Add(
                        GameDataMng.GameInfo.CardAllInfo[pack.Value.CID].Name + " " + skillInfo.Name
                        + " " + edStr.Inst.GetStr("DENG_JI") + ":" + skillInfo.Level);
                    haveSkill = true;
                    break;
                }
            }
            if (haveSkill)
            {
                continue;
            }
            foreach (var pack in battleInfo.defenseCards)
            {
                if (pack.Value.ID == pair.Value)
                {
                    OneSkillInfo skillInfo = GameDataMng.GameInfo.CardSkill[pack.Value.Skill];
                    rightSkillList.Add(
                        GameDataMng.GameInfo.CardAllInfo[pack.Value.CID].Name + " " + skillInfo.Name
                        + " " + edStr.Inst.GetStr("DENG_JI") + ":" + skillInfo.Level);

                    break;
                }
            }
        }

        // Each panel's portrait uses the first card on that side with UseStatus 1, or CID 0 if
        // there is none.
        int attackCID = 0;
        foreach (var pair in battleInfo.attackCards)
        {
            if (pair.Value.UseStatus == 1)
            {
                attackCID = pair.Value.CID;
                break;
            }
        }
        int defenseCID = 0;
        foreach (var pair in battleInfo.defenseCards)
        {
            if (pair.Value.UseStatus == 1)
            {
                defenseCID = pair.Value.CID;
                break;
            }
        }

        // Display time is 2 s plus 0.5 s per line on the longer side, e.g. 3 left and 1 right give
        // 3.5 s; with no skills it stays 0 and no panel is made.
        int maxSkillCount = Math.Max(leftSkillList.Count, rightSkillList.Count);
        float dualTime = 0f;
        if (maxSkillCount > 0)
        {
            dualTime = 2.0f + maxSkillCount * 0.5f;
        }
        if (leftSkillList.Count > 0)
        {
            SkillEffPanel skillEffPanel = CreatePanel<SkillEffPanel>(
                transform, Vector3.zero);
            skillEffPanel.Init(attackCID, leftSkillList, false);
            skillEffPanel.gameObject.AddComponent<DestroyAtTime>().Init(dualTime);
        }

        if (rightSkillList.Count > 0)
        {
            SkillEffPanel skillEffPanel = CreatePanel<SkillEffPanel>(
                transform, Vector3.zero);
            skillEffPanel.Init(defenseCID, rightSkillList, true);
            skillEffPanel.gameObject.AddComponent<DestroyAtTime>().Init(dualTime);
        }

        return dualTime;
    }

    /// <summary>
    /// Advances the timeline once per Unity frame, so every frame count in this page counts Update
    /// calls.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        timeline.Update();
    }
}

/// <summary>
/// One round as read by BattlePage: AID is the acting card's ID, DID maps per-round keys to target
/// card IDs, Harm and Crit share those keys, LessHp maps card IDs to values for setLessHp, and
/// Command selects a special round.
/// </summary>
public class BattleRoundInfo
{
    public int defenseID;
    public int harm;
    public int crit;
    public int AID;
    public int ASkill;
    public Dictionary<int, int> LessHp;



    public Dictionary<int, int> DID;
    public Dictionary<int, int> Harm;
    public Dictionary<int, int> Crit;

    public Dictionary<int, int> DSkill;
    public Dictionary<int, int> BeHarm;


    public string Command;
}
