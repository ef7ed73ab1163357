/*
 * Handles the server's reply to an item-use request. On success it copies the current held items,
 * then parses item, quest, character, equipment, skill and chat stamp lists from the response
 * dictionary. It merges these into the shared user data and overwrites gold, currency and WP/DP,
 * then calls complete. On a handful of error codes it merges only the item and character lists the
 * reply carries. The two private helpers collect the form of each newly got character for the
 * merge chain.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	public class UseItemResponse : ResponseBase
	{
		public List<Model.QuestState> QuestList;
		public List<Model.User.Item> ItemList;
		public List<Model.User.CharacterForm> CharacterFormList;
		public List<Model.OpenQuest> OpenQuestList;

		public bool IsGetNewSkill;

		/// <summary>アイテム使用前の持ち物一覧</summary>
		public List<Model.User.Item> OldUserItemList = new List<Model.User.Item>();

		public UseItemResponse()
		{
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// Taken before MergeItem below changes the shared list, so OldUserItemList keeps the
			// item entries as they were before the reply applied.
			OldUserItemList.AddRange(UniqueComponent<gv>.Instance.UserData.ItemList);

			ItemList = Utils.ModelUserMethods.ParseToItemList("item", response);
			OpenQuestList = Utils.ModelUserMethods.ParseToList("open_quest_list", response, Param =>
			{
				return Model.OpenQuest.createOpenQuest(Param);
			});
			QuestList = Utils.ModelUserMethods.ParseToList("quest_list", response, Param =>
				{
					return Model.QuestState.createQuestState(Param);
				});

			List<Model.User.Character> characterList = Utils.ModelUserMethods.ParseToCharacterList("character", response);
			List<Model.User.Character> newCharacterList = Utils.ModelUserMethods.ParseToCharacterList("new_character", response);
			List<Model.User.Equipment> newEquipmentList = Utils.ModelUserMethods.ParseToEquipmentList("new_equipment", response);
			List<Model.User.Skill> skillList = Utils.ModelUserMethods.ParseToSkillList("skill", response);
			List<Model.User.ChatStamp> chatStampList = Utils.ModelUserMethods.ParseToChatStampList("chat_stamp", response);
			List<Model.User.CharacterForm> characterFormListInNewCharacter = GetCharacterFormInNewCharacter(response);

			//スキルを覚えたかを判定
			IsGetNewSkill = false;
			// Runs before MergeSkill, which is why a skill missing from the current SkillList
			// counts as new. For example, held ids {1, 2} and a response with {2, 5} give true
			// once 5 is not found. An empty skill list leaves false.
			foreach (var skill in skillList)
			{
				var updateSkill = UniqueComponent<gv>.Instance.UserData.SkillList.Find(x => x.Id == skill.Id);
				if (updateSkill == null)
				{
					IsGetNewSkill = true;
					break;
				}
			}

			//USER::Userデータを更新
			UniqueComponent<gv>.Instance.UserData
				.MergeCharacter(characterList)
				.MergeCharacter(newCharacterList)
				.MergeItem(ItemList)
				.MergeSkill(skillList)
				.MergeEquipment(newEquipmentList)
				.MergeCharacterFormByMove(characterFormListInNewCharacter)
				.SetChatStampList(chatStampList);

			// Missing keys fall back to 0 or an empty string, so an absent field resets the stored
			// value rather than keeping it.
			UniqueComponent<gv>.Instance.UserData.Gold = ModelsHelper.OptionallyGetValue(response, "gold", 0L);
			UniqueComponent<gv>.Instance.UserData.Currency = ModelsHelper.OptionallyGetValue(response, "user_currency", 0L);

			//WP/DPの値を更新
			UniqueComponent<gv>.Instance.UserData.ParameterList[0].Wp = ModelsHelper.OptionallyGetValue(response, "wp", 0L);
			UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxWp = ModelsHelper.OptionallyGetValue(response, "max_wp", 0L);
			UniqueComponent<gv>.Instance.UserData.ParameterList[0].WpUpdateDate = ModelsHelper.OptionallyGetValue(response, "wp_update_date", string.Empty);
			UniqueComponent<gv>.Instance.UserData.ParameterList[0].Dp = ModelsHelper.OptionallyGetValue(response, "dp", 0L);
			UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxDp = ModelsHelper.OptionallyGetValue(response, "max_dp", 0L);
			UniqueComponent<gv>.Instance.UserData.ParameterList[0].DpUpdateDate = ModelsHelper.OptionallyGetValue(response, "dp_update_date", string.Empty);
			complete();
		}

		public override void error(HttpRequestCompleteCallback complete, string resultCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			switch (resultCode)
			{
				// Only these codes merge the item and character lists, and each only when its key
				// is present. Any other code skips straight to complete.
				case "E4120":
				case "E4121":
				case "E4122":
				case "E4130":
				case "E4131":
					{
						if (response.ContainsKey("item"))
						{
							var itemList = Utils.ModelUserMethods.ParseToItemList("item", response);
							UniqueComponent<gv>.Instance.UserData.MergeItemByMove(itemList);
						}
						if (response.ContainsKey("character"))
						{
							var characterList = Utils.ModelUserMethods.ParseToCharacterList("character", response);
							UniqueComponent<gv>.Instance.UserData.MergeCharacterByMove(characterList);
						}
						break;
					}
			}
			complete();
		}

		/// <summary>
		/// Yields one entry per element of new_character, in order. It returns an empty list when
		/// the key is missing or its value is not a list.
		/// </summary>
		List<Model.User.CharacterForm> GetCharacterFormInNewCharacter(Dictionary<string, object> response)
		{
			var characterFormList = new List<Model.User.CharacterForm>();

			object _new_character;
			if (response.TryGetValue("new_character", out _new_character))
			{
				var temp = _new_character as List<object>;
				if (temp != null)
				{
					foreach (var term in temp)
					{
						characterFormList.Add(GetCharacterForm(term as Dictionary<string, object>));
					}
				}
			}
			return characterFormList;
		}

		Model.User.CharacterForm GetCharacterForm(Dictionary<string, object> response)
		{
			object _form;
			if (response.TryGetValue("form", out _form))
			{
				var formList = _form as List<object>;
				// Only the first element of the form list is used. An element without a form key
				// adds null to the result.
				return new Model.User.CharacterForm(formList[0] as Dictionary<string, object>);
			}
			return null;
		}
	}
}
