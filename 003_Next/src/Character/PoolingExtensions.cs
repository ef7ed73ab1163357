/*
 * Looks up the gv instance's selected party, maps each party character's user form id to its
 * CharacterFormId, fetches the parsed forms for those ids, then passes their character ids plus
 * key 0 to PooledObjectInstantiator.DisposeUnselectedKeys. The promise resolves to the party's
 * character list, or rejects with NullReferenceException when the gv instance or the indexed party
 * is null.
 */
using System.Collections.Generic;
using Bellero;

namespace Next.Character
{
	public static class PoolingExtensions
	{
		public static Promise<List<Model.User.Party.Character>> DisposeUnselectedPartyCharacter()
		{
			if (UniqueComponent<gv>.Instance == null)
			{
				return Promise.Reject<List<Model.User.Party.Character>>(new System.NullReferenceException());
			}

			var party = UniqueComponent<gv>.Instance.UserData
				.PartyList[UniqueComponent<gv>.Instance.SelectPartyId.ToInteger()];

			if (party == null)
			{
				return Promise.Reject<List<Model.User.Party.Character>>(new System.NullReferenceException());
			}

			var attachedFormIds = new List<long>();

			foreach (var character in party.CharacterList)
			{
				var attached = UniqueComponent<gv>
					.Instance
					.UserData
					.CharacterFormList
					.Find(form => form.Id == character.userCharacterFormId);

				// Characters with no matching form are skipped, so the id list can be shorter than
				// the party.
				if (attached == null) continue;

				attachedFormIds.Add(attached.CharacterFormId);
			}

			return MasterInformationExtensions
				.FetchParsedCharacterForm(attachedFormIds)
				.Then(forms =>
				{
					var unselectedKeys = new List<int>();

					foreach (var form in forms)
					{
						unselectedKeys.Add(form.CharacterId.ToInteger());
					}

					unselectedKeys.Add(0);

					PooledObjectInstantiator.DisposeUnselectedKeys(unselectedKeys);
					return party.CharacterList;
				});
		}
	}
}
