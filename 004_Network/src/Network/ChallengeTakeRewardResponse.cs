/*
 * Handles the reply to taking a challenge reward. It stores the refreshed achievement groups and
 * folds every granted resource into the shared user data through MergeReward. It then sets the
 * open quest scene list and calls complete last, so the callback sees the updated data.
 */
using Model;
using ModelsUtil;
using System.Collections.Generic;
using Utils;

namespace Network
{
	public class ChallengeTakeRewardResponse : ResponseBase
	{
		public List<Model.AchievementGroup> AchievementGroup;

		public ChallengeTakeRewardResponse()
		{
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			List<Model.AchievementGroup> achievementGroups = Utils.ModelUserMethods.ParseToList<Model.AchievementGroup>("achievement_group", response, (Dictionary<string, object> a) => Model.AchievementGroup.createAchievementGroup(a));
			this.AchievementGroup = achievementGroups;
			MergeReward(response);
			// Uses SetOpenQuestScene with the parsed "open_quest_scene_list", whereas the gasha
			// retry responses in this document call MergeOpenQuestScene.
			UniqueComponent<gv>.Instance.SetOpenQuestScene(Utils.ModelUserMethods.ParseToList<Model.OpenQuestScene>("open_quest_scene_list", response, (Dictionary<string, object> param) => Model.OpenQuestScene.createOpenQuestScene(param)));
			complete();
		}

		/// <summary>
		/// Merges every resource a reward reply grants into the local user data (the achievement
		/// reward reply too).
		/// </summary>
		public static void MergeReward(Dictionary<string, object> response)
		{
			// The "character" section is parsed once here, so the characters and their forms
			// enumerated at the end of the chain come from the same parse.
			PartyCharacterData characterData = new PartyCharacterData("character", response);
			// Each helper takes the previous helper's result as its first argument, so they run
			// innermost first. Gold, currency, friend point, form pieces, equipment pieces and
			// arena medal are set from scalar keys, each read with 0 passed as the default. Then
			// items, skills, equipment, characters and finally character forms are merged.
			ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacterForm(ModelUtilsExtensionMethodsAtGeneratedCode.MergeCharacter(ModelUtilsExtensionMethodsAtGeneratedCode.MergeEquipmentByMove(ModelUtilsExtensionMethodsAtGeneratedCode.MergeSkillByMove(ModelUtilsExtensionMethodsAtGeneratedCode.MergeItemByMove(ModelUtilsExtensionMethodsAtGeneratedCode.SetArenaMedal(ModelUtilsExtensionMethodsAtGeneratedCode.SetEquipmentPiece(ModelUtilsExtensionMethodsAtGeneratedCode.SetCharacterFormPiece(ModelUtilsExtensionMethodsAtGeneratedCode.SetFriendPoint(ModelUtilsExtensionMethodsAtGeneratedCode.SetCurrency(ModelUtilsExtensionMethodsAtGeneratedCode.SetGold(UniqueComponent<gv>.Instance.UserData, ModelsHelper.OptionallyGetValue<long>(response, "gold", (long)0, true)), ModelsHelper.OptionallyGetValue<long>(response, "currency", (long)0, true)), ModelsHelper.OptionallyGetValue<long>(response, "friend_point", (long)0, true)), ModelsHelper.OptionallyGetValue<long>(response, "character_form_piece", (long)0, true)), ModelsHelper.OptionallyGetValue<long>(response, "equipment_piece", (long)0, true)), ModelsHelper.OptionallyGetValue<long>(response, "arena_medal", (long)0, true)), Utils.ModelUserMethods.ParseToItemList("item", response)), Utils.ModelUserMethods.ParseToSkillList("skill", response)), Utils.ModelUserMethods.ParseToEquipmentList("equipment", response)), characterData.EnumerateUserCharacters()), characterData.EnumerateUserCharacterForms());
		}
	}
}
