/*
 * Every frame rewrites this object's UILabel with the current sort order and direction for the
 * screen named by sortPlace, both as localized text. Each case builds a key table whose first two
 * entries are the ascending and descending keys and whose remaining entries are the sort-order
 * keys. It then reads that screen's order and direction straight from SortSettings and joins the
 * two localized strings with a space. A sortPlace with no case leaves the label unchanged.
 */
namespace Next
{
	using UnityEngine;
	
	public class NowSortOrder : MonoBehaviour
	{
		public SortPlace sortPlace;
	
		/// <summary>
		/// The text is rebuilt every frame, so a change in SortSettings appears on the next frame
		/// without any other hook.
		/// </summary>
		void Update()
		{
			switch (sortPlace)
			{
			case SortPlace.SelectUnit:
			{
				// Order values index the table from position 2, so value n shows table[2 + n]. For
				// example, an order of 3 shows Label_Org_Sort_Atk, and with ascending set the text
				// becomes that label followed by the Label_Org_Ascend text. The order value must
				// lie between 0 and 6 here, or the index falls outside the nine-entry table.
				string[] table = new string[] {"Label_Org_Ascend", "Label_Org_Descend", "Label_Org_Sort_Level", "Label_Org_Sort_Get", "Label_Org_Sort_Rare", "Label_Org_Sort_Atk", "Label_Org_Sort_Def", "Label_Org_Sort_Hp", "Label_Org_Sort_Id"};
	
				GetComponent<UILabel>().text = Localization.Get(table[2 + (int)SortSettings.unitSortOrderBy]) + " " + Localization.Get(table[SortSettings.isUnitAscending ? 0 : 1]);
			}
				break;
			case SortPlace.SelectEquipment:
			{
				string[] table = new string[] {"Label_Org_Ascend", "Label_Org_Descend", "Label_Org_Sort_Level", "Label_Org_Sort_Get", "Label_Org_Sort_Rare", "Label_Org_Sort_Atk", "Label_Org_Sort_Def", "Label_Org_Sort_Hp", "Label_Org_Sort_Id"};
				
				GetComponent<UILabel>().text = Localization.Get(table[2 + (int)SortSettings.equipSortOrderBy]) + " " + Localization.Get(table[SortSettings.isEquipAscending ? 0 : 1]);
			}
				break;
			case SortPlace.ConfirmEquipment:
			{
				string[] table = new string[] {"Label_Org_Ascend", "Label_Org_Descend", "Label_Org_Sort_Level", "Label_Org_Sort_Get", "Label_Org_Sort_Rare", "Label_Org_Sort_Atk", "Label_Org_Sort_Def", "Label_Org_Sort_Hp", "Label_Org_Sort_Id"};
	
				GetComponent<UILabel>().text = Localization.Get(table[2 + (int)SortSettings.confirmSortOrderBy]) + " " + Localization.Get(table[SortSettings.isConfirmAscending ? 0 : 1]);
			}
				break;
			case SortPlace.UnitPictorial:
			{
				// Pictorial tables hold only five order keys, starting with Id, so their order
				// values must lie between 0 and 4. The same number maps to a different key than in
				// the selection tables; for example, 1 is Rare here but Get there.
				string[] table = new string[] {"Label_Org_Ascend", "Label_Org_Descend", "Label_Org_Sort_Id", "Label_Org_Sort_Rare", "Label_Org_Sort_Atk", "Label_Org_Sort_Def", "Label_Org_Sort_Hp"};
	
				GetComponent<UILabel>().text = Localization.Get(table[2 + (int)SortSettings.unitPictSortOrderBy]) + " " + Localization.Get(table[SortSettings.isUnitPictAscending ? 0 : 1]);
			}
				break;
			case SortPlace.WeaponPictorial:
			{
				string[] table = new string[] {"Label_Org_Ascend", "Label_Org_Descend", "Label_Org_Sort_Id", "Label_Org_Sort_Rare", "Label_Org_Sort_Atk", "Label_Org_Sort_Def", "Label_Org_Sort_Hp"};
				
				GetComponent<UILabel>().text = Localization.Get(table[2 + (int)SortSettings.weaponPictSortOrderBy]) + " " + Localization.Get(table[SortSettings.isWeaponPictAscending ? 0 : 1]);
			}
				break;
			case SortPlace.ArmorPictorial:
			{
				string[] table = new string[] {"Label_Org_Ascend", "Label_Org_Descend", "Label_Org_Sort_Id", "Label_Org_Sort_Rare", "Label_Org_Sort_Atk", "Label_Org_Sort_Def", "Label_Org_Sort_Hp"};
				
				GetComponent<UILabel>().text = Localization.Get(table[2 + (int)SortSettings.armorPictSortOrderBy]) + " " + Localization.Get(table[SortSettings.isArmorPictAscending ? 0 : 1]);
			}
				break;
	
			case SortPlace.UnitDisposal:
			{
				// Disposal and possession screens reuse the selection key table, so they share its
				// 0 to 6 range and its mapping.
				string[] table = new string[] {"Label_Org_Ascend", "Label_Org_Descend", "Label_Org_Sort_Level", "Label_Org_Sort_Get", "Label_Org_Sort_Rare", "Label_Org_Sort_Atk", "Label_Org_Sort_Def", "Label_Org_Sort_Hp", "Label_Org_Sort_Id"};
	
				GetComponent<UILabel>().text = Localization.Get(table[2 + (int)SortSettings.unitDisposeSortOrderBy]) + " " + Localization.Get(table[SortSettings.isUnitDisposeAscending ? 0 : 1]);
			}
				break;
			case SortPlace.EquipDisposal:
			{
				string[] table = new string[] {"Label_Org_Ascend", "Label_Org_Descend", "Label_Org_Sort_Level", "Label_Org_Sort_Get", "Label_Org_Sort_Rare", "Label_Org_Sort_Atk", "Label_Org_Sort_Def", "Label_Org_Sort_Hp", "Label_Org_Sort_Id"};
				
				GetComponent<UILabel>().text = Localization.Get(table[2 + (int)SortSettings.equipDisposeSortOrderBy]) + " " + Localization.Get(table[SortSettings.isEquipDisposeAscending ? 0 : 1]);
			}
				break;
			case SortPlace.PossessionUnit:
			{
				string[] table = new string[] {"Label_Org_Ascend", "Label_Org_Descend", "Label_Org_Sort_Level", "Label_Org_Sort_Get", "Label_Org_Sort_Rare", "Label_Org_Sort_Atk", "Label_Org_Sort_Def", "Label_Org_Sort_Hp", "Label_Org_Sort_Id"};
	
				GetComponent<UILabel>().text = Localization.Get(table[2 + (int)SortSettings.possessionUnitSortOrderBy]) + " " + Localization.Get(table[SortSettings.isPossessionUnitAscending ? 0 : 1]);
			}
				break;
			case SortPlace.PossessionEquipment:
			{
				string[] table = new string[] {"Label_Org_Ascend", "Label_Org_Descend", "Label_Org_Sort_Level", "Label_Org_Sort_Get", "Label_Org_Sort_Rare", "Label_Org_Sort_Atk", "Label_Org_Sort_Def", "Label_Org_Sort_Hp", "Label_Org_Sort_Id"};
				
				GetComponent<UILabel>().text = Localization.Get(table[2 + (int)SortSettings.possessionEquipSortOrderBy]) + " " + Localization.Get(table[SortSettings.isPossessionEquipAscending ? 0 : 1]);
			}
				break;
			}
		}
	}
}
