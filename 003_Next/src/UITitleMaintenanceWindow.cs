/*
 * A title-scene maintenance popup that registers itself in Setup as the override for the shared
 * maintenance window and unregisters on destroy. Open shows the message, keeps the close callback
 * and opens the popup. Close runs that callback and then clears it.
 */
using System;
using UnityEngine;

namespace Next
{
	public class UITitleMaintenanceWindow : UIPopupBase, IMaintenanceWindow
	{
		[SerializeField]
		private UILabel msgLabel;

		private Action onClosed;

		public override void Setup()
		{
			UIMaintenanceWindow.Instance.SetOverrideMaintenanceWindow(this);
		}

		private void OnDestroy()
		{
			if (this.IsOpen())
			{
				this.Close();
			}
			if (UIMaintenanceWindow.Instance != null)
			{
				UIMaintenanceWindow.Instance.SetOverrideMaintenanceWindow(null);
			}
		}

		public void Open(Model.MaintenanceInfo maintenanceInfo, Action onClosed)
		{
			ChildObjects.FindOrCreate(this, ref this.msgLabel, "msgLabel");
			// A null info leaves the label showing its previous text.
			if (maintenanceInfo != null)
			{
				this.msgLabel.text = maintenanceInfo.Message;
			}
			this.onClosed = onClosed;
			base.PopupOpen();
		}

		public void Close()
		{
			try
			{
				base.PopupClose();
				if (this.onClosed != null)
				{
					this.onClosed();
				}
			}
			finally
			{
				// Cleared in finally, so the callback fires at most once per Open even if closing
				// throws.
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
			Sound.PlaySE("SE_UI_Desktop_Cancel", null, 0f, 1f, 1f);
			this.OnClickClose();
		}

		bool IMaintenanceWindow.IsOpen()
		{
			return base.IsOpen();
		}
	}
}
