using System;
using System.Collections.Generic;
using Bellero;

namespace Next
{
	/// <summary>
	/// Builds the model record of a character form from the master rows alone (form, character,
	/// model, colours and default equipment; CharacterModelInitializer), for characters the user
	/// is shown before holding them.
	/// </summary>
	public class CharacterCreateInfo : Singleton<CharacterCreateInfo, CharacterCreateInfo.Traits>
	{
		public class Traits : BasicTraits
		{
			public override string GameObjectName { get { return typeof(CharacterCreateInfo).Name; } }
		}

		public class Info
		{
			public Model.Master.ParsedCharacterForm masterCharacterForm;
			public Character.Information characterInfo;
		}

		public void CreateCharacterInformation(long characterFormId, Action<Character.Information> onCreated)
		{
			var info = new Info();
			Character.MasterInformationExtensions.FetchParsedCharacterForm(new List<long> { characterFormId }).Then(forms =>
			{
				info.masterCharacterForm = forms[0];
				CharacterModelInitializer.Initialize(this, characterFormId, info.masterCharacterForm.CharacterId, null, null, null, null, null, characterInfo =>
				{
					info.characterInfo = characterInfo;
					onCreated(info.characterInfo);
				});
			}, exception =>
			{
				BattleStartup.OnError(exception);
			});
		}
	}
}
