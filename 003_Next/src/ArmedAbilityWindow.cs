/*
 * Popup that lists the ability of every equipment slot of a unit. Open builds the Grid from
 * prefabTable when none exists. openSkillList then adds one item row per eEquips value, with
 * separator rows between them. It opens the popup and resets the scroll. OnPushClose clears the
 * rows, closes the popup, destroys the Grid and nulls it, so the next Open builds a fresh one.
 */
namespace Next
{
	using UnityEngine;
	using System.Collections.Generic;
	using System;
	using System.Collections;

	public class ArmedAbilityWindow : UIPopupBase
	{
		[SerializeField] GameObject			prefabArmedAbilityItem;
		[SerializeField] GameObject			prefabHR;
		[SerializeField] GameObject			prefabTable;

		[SerializeField] UILabel			fixedCaption;

		[SerializeField] GameObject			ScrollView;
		[SerializeField] GameObject			Grid;
		[SerializeField] GameObject			Line;
		[SerializeField] GameObject			UnderBar;

		public void Open( OrganizeManager.UnitInfo un )
		{
			fixedCaption.text = Localization.Get("Label_Org_AAButtonCaption1") + Localization.Get("Label_Org_AAButtonCaption2");

			// Grid is nulled on close, so it is rebuilt on each new Open.
			if ( Grid == null ) {
				Grid = NGUITools.AddChild( ScrollView, prefabTable );
			}

			openSkillList( un );
		}
		public void OnPushClose()
		{
			ResetGrid();

			base.PopupClose();

			// Clearing the reference after Destroy lets Open detect that a new table is needed.
			UnityEngine.Object.Destroy( Grid );
			Grid = null;
		}

		protected void ResetGrid()
		{
			base.destroyAllChilds(Grid);
		}
		public void ResetScroll()
		{
			base.StartCoroutine( resetScrollRoutine() );
		}
		IEnumerator resetScrollRoutine()
		{
			// The scroll reset runs one fixed update after the rows are added, and the table is
			// repositioned one frame after that.
			yield return new WaitForFixedUpdate();

			UIScrollView scd = ScrollView.GetComponent<UIScrollView>();
			if ( scd != null ) {
				scd.ResetPosition();
				scd.SetDragAmount(0.0f, 0.0f, false);
				scd.UpdateScrollbars(true);
			}
			yield return null;

			UITable tbl = Grid.GetComponent<UITable>();
			tbl.Reposition();
		}

		private void openSkillList( OrganizeManager.UnitInfo un )
		{
			foreach ( OrganizeManager.eEquips equipPos in Enum.GetValues(typeof(OrganizeManager.eEquips)) ) {
				// An empty slot (MasterId 0) is drawn from a default-constructed EquipInfo, not
				// from the unit's entry.
				if ( un.getEquipInfo( equipPos ).MasterId == 0L ) {
					AddPrefab( new OrganizeManager.EquipInfo(), equipPos );
				}
				else {
					AddPrefab( un.getEquipInfo( equipPos ), equipPos );
				}

				// Every slot except BackArmour gets a separator row after it.
				if ( equipPos != OrganizeManager.eEquips.BackArmour ) {
					AddHR();
				}
			}

			PopupOpen();
			ResetScroll();
		}
		private void AddPrefab( OrganizeManager.EquipInfo eq, OrganizeManager.eEquips equipPos )
		{
			// The row counts as special whenever SpecialSkillId is nonzero.
			bool bSpecial = (eq.SpecialSkillId == 0L ) ? false : true;

			GameObject aaObj = NGUITools.AddChild( Grid, prefabArmedAbilityItem );
			ArmedAbilityItemDrawer abd = aaObj.GetComponent<ArmedAbilityItemDrawer>();
			if ( abd != null ) {
				// If the master for the chosen kind is missing, the row shows the none text for
				// name and caption, without special marks.
				if ( ! bSpecial && eq.masterSkill == null ) {
					abd.setData( false, equipPos, Localization.Get("Label_None"), Localization.Get("Label_None"), string.Empty );
					return;
				}
				else if ( bSpecial && eq.masterSpSkill == null ) {
					abd.setData( false, equipPos, Localization.Get("Label_None"), Localization.Get("Label_None"), string.Empty );
					return;
				}

				string aaname = ( bSpecial ) ? eq.masterSpSkill.Name : eq.masterSkill.Name;
				string aacaption = ( bSpecial ) ? eq.masterSpSkill.Caption : eq.masterSkill.Caption;
				// A null name sets both name and caption to the none text, with no level appended.
				if ( aaname == null ) {
					aacaption = aaname = Localization.Get("Label_None");
				}
				else {
					aaname += " " + Localization.Get("Label_Org_LevelEN") + eq.user.OptionLevel.ToString();
				}

				string spdate = ( bSpecial ) ? makeTermText( eq.masterOption.SpecialStartDate, eq.masterOption.SpecialEndDate ) : string.Empty;
				// A permanent flag of 1 replaces the date range with the indefinite text.
				if ( bSpecial && eq.masterOption.PermanentSpecialSkillFlg == 1L ) {
					spdate = Localization.Get("Label_Popup_SpecialSkill_Indefinitely");
				}

				abd.setData( bSpecial, equipPos, aaname, aacaption, spdate );
			}
		}
		private void AddHR()
		{
			NGUITools.AddChild( Grid, prefabHR );
		}

		/// <summary>
		/// A failed TryParse leaves the DateTime at its default (DateTime.MinValue), which is then
		/// formatted like any other date.
		/// </summary>
		string makeTermText( string a, string b )
		{
			DateTime	dep;
			DateTime.TryParse( a, out dep );
			DateTime	enp;
			DateTime.TryParse( b, out enp );

			return string.Format( Localization.Get("Label_Popup_SpecialSkill_ExpirationDate"), dep.ToString(OrganizeDataHolder.DateFormat), enp.ToString(OrganizeDataHolder.DateFormat) );
		}

	}
}
