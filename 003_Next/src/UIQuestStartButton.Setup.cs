namespace Next
{
	public partial class UIQuestStartButton
	{
		/// <summary>
		/// Shows the start of a single quest, or for a multi quest the making of a room or, with a
		/// room chosen, the entry to it; and the WP the selected scene takes.
		/// </summary>
		private void setup()
		{
			var global = UniqueComponent<gv>.Instance;
			var isMulti = global.SelectQuestData != null && (global.SelectQuestData.Category == (long)Constant.Quest.Category.Multi || global.SelectQuestData.Category == (long)Constant.Quest.Category.MultiRequest);
			singleQuestObjects.SetActive(!isMulti);
			makeRoomObjects.SetActive(isMulti && global.SelectMultiBattleRoom == null);
			entryRoomObjects.SetActive(global.SelectMultiBattleRoom != null);
			stValueLabel.text = QuestUtils.GetUseWp(global.SelectQuestScene, global.SelectQuestSceneState, false).ToString();
		}
	}
}
