using System;
using UnityEngine;

namespace Next.Achievement.Challenge
{
	/// <summary>
	/// UI challenge achieved.
	/// </summary>
	/// 
	public sealed class UIChallengeAchieved : UIPopupBase
	{
		/// <summary>
		/// Invoked once per Close, then kept. A later Close calls it again.
		/// </summary>
		private Action onClose;

		/// <summary>
		/// Open the specified action on close.
		/// オープン
		/// </summary>
		/// <param name="OnClose">Action on close. クローズした時に実行されるイベントハンドラー</param>
		/// 
		public void Open(Action OnClose)
		{
			this.onClose = OnClose;
			// Calls the base implementation directly, because this class's own PopupOpen override
			// throws.
			base.PopupOpen();
		}

		/// <summary>
		/// Close this instance.
		/// クローズ
		/// </summary>
		/// 
		public void Close()
		{
			base.PopupClose();
			this.CallOnClose();
		}

		private void CallOnClose()
		{
			if (this.onClose != null)
			{
				// Exceptions from the handler are swallowed, so a failing handler cannot break the
				// close.
				try { this.onClose(); } catch (Exception) { }
			}
		}

		/// <summary>
		/// Raises the tap ok event.
		/// クローズ つまり OK ボタンを押した際のイベントハンドラにこのメソッドを登録してください。
		/// </summary>
		/// 
		public void OnClick_Close()
		{
			this.Close();
		}

		/// <summary>
		/// Popups the open.
		/// ダメ *実装しません
		/// </summary>
		/// 
		public override void PopupOpen()
		{
			throw new NotSupportedException("With UIChallengeAchieved.Open()");
		}

		/// <summary>
		/// Popups the close.
		/// ダメ *実装しません
		/// </summary>
		/// 
		public override void PopupClose()
		{
			throw new NotSupportedException("With UIChallengeAchieved.Close()");
		}
	}
}
