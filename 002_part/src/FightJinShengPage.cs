/*
 * Shows the promotion screen after a siege-war rank-up by comparing the previous official rank
 * with the newly reached one. SetData stores the new rank id. Start plays a cheer sound, adds a
 * blink prompt and a background frame, then reads the new and previous entries from
 * GameInfo.Official. It packs the formatted strings into a cJinShengUp, which init turns into
 * UpgradeData rows that SetTextData lays out. When the blink callback fires, the page is
 * destroyed, the siege-war page opens and a share dialog may follow.
 */
using System.Collections.Generic;
using UnityEngine;

// 攻城战 晋升
public class FightJinShengPage : UpgradeBase
    {
        /// <summary>
        /// Holds the formatted old and new strings built in Start; init reads every field of it, so
        /// it must be assigned first.
        /// </summary>
        private cJinShengUp jinShengUp;
        /// <summary>
        /// Key into GameInfo.Official for the newly reached rank; the previous rank is read at key
        /// mainCityId - 1.
        /// </summary>
        private int mainCityId;

        public override void Start()
        {
            base.Start();

            SEManager.playSE("Audios/huanhu");

            // 是否绑定微博进行提示
            ComUICtrl.CreateBlink(gameObject,
                () =>
                {
                    DestroySelf();
                    // 调转页面
                    MainMenuMeths.Inst.CreateGongChengZhanPage();
                    postWeibo();
                },
                -79.25f,
                -100f
                );

            Goblin.Create(transform, "UpGrade/Kuang_BG", new UnityEngine.Vector3(0, 4.415939f,
                        2f), gbd_TiaoZhan.bossJiFen);

            // Start reads mainCityId, so SetData must be called before Start runs; otherwise the
            // lookup uses the default 0.
            FightCityReward newMil = GameDataMng.GameInfo.Official[mainCityId];

            string oldGuZhi = string.Empty;
            string newGuZhi = string.Empty;
            string oldUserAttack = string.Empty;
            string newUserAttack = string.Empty;
            string oldUserFence = string.Empty;
            string newUserFence = string.Empty;
            string oldUserLife = string.Empty;
            string newUserLife = string.Empty;

            // With a previous rank, old values get an arrow suffix and new ones a colour prefix:
            // for mainCityId 3, entry 2's AddATN becomes old + percent + arrow, and entry 3's
            // becomes colour + new + percent. Without key mainCityId - 1, the old side stays empty
            // and new values are shown with no colour or percent.
            if (GameDataMng.GameInfo.Official.ContainsKey(mainCityId - 1))
            {
                oldGuZhi = GameDataMng.GameInfo.Official[mainCityId - 1].Name + edStr.Inst.GetStr("JIAN_TOU");
                newGuZhi = edStr.Inst.GetStr("COMMON_YELLOW") + newMil.Name;
                oldUserAttack = GameDataMng.GameInfo.Official[mainCityId - 1].AddATN + edStr.Inst.GetStr("PERCENT") + edStr.Inst.GetStr("JIAN_TOU");
                newUserAttack = edStr.Inst.GetStr("COMMON_GREEN") + newMil.AddATN + edStr.Inst.GetStr("PERCENT");
                oldUserFence = GameDataMng.GameInfo.Official[mainCityId - 1].AddDEF + edStr.Inst.GetStr("PERCENT") + edStr.Inst.GetStr("JIAN_TOU");
                newUserFence = edStr.Inst.GetStr("COMMON_GREEN") + newMil.AddDEF + edStr.Inst.GetStr("PERCENT");
                oldUserLife = GameDataMng.GameInfo.Official[mainCityId - 1].AddAHP + edStr.Inst.GetStr("PERCENT") + edStr.Inst.GetStr("JIAN_TOU");
                newUserLife = edStr.Inst.GetStr("COMMON_GREEN") + newMil.AddAHP + edStr.Inst.GetStr("PERCENT");
            }
            else
            {
                oldGuZhi = string.Empty;
                newGuZhi = newMil.Name;
                oldUserAttack = string.Empty;
                newUserAttack = newMil.AddATN + string.Empty;
                oldUserFence = string.Empty;
                newUserFence = newMil.AddDEF + string.Empty;
                oldUserLife = string.Empty;
                newUserLife = newMil.AddAHP + string.Empty;
            }

            jinShengUp = new cJinShengUp()
            {
                guzhiOld = oldGuZhi,
                guzhiNew = newGuZhi,
                userOldAttack = oldUserAttack,
                userNewAttack = newUserAttack,
                userOldDefence = oldUserFence,
                userNewDefence = newUserFence,
                userOldLife = oldUserLife,
                userNewLife = newUserLife
            };

            init();
            SetLvUpObj("CityFightUIInfo/map/jinSheng");
        }

        public void SetData(int mainCityId)
        {
            this.mainCityId = mainCityId;
        }

        private void init()
        {
            // Each row is label, old value, new value; the rank row has an empty label and the
            // stat rows pad the old value with three spaces.
            UpgradeData upGuzhi = new UpgradeData(string.Empty, jinShengUp.guzhiOld.ToString()
                , jinShengUp.guzhiNew == null ? string.Empty : jinShengUp.guzhiNew.ToString());
            UpgradeData upUserAttack = new UpgradeData(edStr.Inst.GetStr("ALL_GONG_JI_LI"), "   "
                 + jinShengUp.userOldAttack.ToString(),
                jinShengUp.userNewAttack == null ? string.Empty : jinShengUp.userNewAttack.ToString());
            UpgradeData upUserDefence = new UpgradeData(edStr.Inst.GetStr("ALL_FANG_YU_LI"), "   "
                 + jinShengUp.userOldDefence.ToString(),
                jinShengUp.userNewDefence == null ? string.Empty : jinShengUp.userNewDefence.ToString());
            UpgradeData upUserLife = new UpgradeData(edStr.Inst.GetStr("ALL_SHENG_MING_ZHI"), "   "
                 + jinShengUp.userOldLife.ToString(),
                jinShengUp.userNewLife == null ? string.Empty : jinShengUp.userNewLife.ToString());
            // The add order is the on-screen order: rank, attack, defence, life, from top to
            // bottom.
            List<UpgradeData> lisUpgradeData = new List<UpgradeData>();
            lisUpgradeData.Add(upGuzhi);
            lisUpgradeData.Add(upUserAttack);
            lisUpgradeData.Add(upUserDefence);
            lisUpgradeData.Add(upUserLife);

            SetTextData(lisUpgradeData);
        }

        private void SetTextData(List<UpgradeData> upgradeDataList)
        {
            // 恭喜主公晋升
            var congXiZhuGong = ComUICtrl.CreatText(this.gameObject, new UnityEngine.Vector3(0, 30.3f, -2f),
                "jinShengText", edStr.Inst.GetStr("GONG_XI_ZHU_GONG_JIN_SHENG"),
                Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

            // Rows start at x -19.7 and y 17 and move down 9.5 per row, so the four rows sit at y
            // 17, 7.5, -2 and -11.5.
            float startX = -28.0f + 8.3f;
            float startY = 17f;
            float tixian = -4.5f;
            int count = 0;

            foreach (UpgradeData upData in upgradeDataList)
            {
                // The three UpgradeData parts are joined into one text, so spacing, arrow and
                // colour all come from the strings themselves.
                var textShow = ComUICtrl.CreatText(this.gameObject, new UnityEngine.Vector3(startX, startY, -2f),
                    "upgradeDataListDataItem", upData.upTypeStr + upData.upOrgValue + upData.upCurValue,
                    Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);

                // A line sprite is parented to each row's text, offset 20.3 right and 4.5 down,
                // and scaled to 0.424 of its width.
                var baiXian = Goblin.CreateSimple(textShow.transform, new UnityEngine.Vector3(20.3f, tixian), "CommonBtnUI/BaiXian");
                baiXian.transform.localScale = new UnityEngine.Vector3(0.424f, 1f);

                startY += -9.5f;
                count++;
            }
        }


        private static void postWeibo()
        {
            // The share dialog is offered only when a social account is bound; otherwise this does
            // nothing.
            if (SocialNetworkFactory.getSocialNetworkHelper().IsBind())
            {
                // 获取当前区域
                string curArea = GameDataMng.GameInfo.AreaInfo[MainMenuMeths.CurAreaID
                   - 1].Name;
                // 获取上一个官职
                FightCityReward curMil
                    = GameDataMng.GameInfo.Official[MainMenuMeths.CurAreaID - 1];
                string curName = curMil.Name;

                SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.JinShengJiangLi;

                var dialog = PagesRoot.CreatePage<SocialNetworkDialog>(false);
                // Tip gets the fixed amount 200 substituted; Content gets the area name and rank
                // name, both looked up at CurAreaID - 1.
                dialog.Tip = string.Format(edStr.Inst.GetStr("WEI_BO_TIP_JIA_TONG_QIAN"), 200);
                dialog.Content = string.Format(edStr.Inst.GetStr("WEI_BO_CONTENT_JIN_SHENG"), curArea, curName);
            }
        }

        /// <summary>
        /// Repeats the blink callback's steps in the same order: close this page, open the
        /// siege-war page, then offer the share dialog.
        /// </summary>
        private void aah()
        {
            DestroySelf();
            // 调转页面
            MainMenuMeths.Inst.CreateGongChengZhanPage();
            postWeibo();
        }
    }
