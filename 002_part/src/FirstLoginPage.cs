/*
 * Runs a tap-through intro. Start builds a full-screen tap area, an image and a caption, then
 * calls doStep once to show the first picture and message. Each later tap calls doStep again, and
 * after the last pair the page destroys itself and opens FirstLogin_TextPage. curStep is the
 * shared index into texArr and FIRST_LOGIN_MSG_ARR, so texArr must hold at least as many entries
 * as the message array.
 */
using UnityEngine;

//首测玩家引导界面
public class FirstLoginPage : PageBase
{
		private int curStep = 0; //测试进行的當前step
		private string[] FIRST_LOGIN_MSG_ARR;
		private string[] texArr = new string[] { "MainAnimation/chongfeng", "MainAnimation/chuzheng", "MainAnimation/kuibai", "MainAnimation/lianbing", "MainAnimation/shengli" };

		private AsyncTextureSprite img;
		private SpriteText info;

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
				FIRST_LOGIN_MSG_ARR = new string[] { edStr.Inst.GetStr("FIRST_LOGIN_MSG_ARR_0"),
						edStr.Inst.GetStr("FIRST_LOGIN_MSG_ARR_1"),
						edStr.Inst.GetStr("FIRST_LOGIN_MSG_ARR_2"),
						edStr.Inst.GetStr("FIRST_LOGIN_MSG_ARR_3"),
						edStr.Inst.GetStr("FIRST_LOGIN_MSG_ARR_4") };

				// The rect covers a 640 by 960 screen in local units, centred on the page, so a
				// tap anywhere calls doStep.
				ComUICtrl.CreateBGButton (gameObject, new Rect (-640f / UIManager.ScreenPos2LocalPos / 2f,
						960f / UIManager.ScreenPos2LocalPos / 2f,
						640f / UIManager.ScreenPos2LocalPos,
						960f / UIManager.ScreenPos2LocalPos), doStep, 0f);

				img = ComUICtrl.CreateAsyncTextureSprite (gameObject, new Vector3 (0, 40, -5));

				info = ComUICtrl.CreatText (gameObject, new Vector3 (0, -45, -5), "info", "", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTRE, 100);

				foreach (string text in FIRST_LOGIN_MSG_ARR) {
						info.Text = text;
				}
				
				//继续按钮的闪烁
		ComUICtrl.CreatText (gameObject, new Vector3 (0, -75, -5), "next", edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU"), Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTRE, 100).gameObject.AddComponent<BlinkSprite> ();

				doStep ();
		}

		//工能调度中心
		private void doStep ()
		{
				//进行的步数大于最大时进入FirstLogin_TextPage
				if (curStep >= FIRST_LOGIN_MSG_ARR.Length) {
						DestroySelf ();
						this.CreatePage<FirstLogin_TextPage> (true);
						return;
				}
				// Trace: Start shows index 0 and leaves curStep at 1, four taps show indexes 1 to
				// 4, and the fifth tap finds curStep at 5 and leaves the page.
				img.setDynamicTexture (texArr [curStep]);
				info.Text = FIRST_LOGIN_MSG_ARR [curStep];
				curStep ++;
		}
}
