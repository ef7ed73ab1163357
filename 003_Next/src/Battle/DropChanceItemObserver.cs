namespace Next
{
	/// <summary>Watches the items the data drain drops in the drop chance.</summary>
	public class DropChanceItemObserver : ItemObserver
	{
	}
}
