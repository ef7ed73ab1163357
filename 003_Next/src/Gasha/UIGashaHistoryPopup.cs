using System.Text;

namespace Next.Gasha
{
	/// <summary>
	/// The user's gasha history (gv.GashaHistory, in the server's order), one line a draw: its date
	/// and the gasha's name.
	/// </summary>
	public class UIGashaHistoryPopup : UIPopupBase
	{
		private UILabel historyLabel;

		public override void Setup()
		{
			historyLabel = GetComponentInChildren<UILabel>(true);
			if (historyLabel == null)
			{
				historyLabel = NGUITools.AddChild(gameObject, null).AddComponent<UILabel>();
			}
		}

		public void Open()
		{
			var text = new StringBuilder();
			foreach (var history in UniqueComponent<gv>.Instance.GashaHistory)
			{
				Model.Master.ParsedGasha gasha;
				var name = Data.Masters.Instance != null && Data.Masters.Instance.Gasha.TryGetValue(history.GashaId, out gasha) ? gasha.Name : history.GashaId.ToString();
				text.AppendLine(history.InsertDate + " " + name);
			}
			historyLabel.text = text.ToString();
			PopupOpen();
		}

		public void OnClickClose()
		{
			PopupClose();
		}

		public override void OnBackButtonPressed()
		{
			OnClickClose();
		}
	}
}
