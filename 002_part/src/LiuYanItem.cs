/*
 * Shows a feedback text box in a list row and keeps the typed text ready for GetSendString. Start2
 * loads the text field prefab and fills it with the JIAN_YI placeholder. Update then turns the
 * text red while the field has focus and copies it into sendString whenever it differs from the
 * placeholder.
 */
using UnityEngine;


public class LiuYanItem : UIListItemContainer, IYiJianListItem
{
		private string sendString;
		private SpriteText LeftTextValue;
		private UITextField AreaUITextField;
		private string inputString = edStr.Inst.GetStr("JIAN_YI");

		public override void Start2 ()
		{
				base.Start2 ();
				CreatTextField ();
		}

		public string GetSendString ()
		{
				return sendString;
		}

		private void CreatTextField ()
		{
				Object prefab = Resources.Load ("HaoYou/LeaveMessage/LeaveMessageTextFiled");
				GameObject messageGameObject = UnityEngine.Object.Instantiate (prefab) as GameObject;
				messageGameObject.transform.parent = transform;
				messageGameObject.transform.localPosition = new Vector3 (0, 20, -5);
				messageGameObject.transform.localRotation = Quaternion.identity;
				messageGameObject.transform.localScale = Vector3.one;
				AreaUITextField = messageGameObject.GetComponent<UITextField> ();
				AreaUITextField.Text = inputString;
				ComUICtrl.CreatText (gameObject, new Vector3 (0, 35.5f, -5), "FPS_TEXT", edStr.Inst.GetStr("SHOU_JI_JIAN_YI_BIAO_TI"), Color.white, FontSize.MID,
				                SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.LEFT, 100);
				Goblin.Create (messageGameObject.transform, "HaoYou/bg", new Vector3 (0, -20, 1), gbd_HaoYou.bg);
		}

		void Update ()
		{
				if (AreaUITextField != null) {
						
						Color color = UIManager.instance.FocusObject == AreaUITextField ? Color.red : Color.white;
						if (AreaUITextField.spriteText != null && AreaUITextField.spriteText.Color != color) {
								AreaUITextField.spriteText.Color = color;
						}
				}

				// GetSendString returns null until the text first differs from the placeholder. If
				// the placeholder is typed back, the last different text is kept.
				if (AreaUITextField != null 
						&& AreaUITextField.Text != edStr.Inst.GetStr("JIAN_YI")
						&& sendString != AreaUITextField.Text) {
						sendString = AreaUITextField.Text;

				}
		}
}
