namespace Next
{
	/// <summary>
	/// The icon of a reward (a gift): what it shows is set through the thumbnail's setters, and
	/// the thumbnail's GiftName names it, as the reward texts show it.
	/// </summary>
	public class UIGiftIcon : UIThumbnail
	{
	}
}
