/*
 * Acts as one option of a sort-order choice for the screen named by sortPlace. It holds the order
 * value this button stands for and compares it with the order stored in SortSettings. Update
 * re-runs OnEnable every frame, so the toggle is switched on whenever the stored order equals this
 * button's value, including after another control changes it. OnSelect stores this button's value
 * as the screen's order.
 */
namespace Next
{
	using UnityEngine;
	
	public class CRadio : MonoBehaviour
	{
		public SortPlace sortPlace;
		/// <summary>
		/// This button's order value for each screen family, set in the inspector; only the field
		/// for the current sortPlace is used.
		/// </summary>
		[SerializeField] OrgSelectManager.eSortOrderBy	 unitOrder;
		[SerializeField] OrgSelectManager.eSortOrderBy	 equipOrder;
		[SerializeField] OrgSelectManager.eSortOrderBy	 confirmOrder;
		[SerializeField] PictorialManager.eSortOrderBy	 unitPictOrder;
		[SerializeField] PictorialManager.eSortOrderBy	 weaponPictOrder;
		[SerializeField] PictorialManager.eSortOrderBy	 armorPictOrder;
		[SerializeField] DisposalManager.eSortOrderBy	 disposalOrder;
		[SerializeField] SoulAndEquipmentListManager.eSortOrderBy	 possessionOrder;
	
		/// <summary>
		/// Both disposal places share disposalOrder and both possession places share
		/// possessionOrder. Any other place gives 0, but OnEnable and OnSelect have no case for
		/// such places, so they neither read nor write settings for them.
		/// </summary>
		int	sortOrder
		{
			get
			{
				switch (sortPlace)
				{
				case SortPlace.SelectUnit:
					return (int)unitOrder;
				case SortPlace.SelectEquipment:
					return (int)equipOrder;
				case SortPlace.ConfirmEquipment:
					return (int)confirmOrder;
	
				case SortPlace.UnitPictorial:
					return (int)unitPictOrder;
				case SortPlace.WeaponPictorial:
					return (int)weaponPictOrder;
				case SortPlace.ArmorPictorial:
					return (int)armorPictOrder;
				
				case SortPlace.UnitDisposal:
					return (int)disposalOrder;
				case SortPlace.EquipDisposal:
					return (int)disposalOrder;
					
				case SortPlace.PossessionUnit:
					return (int)possessionOrder;
				case SortPlace.PossessionEquipment:
					return (int)possessionOrder;
	
				default:
					return 0;
				}
			}
		}
	
		/// <summary>
		/// Forces the toggle off and then re-checks it against the stored order, because the check
		/// in OnEnable can only set it to true, never to false.
		/// </summary>
		public void setToggle()
		{
			this.GetComponent<UIToggle>().value = false;
			OnEnable();
		}	
	
		/// <summary>
		/// Polling every frame keeps the toggle in step with SortSettings when the stored order is
		/// changed elsewhere.
		/// </summary>
		void Update()
		{
			OnEnable();
		}
			
		void OnEnable()
		{
			// Each case reads the order through the enum type of its screen family and casts it to
			// int so it can be compared with sortOrder. For instance, a stored order of 3 turns on
			// only the button whose value is 3.
			switch (sortPlace)
			{
			case SortPlace.SelectUnit:
				if ((int)SortSettings.getOrderBy<OrgSelectManager.eSortOrderBy>(sortPlace) == sortOrder)
				{
					this.GetComponent<UIToggle>().value = true;
				}
				break;
			case SortPlace.SelectEquipment:
				if ((int)SortSettings.getOrderBy<OrgSelectManager.eSortOrderBy>(sortPlace) == sortOrder)
				{
					this.GetComponent<UIToggle>().value = true;
				}
				break;
			case SortPlace.ConfirmEquipment:
				if ((int)SortSettings.getOrderBy<OrgSelectManager.eSortOrderBy>(sortPlace) == sortOrder)
				{
					this.GetComponent<UIToggle>().value = true;
				}
				break;
				
			case SortPlace.UnitPictorial:
				if ((int)SortSettings.getOrderBy<PictorialManager.eSortOrderBy>(sortPlace) == sortOrder)
				{
					this.GetComponent<UIToggle>().value = true;
				}
				break;
			case SortPlace.WeaponPictorial:
				if ((int)SortSettings.getOrderBy<PictorialManager.eSortOrderBy>(sortPlace) == sortOrder)
				{
					this.GetComponent<UIToggle>().value = true;
				}
				break;
			case SortPlace.ArmorPictorial:
				if ((int)SortSettings.getOrderBy<PictorialManager.eSortOrderBy>(sortPlace) == sortOrder)
				{
					this.GetComponent<UIToggle>().value = true;
				}
				break;
				
			case SortPlace.UnitDisposal:
				if ((int)SortSettings.getOrderBy<DisposalManager.eSortOrderBy>(sortPlace) == sortOrder)
				{
					this.GetComponent<UIToggle>().value = true;
				}
				break;
			case SortPlace.EquipDisposal:
				if ((int)SortSettings.getOrderBy<DisposalManager.eSortOrderBy>(sortPlace) == sortOrder)
				{
					this.GetComponent<UIToggle>().value = true;
				}
				break;
				
			case SortPlace.PossessionUnit:
				if ((int)SortSettings.getOrderBy<SoulAndEquipmentListManager.eSortOrderBy>(sortPlace) == sortOrder)
				{
					this.GetComponent<UIToggle>().value = true;
				}
				break;
			case SortPlace.PossessionEquipment:
				if ((int)SortSettings.getOrderBy<SoulAndEquipmentListManager.eSortOrderBy>(sortPlace) == sortOrder)
				{
					this.GetComponent<UIToggle>().value = true;
				}
				break;
			}
		}
	
		public void OnSelect()
		{
			// Writes this button's value with the enum type of its screen family; on the next
			// frame Update sees that the stored order equals sortOrder and keeps this toggle on.
			switch (sortPlace)
			{
			case SortPlace.SelectUnit:
				SortSettings.setOrderBy<OrgSelectManager.eSortOrderBy>(sortPlace, sortOrder);
				break;
			case SortPlace.SelectEquipment:
				SortSettings.setOrderBy<OrgSelectManager.eSortOrderBy>(sortPlace, sortOrder);
				break;
			case SortPlace.ConfirmEquipment:
				SortSettings.setOrderBy<OrgSelectManager.eSortOrderBy>(sortPlace, sortOrder);
				break;
				
			case SortPlace.UnitPictorial:
				SortSettings.setOrderBy<PictorialManager.eSortOrderBy>(sortPlace, sortOrder);
				break;
			case SortPlace.WeaponPictorial:
				SortSettings.setOrderBy<PictorialManager.eSortOrderBy>(sortPlace, sortOrder);
				break;
			case SortPlace.ArmorPictorial:
				SortSettings.setOrderBy<PictorialManager.eSortOrderBy>(sortPlace, sortOrder);
				break;
	
			case SortPlace.UnitDisposal:
				SortSettings.setOrderBy<DisposalManager.eSortOrderBy>(sortPlace, sortOrder);
				break;
			case SortPlace.EquipDisposal:
				SortSettings.setOrderBy<DisposalManager.eSortOrderBy>(sortPlace, sortOrder);
				break;
				
			case SortPlace.PossessionUnit:
				SortSettings.setOrderBy<SoulAndEquipmentListManager.eSortOrderBy>(sortPlace, sortOrder);
				break;
			case SortPlace.PossessionEquipment:
				SortSettings.setOrderBy<SoulAndEquipmentListManager.eSortOrderBy>(sortPlace, sortOrder);
				break;
			}
		}
	}
}
