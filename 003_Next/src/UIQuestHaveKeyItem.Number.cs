namespace Next
{
	public partial class UIQuestHaveKeyItem
	{
		/// <summary>Shows how many key items the user holds (those the selected quest opens with), redrawn only on a change.</summary>
		private void updateNumber()
		{
			var quest = UniqueComponent<gv>.Instance.SelectQuestData;
			long count = 0;
			if (quest != null && quest.KeyItemId > 0)
			{
				var item = UniqueComponent<gv>.Instance.UserData.ItemList.Find(x => x.ItemId == quest.KeyItemId);
				count = item == null ? 0 : item.Count;
			}
			if (count != oldItemCount)
			{
				oldItemCount = count;
				numberLabel.text = count.ToString();
			}
		}
	}
}
