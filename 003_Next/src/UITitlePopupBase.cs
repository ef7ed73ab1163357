/*
 * Popup base for the title scene that plays the open sound itself. It clears IsPlayOpenSE only
 * while the base popup opens, then restores the flag in finally.
 */
using UnityEngine;

namespace Next
{
	public class UITitlePopupBase : UIPopupBase
	{
		public override void PopupOpen()
		{
			if (this.IsPlayOpenSE)
			{
				Sound.PlaySE("SE_UI_Desktop_Popup", null, 0f, 1f, 1f);
			}
			bool isPlayOpenSE = this.IsPlayOpenSE;
			try
			{
				this.IsPlayOpenSE = false;
				base.PopupOpen();
			}
			finally
			{
				this.IsPlayOpenSE = isPlayOpenSE;
			}
		}
	}
}
