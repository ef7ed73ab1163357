using System;
using System.Collections.Generic;
using Model.Master;
using Network;

namespace Next
{
	/// <summary>Rules of the quest screens: the WP a scene takes, and quests newly opened for a character.</summary>
	public static class QuestUtils
	{
		/// <summary>
		/// The WP a scene takes: its UseWp, less its ExemptionValue once the scene is cleared and it
		/// has an exemption pattern (not below 0); ignoreExemption takes the full UseWp.
		/// </summary>
		public static long GetUseWp(ParsedQuestScene scene, Model.QuestState.QuestScene state, bool ignoreExemption)
		{
			if (scene == null)
			{
				return 0L;
			}
			if (!ignoreExemption && state != null && state.IsClear == 1 && scene.ExemptionPattern != 0)
			{
				return Math.Max(0L, scene.UseWp - scene.ExemptionValue);
			}
			return scene.UseWp;
		}

		public static void ConfirmOpenCharacterQuest(Action<bool> onEnd, Action<long> onGoQuest)
		{
			ConfirmOpenCharacterQuest(null, onEnd, onGoQuest);
		}

		/// <summary>
		/// When quests were opened (openQuestList), asks whether to go to the first one: Yes hands
		/// its quest category to onGoQuest. onEnd gets whether the user goes; with none opened it
		/// gets false at once.
		/// </summary>
		public static void ConfirmOpenCharacterQuest(List<Model.OpenQuest> openQuestList, Action<bool> onEnd, Action<long> onGoQuest)
		{
			if (openQuestList == null || openQuestList.Count == 0)
			{
				if (onEnd != null)
				{
					onEnd(false);
				}
				return;
			}
			UIMessageBox.Instance.YesNo(string.Empty, "Text_Quest_CharacterQuestOpened", "Label_MessageBox_Yes", "Label_MessageBox_No", selected =>
			{
				if (selected != UIMessageBox.Selected.Yes)
				{
					if (onEnd != null)
					{
						onEnd(false);
					}
					return;
				}
				RequestHelper.GetParsedQuestListVer2(new RequestHelper.Listeners.Quest(quests =>
				{
					if (onGoQuest != null && quests.Count > 0)
					{
						onGoQuest(quests[0].QuestCategoryId);
					}
					if (onEnd != null)
					{
						onEnd(true);
					}
				}), new long[] { openQuestList[0].QuestId });
			});
		}
	}

	/// <summary>What the quest screens ask of the selected quest in the global state.</summary>
	public static class PlayerQuestDataExtensions
	{
		extension(gv self)
		{
			/// <summary>The user's state of the selected scene (null when none).</summary>
			public Model.QuestState.QuestScene SelectQuestSceneState
			{
				get
				{
					if (self.SelectQuestState == null || self.SelectQuestState.QuestSceneList == null || self.SelectQuestScene == null)
					{
						return null;
					}
					return self.SelectQuestState.QuestSceneList.Find(x => x.QuestSceneId == self.SelectQuestScene.Id);
				}
			}

			/// <summary>The selected scene is a story alone: it takes no WP.</summary>
			public bool IsStoryOnlyQuest()
			{
				return self.SelectQuestScene != null && self.SelectQuestScene.UseWp == 0;
			}
		}
	}
}
