/*
 * Binds one UIToggle to a single bit of the filter bitmask that SortSettings keeps for the list
 * screen named by sortPlace. When enabled, it reads the stored mask for that screen and switches
 * the toggle on if its bit is set. When selected, it reads the mask again, sets or clears its bit
 * according to the toggle's current value, and writes the mask back. The bReady flag keeps
 * OnSelect from writing anything until OnEnable has run once.
 */
namespace Next
{
	using UnityEngine;
	
	public class CFilter : MonoBehaviour
	{
		public SortPlace sortPlace;
		/// <summary>
		/// Each field is this toggle's bit for one family of screens, set in the inspector; only
		/// the one matching sortPlace is read.
		/// </summary>
		[SerializeField] OrgSelectManager.eFilterBy	 unitFilter;
		[SerializeField] OrgSelectManager.eFilterBy	 equipFilter;
		[SerializeField] OrgSelectManager.eFilterBy	 confirmFilter;
		[SerializeField] PictorialManager.eFilterBy	 unitPictFilter;
		[SerializeField] PictorialManager.eFilterBy	 weaponPictFilter;
		[SerializeField] PictorialManager.eFilterBy	 armorPictFilter;
		[SerializeField] DisposalManager.eFilterBy	 disposalFilter;
		[SerializeField] SoulAndEquipmentListManager.eFilterBy	 possessionFilter;
		/// <summary>
		/// False until OnEnable has finished syncing the toggle from SortSettings; OnSelect returns
		/// early while it is false.
		/// </summary>
		bool  bReady = false;
	
		/// <summary>
		/// Maps sortPlace to the matching serialized bit. Both disposal places share disposalFilter
		/// and both possession places share possessionFilter. Any other place yields 0, which makes
		/// OnEnable never turn the toggle on and leaves the mask unchanged in OnSelect, since x | 0
		/// and x &amp; ~0 both equal x.
		/// </summary>
		int	filter
		{
			get
			{
				switch (sortPlace)
				{
				case SortPlace.SelectUnit:
					return (int)unitFilter;
				case SortPlace.SelectEquipment:
					return (int)equipFilter;
				case SortPlace.ConfirmEquipment:
					return (int)confirmFilter;
	
				case SortPlace.UnitPictorial:
					return (int)unitPictFilter;
				case SortPlace.WeaponPictorial:
					return (int)weaponPictFilter;
				case SortPlace.ArmorPictorial:
					return (int)armorPictFilter;
				
				case SortPlace.UnitDisposal:
					return (int)disposalFilter;
				case SortPlace.EquipDisposal:
					return (int)disposalFilter;
					
				case SortPlace.PossessionUnit:
					return (int)possessionFilter;
				case SortPlace.PossessionEquipment:
					return (int)possessionFilter;
	
				default:
					return 0;
				}
			}
		}
	
		/// <summary>
		/// Clears the toggle and re-runs the sync, so afterwards it is on only if its bit is set in
		/// the stored mask; OnEnable by itself can only set the toggle to true.
		/// </summary>
		public void setToggle()
		{
			this.GetComponent<UIToggle>().value = false;
			OnEnable();
		}
	
		void OnEnable()
		{
			// Each case reads the stored mask with the enum type of that screen family. For
			// example, with this toggle's bit 4 and a stored mask of 6, 6 & 4 is 4, so the toggle
			// is switched on. With a stored mask of 2 the result is 0 and the toggle is left as it
			// was.
			switch (sortPlace)
			{
			case SortPlace.SelectUnit:
				if (((int)SortSettings.getFilterBy<OrgSelectManager.eFilterBy>(sortPlace) & filter) != 0) this.GetComponent<UIToggle>().value = true;
				break;
			case SortPlace.SelectEquipment:
				if (((int)SortSettings.getFilterBy<OrgSelectManager.eFilterBy>(sortPlace) & filter) != 0) this.GetComponent<UIToggle>().value = true;
				break;
			case SortPlace.ConfirmEquipment:
				if (((int)SortSettings.getFilterBy<OrgSelectManager.eFilterBy>(sortPlace) & filter) != 0) this.GetComponent<UIToggle>().value = true;
				break;
				
			case SortPlace.UnitPictorial:
				if (((int)SortSettings.getFilterBy<PictorialManager.eFilterBy>(sortPlace) & filter) != 0) this.GetComponent<UIToggle>().value = true;
				break;
			case SortPlace.WeaponPictorial:
				if (((int)SortSettings.getFilterBy<PictorialManager.eFilterBy>(sortPlace) & filter) != 0) this.GetComponent<UIToggle>().value = true;
				break;
			case SortPlace.ArmorPictorial:
				if (((int)SortSettings.getFilterBy<PictorialManager.eFilterBy>(sortPlace) & filter) != 0) this.GetComponent<UIToggle>().value = true;
				break;
	
			case SortPlace.UnitDisposal:
				if (((int)SortSettings.getFilterBy<DisposalManager.eFilterBy>(sortPlace) & filter) != 0) this.GetComponent<UIToggle>().value = true;
				break;
			case SortPlace.EquipDisposal:
				if (((int)SortSettings.getFilterBy<DisposalManager.eFilterBy>(sortPlace) & filter) != 0) this.GetComponent<UIToggle>().value = true;
				break;
				
			case SortPlace.PossessionUnit:
				if (((int)SortSettings.getFilterBy<SoulAndEquipmentListManager.eFilterBy>(sortPlace) & filter) != 0) this.GetComponent<UIToggle>().value = true;
				break;
			case SortPlace.PossessionEquipment:
				if (((int)SortSettings.getFilterBy<SoulAndEquipmentListManager.eFilterBy>(sortPlace) & filter) != 0) this.GetComponent<UIToggle>().value = true;
				break;
	
			}
			bReady = true;
		}
		
		public void OnSelect()
		{
			if (!bReady)
			{
				return;
			}
			
			// Starts from 0; a sortPlace with no case below writes nothing, because the write-back
			// switch has no case for it either.
			int old = 0;
			
			switch (sortPlace)
			{
			case SortPlace.SelectUnit:
				old = (int)SortSettings.getFilterBy<OrgSelectManager.eFilterBy>(sortPlace);
				break;
			case SortPlace.SelectEquipment:
				old = (int)SortSettings.getFilterBy<OrgSelectManager.eFilterBy>(sortPlace);
				break;
			case SortPlace.ConfirmEquipment:
				old = (int)SortSettings.getFilterBy<OrgSelectManager.eFilterBy>(sortPlace);
				break;
				
			case SortPlace.UnitPictorial:
				old = (int)SortSettings.getFilterBy<PictorialManager.eFilterBy>(sortPlace);
				break;
			case SortPlace.WeaponPictorial:
				old = (int)SortSettings.getFilterBy<PictorialManager.eFilterBy>(sortPlace);
				break;
			case SortPlace.ArmorPictorial:
				old = (int)SortSettings.getFilterBy<PictorialManager.eFilterBy>(sortPlace);
				break;
				
			case SortPlace.UnitDisposal:
				old = (int)SortSettings.getFilterBy<DisposalManager.eFilterBy>(sortPlace);
				break;
			case SortPlace.EquipDisposal:
				old = (int)SortSettings.getFilterBy<DisposalManager.eFilterBy>(sortPlace);
				break;
			
			case SortPlace.PossessionUnit:
				old = (int)SortSettings.getFilterBy<SoulAndEquipmentListManager.eFilterBy>(sortPlace);
				break;
			case SortPlace.PossessionEquipment:
				old = (int)SortSettings.getFilterBy<SoulAndEquipmentListManager.eFilterBy>(sortPlace);
				break;
				
			}
			
			// Toggle on adds this bit and toggle off removes it, leaving the other bits intact.
			// With a stored mask of 6 and bit 4, turning off gives 6 & ~4 = 2, and turning back on
			// gives 2 | 4 = 6.
			var state = this.GetComponent<UIToggle>();
			if (state.value)
			{
				old |= filter;
			}
			else
			{
				old &= ~filter;
			}
			
			switch (sortPlace)
			{
			case SortPlace.SelectUnit:
				SortSettings.setFilterBy<OrgSelectManager.eFilterBy>(sortPlace, old);
				break;
			case SortPlace.SelectEquipment:
				SortSettings.setFilterBy<OrgSelectManager.eFilterBy>(sortPlace, old);
				break;
			case SortPlace.ConfirmEquipment:
				SortSettings.setFilterBy<OrgSelectManager.eFilterBy>(sortPlace, old);
				break;
				
			case SortPlace.UnitPictorial:
				SortSettings.setFilterBy<PictorialManager.eFilterBy>(sortPlace, old);
				break;
			case SortPlace.WeaponPictorial:
				SortSettings.setFilterBy<PictorialManager.eFilterBy>(sortPlace, old);
				break;
			case SortPlace.ArmorPictorial:
				SortSettings.setFilterBy<PictorialManager.eFilterBy>(sortPlace, old);
				break;
	
			case SortPlace.UnitDisposal:
				SortSettings.setFilterBy<DisposalManager.eFilterBy>(sortPlace, old);
				break;
			case SortPlace.EquipDisposal:
				SortSettings.setFilterBy<DisposalManager.eFilterBy>(sortPlace, old);
				break;
				
			case SortPlace.PossessionUnit:
				SortSettings.setFilterBy<SoulAndEquipmentListManager.eFilterBy>(sortPlace, old);
				break;
			case SortPlace.PossessionEquipment:
				SortSettings.setFilterBy<SoulAndEquipmentListManager.eFilterBy>(sortPlace, old);
				break;
			}
		}
	}
}
