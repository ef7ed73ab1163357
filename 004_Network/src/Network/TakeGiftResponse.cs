/*
 * Applies the server reply to a gift-taking request. On success it parses gifts, items, equipment,
 * skills, characters, character forms, chat stamps and open quest scenes and merges them into the
 * user data on UniqueComponent<gv>.Instance. It then overwrites the currency-like counters and
 * keeps a few counts on this object for the caller. On error it merges only the returned gift
 * list, and only for four listed codes. Both paths end by calling complete, so callers should read
 * these public fields only after that callback.
 */
namespace Network
{
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityEngine;
	
	public class TakeGiftResponse: ResponseBase
	{
		/// <summary>
		/// Filled both on success and on the listed error codes, and the same list instance is
		/// passed to MergeGift.
		/// </summary>
		public List<Model.User.Gift> GiftList = default(List<Model.User.Gift>);

		public long ItemCount = 0L;

		public long UserCurrency = 0L;

		public long AcquiredCount = 0L;

		public long RemainingCount = 0L;

		public List<Model.OpenQuestScene> OpenQuestList = default(List<Model.OpenQuestScene>);

		public long ExpiredDeleteFlg = 0L;

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			var userCharacter = new PartyCharacterData("character", response);
			var itemList = Utils.ModelUserMethods.ParseToItemList("item", response);
			var equipmentList = Utils.ModelUserMethods.ParseToEquipmentList("equipment", response);
			var skillList = Utils.ModelUserMethods.ParseToSkillList("skill", response);
			var chatStampList = Utils.ModelUserMethods.ParseToChatStampList("chat_stamp", response);
			GiftList = Utils.ModelUserMethods.ParseToGiftList("gift", response);
			OpenQuestList = Utils.ModelUserMethods.ParseToList("open_quest_scene_list", response, Param => Model.OpenQuestScene.createOpenQuestScene(Param));
			ExpiredDeleteFlg = ModelsHelper.OptionallyGetValue<long>(response, "expired_delete_flg", 0L);
			// All parsed lists are merged in one chain before the scalar counters below are
			// assigned, and the character data feeds two steps: one for characters and one for
			// character forms.
			UniqueComponent<global::gv>.Instance.UserData.MergeGift(GiftList).MergeItem(itemList).MergeEquipment(equipmentList).MergeSkill(skillList).MergeCharacter(userCharacter.EnumerateUserCharacters()).MergeCharacterForm(userCharacter.EnumerateUserCharacterForms()).SetChatStampList(chatStampList);
			UniqueComponent<global::gv>.Instance.SetOpenQuestScene(OpenQuestList);
			// These counters are assigned outright with a fallback of 0 rather than merged or
			// defaulted to their current value.
			UniqueComponent<global::gv>.Instance.UserData.Gold = ModelsHelper.OptionallyGetValue<long>(response, "gold", 0L);
			UniqueComponent<global::gv>.Instance.UserData.Currency = ModelsHelper.OptionallyGetValue<long>(response, "user_currency", 0L);
			UniqueComponent<global::gv>.Instance.UserData.FriendPoint = ModelsHelper.OptionallyGetValue<long>(response, "friend_point", 0L);
			UniqueComponent<global::gv>.Instance.UserData.CharacterFormPiece = ModelsHelper.OptionallyGetValue<long>(response, "character_form_piece", 0L);
			UniqueComponent<global::gv>.Instance.UserData.EquipmentPiece = ModelsHelper.OptionallyGetValue<long>(response, "equipment_piece", 0L);
			// ItemCount, AcquiredCount and RemainingCount stay only on this response for the
			// caller, and no shared state receives them.
			ItemCount = ModelsHelper.OptionallyGetValue<long>(response, "item_count", 0L);
			AcquiredCount = ModelsHelper.OptionallyGetValue<long>(response, "acquired_count", 0L);
			RemainingCount = ModelsHelper.OptionallyGetValue<long>(response, "remaining_count", 0L);
			complete();
		}

		public override void error(HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// Any other code leaves state untouched but still reaches complete below.
			switch (errorCode)
			{
				case "N0301":
				case "N0302":
				case "N0303":
				case "N1311":
				{
					GiftList = Utils.ModelUserMethods.ParseToGiftList("gift", response);
					UniqueComponent<global::gv>.Instance.UserData.MergeGift(GiftList);
					break;
				}
			}
			complete();
		}
	}
}
