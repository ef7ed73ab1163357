using System;
using System.Linq;
using Bellero.Yatagarasu;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The equipment screen of the party members (one ConfirmSlotCtrl a member). A recommended
	/// change is shown in the comparison (DifferEquipCtrl) before it is sent; a tapped equipment
	/// thumbnail opens the selection for its slot.
	/// </summary>
	public class ConfirmManager : OrganizeManager
	{
		[SerializeField] private DifferEquipCtrl differEquip;
		[SerializeField] private UIScrollView scrollView;
		/// <summary>The member slots; the slots under this object when none are set.</summary>
		[SerializeField] private ConfirmSlotCtrl[] slots;

		/// <summary>The unit the player holds a finger on.</summary>
		public UnitInfo ConfirmSelectUnit;

		public Action onTutorial;
		public Action onYesTutorial;

		void Awake()
		{
			if (slots == null) slots = GetComponentsInChildren<ConfirmSlotCtrl>(true);
			NeedDBM = new eDBMatserName[]
			{
				eDBMatserName.Character, eDBMatserName.CharacterForm, eDBMatserName.CharacterModel,
				eDBMatserName.CharacterSkill, eDBMatserName.Skill, eDBMatserName.Equipment, eDBMatserName.EquipmentOption,
			};
			doDBMasterIsReady = setSlots;
		}

		/// <summary>Shows the current party's members in the slots, in position order; the slots left over are hidden.</summary>
		void setSlots()
		{
			var members = getCurrentParty().CharacterList.Where(c => c.userCharacterFormId != 0).OrderBy(c => c.position).ToList();
			for (int i = 0; i < slots.Length; i++)
			{
				slots[i].gameObject.SetActive(i < members.Count);
				if (i >= members.Count) continue;
				slots[i].mgr = this;
				slots[i].Initialize();
				slots[i].setChara(CreateUnitInfo(members[i].userCharacterFormId));
				slots[i].prepareSlot(true);
			}
		}

		/// <summary>A long tap on a held unit opens its detail.</summary>
		public void onSoulLongTap()
		{
			if (ConfirmSelectUnit == null) return;
			unitInfo = ConfirmSelectUnit;
			Navigator.Navigate("UnitDetail");
		}

		public void StoreScrollPos()
		{
			if (scrollView != null) posScroll = scrollView.transform.localPosition.y;
		}

		/// <summary>An equipment thumbnail of a slot opens the selection for that slot of its unit.</summary>
		public override void onTap(GameObject go)
		{
			ThumbnailItemCtrl thumb = go.GetComponent<ThumbnailItemCtrl>();
			if (thumb == null || thumb.unitInfo == null) return;
			StoreScrollPos();
			unitInfo = thumb.unitInfo;
			EquipmentSelectManager.selectPosition = thumb.position;
			Navigator.Navigate("SelectEquipment");
		}

		/// <summary>
		/// Shows the unit with its equipment (oldEquip, user equipment ids in slot order) against the
		/// recommended one (recommended) and sends it on yes; without a comparison view it is sent at once.
		/// </summary>
		public void onRecommend(UnitInfo unit, long[] oldEquip, string[] recommended, Action<string[]> request)
		{
			if (onTutorial != null) onTutorial();
			if (recommended.Length == 0) return;
			if (differEquip == null)
			{
				request(recommended);
				return;
			}
			EquipInfo[] oldEq = oldEquip.Select(id => createEquipInfo(id)).ToArray();
			EquipInfo[] newEq = recommended.Select(id => createEquipInfo(long.Parse(id))).ToArray();
			differEquip.gameObject.SetActive(true);
			differEquip.setManager(this);
			differEquip.setButtonEvent(
				() =>
				{
					differEquip.gameObject.SetActive(false);
					request(recommended);
					if (onYesTutorial != null) onYesTutorial();
				},
				() => differEquip.gameObject.SetActive(false));
			differEquip.setEquipment(unit, oldEq, newEq, eEquipStatus.Level);
		}

		/// <summary>Redraws the slots of the units whose equipment the last change moved.</summary>
		public override void Refresh()
		{
			foreach (ConfirmSlotCtrl slot in slots)
			{
				if (slot.unit != null && PreviousOwnerUserIdList.Contains(slot.unit.UserId))
				{
					slot.setChara(CreateUnitInfo(slot.unit.UserId));
					slot.prepareSlot(false);
				}
			}
		}
	}
}
