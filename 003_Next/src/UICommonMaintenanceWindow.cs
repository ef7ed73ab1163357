/*
 * Shows a maintenance popup with a message and runs a caller-supplied callback when it closes,
 * from either the close button or the back button. Open stores the callback and Close consumes it.
 */
namespace Next
{
	using UnityEngine;

	public class UICommonMaintenanceWindow : UIPopupBase, IMaintenanceWindow
	{
		[SerializeField]
		UILabel	msgLabel;

		System.Action onClosed;

		public void Open(Model.MaintenanceInfo maintenanceInfo, System.Action onClosed)
		{
			ChildObjects.FindOrCreate(this, ref this.msgLabel, "msgLabel");
			// With null info, the label keeps whatever text it already had.
			if (maintenanceInfo != null)
			{
				this.msgLabel.text = maintenanceInfo.Message;
			}
			this.onClosed = onClosed;

			this.PopupOpen();
		}

		public void Close()
		{
			try
			{
				this.PopupClose();

				if (this.onClosed != null)
					this.onClosed();
			}
			finally
			{
				// Cleared in finally, so a repeated Close never reruns the callback, even if
				// PopupClose or the callback threw.
				this.onClosed = null;
			}
		}

		public void OnClickUpdateInfo()
		{
			UIWebViewWindow.Instance.Open("/web/html/a/maintenance.html", null);
		}

		public void OnClickMiniGame()
		{
			UIWebViewWindow.Instance.Open("/web/minigame.php", null);
		}

		public void OnClickClose()
		{
			this.Close();
		}

		public override void OnBackButtonPressed()
		{
			Sound.PlaySE("SE_UI_Menu_Cancel3");
			this.OnClickClose();
		}

		bool IMaintenanceWindow.IsOpen()
		{
			return this.IsOpen();
		}
	}
}
