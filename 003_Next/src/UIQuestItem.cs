namespace Next
{
	/// <summary>One quest of the quest list; its data decides how the list sorts and marks it.</summary>
	public class UIQuestItem : MyMonoBehaviour
	{
		public Quest.Data.QuestOrderData OrderData { get; set; }
	}
}
