/*
 * Applies the reply to a tutorial provision request. It keeps the raw "tutorial_info_list" string
 * on TutorialInfoList, then sets gold and that string and merges items, characters, forms,
 * equipment and skills into the user data before calling complete.
 */
namespace Network
{
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityEngine;
	
	public class TutorialTakeProvisionResponse: ResponseBase
	{
		public string TutorialInfoList = string.Empty;

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			TutorialInfoList = ModelsHelper.OptionallyGetValue<string>(response, "tutorial_info_list", string.Empty);
			var userCharacter = new PartyCharacterData("character", response);
			// Items and equipment use the ByMove merge variants, unlike the plain Merge calls in
			// the gift-taking reply.
			UniqueComponent<global::gv>.Instance.UserData.SetGold(ModelsHelper.OptionallyGetValue<long>(response, "gold", 0L)).SetTutorialInfoList(TutorialInfoList).MergeItemByMove(Utils.ModelUserMethods.ParseToItemList("item", response)).MergeCharacter(userCharacter.EnumerateUserCharacters()).MergeCharacterForm(userCharacter.EnumerateUserCharacterForms()).MergeEquipmentByMove(Utils.ModelUserMethods.ParseToEquipmentList("equipment", response)).MergeSkill(Utils.ModelUserMethods.ParseToSkillList("skill", response));
			complete();
		}
	}
}
