/*
 * Types one localized text out character by character, driven by a frame counter in Update, then
 * shows a blinking prompt. Screen taps do nothing until typing has finished. After that, a tap
 * closes the page and either opens ChangeNamePage or runs the main-menu setup directly.
 */
using UnityEngine;
using System;

public class FirstLogin_TextPage : PageBase
{

		private SpriteText info;
		private int curStep = 0; //测试进行的當前step
        private string infoStr = edStr.Inst.GetStr("ZHU_GONG_KUAI_XING");
		private const int STEP_FRAME_CHAR = 6; //每6帧显示一个字
		private const int STEP_FRAME_LINE = 6 * 200; //每一行有 200个字， 1200帧
		private const int STEP_FRAME_PAGE = 6 * 200 * 100; //每一页有 100行，120,000帧
		private const int STEP_FRAME_MAX = 6 * 200 * 100 * 10; //最大界面有10页
		private static Action ii = null;

		public override int BG_Top_Y {
				get {
						return MAIN_TOP;
				}
		}

		public override int BG_Botton_Y {
				get {
						return MAIN_BOTTON;
				}
		}

		public override void Start ()
		{
				base.Start ();
				
				//添加背景按钮用来处理点击屏幕的功能
	ComUICtrl.CreateBGButton (gameObject, new Rect (-640f / UIManager.ScreenPos2LocalPos / 2f,
						960f / UIManager.ScreenPos2LocalPos / 2f,
						640f / UIManager.ScreenPos2LocalPos,
						960f / UIManager.ScreenPos2LocalPos), OnBGBtn, 1f);

				info = ComUICtrl.CreatText (gameObject, new Vector3 (-40, 30, -5), "info", edStr.Inst.GetStr("ZHU_GONG_KUAI_XING"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.LEFT, 100);
				info.Text = string.Empty;

				curStep = 0;
		}

		protected override void Update ()
		{
				base.Update ();
				
				if (curStep < STEP_FRAME_MAX) {
						// doStep runs on frames 3, 9, 15 and so on, and index = curStep / 6 gives
						// 0, 1 and 2, so the first character appears on frame 9 and each later one
						// six frames after the last.
						if (curStep % STEP_FRAME_CHAR == 3) {
								doStep ();
						}
						curStep++;
				}
		}

		private void doStep ()
		{
				int index = curStep / STEP_FRAME_CHAR;
				// index grows by one per call and reaches infoStr.Length before it could pass it,
				// so Substring never asks for more than the whole string.
				info.Text = infoStr.Substring (0, index);
				info.SetColor (Color.white);

				//所有字已经输出完毕
				if (index >= infoStr.Length) {
						// On the last character the prompt is added and curStep jumps to the
						// maximum. Update then adds one more, but the later checks use < and >=,
						// so typing stops, the prompt is built only once, and taps are accepted.
						SpriteText tipInfo = ComUICtrl.CreatText (gameObject, new Vector3 (0, -50, -5), "tip", edStr.Inst.GetStr("HUAN_HUAN_ZHENG_KAI_YAN"), Color.red, FontSize.MID, SpriteText.Anchor_Pos.Bottom_Left, SpriteText.Alignment_Type.CENTRE, 100);
						tipInfo.gameObject.AddComponent<BlinkSprite> ();

						//跳过输字特效，直接将记录的帧数修改到最大上限
						curStep = STEP_FRAME_MAX;
				}
		}
    
		private void OnBGBtn ()
		{
				if (curStep >= STEP_FRAME_MAX) {
						DestroySelf ();
			Action act_end = () => {
			  MainMenuMeths.Inst.CreateTempDisableInputBtn (2);
							MainMenuMeths.Inst.SetBtnMainZhuYe ();
			};

			// If userItem has key 14, ChangeNamePage opens as a standalone page and receives
			// act_end as its EndAction; otherwise act_end runs at once.
			if (GameDataMng.UserInfo.userItem.ContainsKey(14))
			{
				ChangeNamePage changeNameP = this.CreatePage<ChangeNamePage>(true);
				//单开标志
				changeNameP.IsSingle = true;
				changeNameP.EndAction = act_end;
			}
			else
			{
				act_end();
			}
				}
		}

}
