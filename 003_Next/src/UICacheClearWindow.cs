/*
 * Shows a popup whose loading gauge follows a DatabaseAsyncState: Open finds or creates the
 * indicator child, stores the state and opens, Update copies progress into the gauge each frame,
 * and Close clears the state so updates stop.
 */
namespace Next
{
	/// <summary>
	/// キャッシュクリア中ウィンドウ
	/// </summary>
	public class UICacheClearWindow : UITitlePopupBase
	{
		[UnityEngine.SerializeField] UILoadingIndicator indicator = null;
		DatabaseAsyncState state = null;
		
		public void Open(DatabaseAsyncState state)
		{
			ChildObjects.FindOrCreate(this, ref this.indicator, "indicator");
			this.state = state;
			this.PopupOpen();
		}
		
		public void Close()
		{
			this.state = null;
			this.PopupClose();
		}
		
		void Update()
		{
			if (this.state != null)
			{
				// The maximum is read again every frame, so changes to the Sql count during the
				// operation show on the gauge.
				this.indicator.LoadNumMax = this.state.Sql.Count;
				this.indicator.LoadNum = this.state.Complete;
				this.indicator.UpdateProgressGauge();
			}
		}
	}
}
