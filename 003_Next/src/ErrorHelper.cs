using System;
using Bellero.Yatagarasu;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The game's side of ErrorHandlerHelper (its helper): an error's caption and message go to the
	/// game's message box with an OK button, a maintenance notice to the maintenance window, and the
	/// handler runs when they close. The return actions move to the title or home scene through the
	/// Navigator. An error whose IsCancel answers true (its request was made before the last return
	/// to title) is not shown; its handler runs at once.
	/// </summary>
	public class ErrorHelper : MonoBehaviour, ErrorHandlerHelper.IErrorHelper
	{
		/// <summary>The page the UpdateApplication action opens (the application's store page).</summary>
		public string updateApplicationUrl = string.Empty;

		public void ShowErrorAtOKOnly(string Caption, string Message, Action Handler, Func<bool> IsCancel)
		{
			if (IsCancel())
			{
				Handler();
				return;
			}
			UIMessageBox.Instance.Ok(Caption, Message, "Label_MessageBox_Ok", (UIMessageBox.Selected selected) => Handler());
		}

		public void ShowMaintenancePopup(Model.MaintenanceInfo MaintenanceInfo, Action Handler, Func<bool> IsCancel)
		{
			if (IsCancel())
			{
				Handler();
				return;
			}
			UIMaintenanceWindow.Instance.Open(MaintenanceInfo, Handler);
		}

		public Action GetReturnTitleAction()
		{
			return () => Navigator.Relocate(LoginFlow.LoginFlow.TitleScene);
		}

		public Action GetReturnHomeAction()
		{
			return () => Navigator.Relocate(LoginFlow.LoginFlow.HomeScene);
		}

		public Action GetUpdateApplicationAction()
		{
			return () => Application.OpenURL(this.updateApplicationUrl);
		}
	}
}
