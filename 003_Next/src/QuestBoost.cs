namespace Next
{
	public static class QuestBoost
	{
		/// <summary>The kind of a quest boost (ParsedQuestBoost.BoostType, master values).</summary>
		public enum BoostType
		{
		}
	}
}
