using System.Collections;
using System.Linq;
using Bellero.Yatagarasu;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Selection of the equipment for one slot (selectPosition) of the unit in
	/// OrganizeDataHolder.unitInfo. A tapped item is confirmed in the exchange popup (when there is
	/// one), then doRequestSelectEquipment sends the unit's equipment with that slot changed.
	/// </summary>
	public class EquipmentSelectManager : OrgSelectManager, SelectEquipmentListener.IEventListener
	{
		/// <summary>The slot being changed, chosen on the equipment screen.</summary>
		public static eEquips selectPosition = eEquips.Weapon;

		public System.Action onTutorial;

		[SerializeField] private ConfirmExchangingEquipment confirmExchanging;

		public override void onTap(GameObject go)
		{
			ThumbnailItemCtrl thumb = go.GetComponent<ThumbnailItemCtrl>();
			if (thumb == null || thumb.equipInfo == null || thumb.equipInfo.user == null) return;
			if (thumb.onTutorial != null) thumb.onTutorial();
			if (confirmExchanging != null) confirmExchanging.Open(this, thumb.equipInfo, selectPosition, eEquipStatus.Level);
			else doRequestSelectEquipment(thumb.equipInfo.UserId.ToString());
		}

		public void doRequestSelectEquipment(string userEquipmentId)
		{
			if (onTutorial != null) onTutorial();
			UnitInfo unit = unitInfo;
			string[] ids = new string[5];
			foreach (eEquips pos in System.Enum.GetValues(typeof(eEquips)))
			{
				ids[(int)pos] = unit.getEquipmentId(pos).ToString();
			}
			ids[(int)selectPosition] = userEquipmentId;
			string displayPattern = unit.isThisPartyPlayer() ? UniqueComponent<gv>.Instance.UserData.PlayerList[0].DisplayPattern : unit.user.DisplayPattern;
			RequestHelper.SelectEquipment(this, unit.UserId.ToString(), ids[(int)eEquips.Weapon], ids[(int)eEquips.TopArmour], ids[(int)eEquips.BottomArmour],
				ids[(int)eEquips.HeadArmour], ids[(int)eEquips.BackArmour], "0", displayPattern, new RequestOption.EnableFilter());
		}

		public void OnSelectEquipment(SelectEquipmentResponse response)
		{
			unitInfo = CreateUnitInfo(unitInfo.UserId);
			Navigator.GoToPrevious();
		}

		public void OnSelectEquipmentFailed(string errorCode, SelectEquipmentResponse response)
		{
		}

		/// <summary>Picks the thumbnail of the rarest listed item into thumbMostRare.</summary>
		public IEnumerator getMostRareThumbnail()
		{
			while (!bReady) yield return null;
			thumbMostRare = ticList.Where(t => t != null && t.equipInfo != null).OrderByDescending(t => t.equipInfo.Rarity).FirstOrDefault();
		}
	}
}
