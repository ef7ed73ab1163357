using System;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The maintenance notice: shown in the window set as the override while there is one (the
	/// title screen's UITitleMaintenanceWindow), else in the common window.
	/// </summary>
	public class UIMaintenanceWindow : UniqueComponent<UIMaintenanceWindow>
	{
		[SerializeField]
		private UICommonMaintenanceWindow commonWindow;

		private IMaintenanceWindow overrideWindow;

		public void SetOverrideMaintenanceWindow(IMaintenanceWindow window)
		{
			this.overrideWindow = window;
		}

		public void Open(Model.MaintenanceInfo maintenanceInfo, Action onClosed)
		{
			if (this.overrideWindow != null)
			{
				this.overrideWindow.Open(maintenanceInfo, onClosed);
				return;
			}
			ChildObjects.FindOrCreate(this, ref this.commonWindow, "commonWindow");
			this.commonWindow.Open(maintenanceInfo, onClosed);
		}
	}
}
