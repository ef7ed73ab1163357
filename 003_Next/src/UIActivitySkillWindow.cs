namespace Next
{
	/// <summary>Popup of the skills that act in battle for a party.</summary>
	public class UIActivitySkillWindow : UIPopupBase
	{
		public enum DisplayType
		{
			Default,
			ArenaDefense,
		}

		public long UserPartyId { get; private set; }
		public DisplayType Type { get; private set; }

		public void Open(long userPartyId, DisplayType type)
		{
			UserPartyId = userPartyId;
			Type = type;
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
