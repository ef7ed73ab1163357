using System.Collections;
using System.Linq;
using Bellero.Yatagarasu;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Selection of the unit for the party slot chosen on the party screen (curParty, curMember).
	/// A tapped unit is confirmed in the exchange popup (when there is one), then doTap puts it in
	/// the slot, swapping with the slot it had in the same party, and goes back.
	/// </summary>
	public class UnitSelectManager : OrgSelectManager
	{
		[SerializeField] private ConfirmExchangingSoul confirmExchanging;

		private UnitInfo selectedUnit;

		public override void onTap(GameObject go)
		{
			ThumbnailItemCtrl thumb = go.GetComponent<ThumbnailItemCtrl>();
			if (thumb == null || thumb.unitInfo == null || thumb.unitInfo.user == null) return;
			if (thumb.onTutorial != null) thumb.onTutorial();
			selectedUnit = thumb.unitInfo;
			long olducfid = getPartyMemberIdAtPosition(curParty, curMember + 1);
			if (confirmExchanging != null) confirmExchanging.Open(this, olducfid, selectedUnit, eCharaStatus.Level);
			else doTap();
		}

		/// <summary>Puts the selected unit in the slot; the party is sent when the party screen leaves.</summary>
		public void doTap()
		{
			if (selectedUnit == null) return;
			Model.User.Party party = getCurrentParty();
			int oldIndex = party.CharacterList.FindIndex(c => c.userCharacterFormId == selectedUnit.UserId);
			Model.User.CharacterForm old = getCharacterForm(getPartyMemberIdAtPosition(curParty, curMember + 1));
			setMemberToParty(curParty, selectedUnit.user, curMember);
			if (oldIndex >= 0 && oldIndex != curMember) setMemberToParty(curParty, old, oldIndex);
			while (isDirtyList.Count <= curParty) isDirtyList.Add(false);
			isDirtyList[curParty] = true;
			isDirty = true;
			Navigator.GoToPrevious();
		}

		/// <summary>Picks the thumbnail of the rarest listed unit into thumbMostRare.</summary>
		public IEnumerator getMostRareThumbnail()
		{
			while (!bReady) yield return null;
			thumbMostRare = ticList.Where(t => t != null && t.unitInfo != null).OrderByDescending(t => t.unitInfo.Rarity).FirstOrDefault();
		}
	}
}
