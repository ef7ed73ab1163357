using UnityEngine;

namespace Next
{
	/// <summary>
	/// The control of one party slot (the "Ctrl" child of the slot): fills the slot's banners with
	/// the members of its party. A banner's member index (0-based, 0 to 3 main, 4 to 7 support) is
	/// the last digit of its name.
	/// </summary>
	public class PartyInfoCtrl : MonoBehaviour
	{
		private OrganizeManager mgr;
		private int partyNo;

		public void setManagaer(OrganizeManager m)
		{
			mgr = m;
		}

		public void setParams(int no)
		{
			partyNo = no;
			drawParams();
		}

		public void drawParams()
		{
			Model.User.Party party = UniqueComponent<gv>.Instance.UserData.PartyList[partyNo];
			var support = new OrganizeManager.UnitInfo[4];
			for (int i = 0; i < support.Length; i++)
			{
				support[i] = mgr.CreateUnitInfo(mgr.getPartyMemberIdAtPosition(partyNo, i + 5));
			}
			Transform root = transform.parent != null ? transform.parent : transform;
			foreach (CharaBannerCtrl banner in root.GetComponentsInChildren<CharaBannerCtrl>(true))
			{
				int index = banner.name[banner.name.Length - 1] - '0';
				banner.manager = mgr;
				OrganizeManager.UnitInfo unit = mgr.CreateUnitInfo(mgr.getPartyMemberIdAtPosition(partyNo, index + 1));
				var main = banner as MainCharaBannerCtrl;
				if (main != null)
				{
					main.setInfo(party, unit, support);
					continue;
				}
				var sub = banner as SupportCharaBannerCtrl;
				if (sub != null)
				{
					sub.lockSupport(!mgr.isReleased(index));
					sub.setInfo(party, unit);
				}
			}
		}
	}
}
