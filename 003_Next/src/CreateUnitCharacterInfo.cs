using System.Collections.Generic;
using Bellero;
using Model.Master;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Builds the model record of one of the user's units (a user character form id) from the user
	/// data and the master rows (CharacterModelInitializer) and hands it to the listener; an
	/// unknown unit or a failed fetch calls the error back with the unit id.
	/// </summary>
	public class CreateUnitCharacterInfo : MonoBehaviour
	{
		public class Info
		{
			public Model.User.CharacterForm userCharacterForm;
			public Model.User.Character userCharacter;
			public ParsedCharacter masterCharacter;
			public ParsedCharacterModel masterCharacterModel;
			public Character.Information characterInfo;
		}

		public void CreateInfo(ICreateUnitCharacterInfo listener, long unitId)
		{
			var userData = UniqueComponent<gv>.Instance.UserData;
			var info = new Info();
			info.userCharacterForm = userData.CharacterFormList.Find(form => form.Id == unitId);
			info.userCharacter = info.userCharacterForm == null ? null : userData.CharacterList.Find(character => character.Id == info.userCharacterForm.UserCharacterId);
			if (info.userCharacter == null)
			{
				listener.OnGetCharacterInformationError(unitId);
				return;
			}
			Promisify.Fetch<ParsedCharacter>(onGot => RequestHelper.GetParsedCharacterListVer2(new RequestHelper.Listeners.Character(onGot), new List<long> { info.userCharacter.CharacterId }))
				.Then(characters =>
				{
					info.masterCharacter = characters[0];
					return Promisify.Fetch<ParsedCharacterModel>(onGot => RequestHelper.GetParsedCharacterModelListVer2(new RequestHelper.Listeners.CharacterModel(onGot), new List<long> { info.masterCharacter.CharacterModelId }));
				})
				.Then(models =>
				{
					info.masterCharacterModel = models[0];
					CharacterModelInitializer.Initialize(this, info.userCharacterForm, info.userCharacter, userData.EquipmentList, characterInfo =>
					{
						info.characterInfo = characterInfo;
						if (!Utils.Methods.IsDestroyedObject(listener))
						{
							listener.OnGetCharacterInformation(info);
						}
					});
				}, exception =>
				{
					if (!Utils.Methods.IsDestroyedObject(listener))
					{
						listener.OnGetCharacterInformationError(unitId);
					}
				});
		}
	}
}
