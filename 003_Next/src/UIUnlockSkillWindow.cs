/*
 * A popup that shows a character thumbnail with a message that the character's upper skill is
 * unlocked. Setup registers the static Instance, and Open shows the popup and stores an optional
 * handler. Each close path goes through Close, which hides the popup and then reports which choice
 * was made.
 */
using UnityEngine;

namespace Next
{
	public class UIUnlockSkillWindow : UIPopupBase
	{
		public enum Selected
		{
			/// <summary>
			/// OK
			/// </summary>
			Confirm,
			/// <summary>
			/// 閉じる
			/// </summary>
			Close,
		}

		public delegate void ClickEventHandler(Selected selected);
		public static UIUnlockSkillWindow Instance { get; private set; }
		private ClickEventHandler Handler { get; set; }

		[SerializeField]
		private UILabel messageLabel;
		[SerializeField]
		private UIUnitThumbnail thumbnail;


		public override void Setup()
		{
			Instance = GetComponent<UIUnlockSkillWindow>();
			immortal();
		}

		/// <summary>
		/// 表示メソッド
		/// </summary>
		/// <param name="cf">Character form.</param>
		/// <param name="handler">Handler.</param>
		public void Open(Model.Master.ParsedCharacterForm cf, ClickEventHandler handler = null)
		{
			this.PopupOpen();

			thumbnail.SetUnitData(cf);

			messageLabel.text = Localization.Format("Label_Unlock_Upper_Skill", cf.Name);

			this.Handler = handler;
		}

		/// <summary>
		/// 閉じるメソッド
		/// </summary>
		/// <param name="selected">Selected.</param>
		public void Close(Selected selected)
		{
			// The popup is closed before the handler runs; a null handler just closes it.
			this.PopupClose();
			if (this.Handler != null)
			{
				this.Handler(selected);
			}
		}
		//------------------------------
		// 各ボタン
		//------------------------------
		public void OnClickConfirm()
		{
			Close(Selected.Confirm);
		}
		public void OnClickClose()
		{
			Close(Selected.Close);
		}

		/// <summary>
		/// The device back button counts as the close button and reports Selected.Close.
		/// </summary>
		public override void OnBackButtonPressed() 
		{
			this.OnClickClose();
		}
	}
}
