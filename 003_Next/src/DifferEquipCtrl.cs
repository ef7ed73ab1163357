/*
 * Confirmation screen that compares equipment before and after a change. setManager must come
 * first, since setEquipment uses mgr throughout. setEquipment fills the slot thumbnails from the
 * new equips. It builds two unit infos from the old and new arrays to show HP, ATK and DEF before,
 * after, with sign and difference. It then adds one simple ability row per slot into Table. The
 * Yes and No taps destroy those rows before calling their callbacks, and Escape on Android or in
 * the Windows editor acts as No.
 */
namespace Next
{
	using UnityEngine;
	using System;

	public class DifferEquipCtrl : OrganizeDataHolder
	{
		OrganizeManager	mgr;

		[SerializeField] GameObject						prefabAAISimple;

		[SerializeField] GameObject						Table;

		[SerializeField] UILabel[]						lblBefore;
		[SerializeField] UILabel[]						lblAfter;
		[SerializeField] UILabel[]						lblSign;
		[SerializeField] UILabel[]						lblDiff;

		[SerializeField] UILabel						lblAbilities;

		[SerializeField] ThumbnailItemCtrl[]			thmEquip;


		/// <summary>
		/// Callbacks from setButtonEvent; either may be null, which is checked before invoking.
		/// </summary>
		System.Action onYesTapFunc;
		System.Action onNoTapFunc;

		void Start()
		{
		}

		public void setManager( OrganizeManager om )
		{
			mgr = om;
		}
		public void setButtonEvent( System.Action yes, System.Action no )
		{
			onYesTapFunc = yes;
			onNoTapFunc  = no;
		}

		public void setEquipment( OrganizeManager.UnitInfo un, OrganizeManager.EquipInfo[] oldEq, OrganizeManager.EquipInfo[] newEq, OrganizeManager.eEquipStatus es ) 
		{
			// eEquips一覧
			for ( int i=0; i<thmEquip.Length; i++ ) {
				thmEquip[i].setManager( mgr );
				thmEquip[i].setCollider( false );
				thmEquip[i].setInfo( newEq[i], un );
				thmEquip[i].setText( newEq[i].getStatus(es) );
			}

			// Hp/Atk/Def 情報
			OrganizeManager.UnitInfo bun = mgr.CreateUnitInfo( un.UserId );
			bun.setEquipInfo( oldEq );

			OrganizeManager.UnitInfo aun = mgr.CreateUnitInfo( un.UserId );
			aun.setEquipInfo( newEq );

			// In all four label arrays, index 0 is HP, 1 is ATK and 2 is DEF.
			lblBefore[0].text = bun.GrossHp.ToString();		// BeforeHP
			lblBefore[1].text = bun.GrossAtk.ToString();	// BeforeATK
			lblBefore[2].text = bun.GrossDef.ToString();	// BeforeDEF

			lblAfter[0].text = aun.GrossHp.ToString();		// AfterHP
			lblAfter[1].text = aun.GrossAtk.ToString();		// AfterATK
			lblAfter[2].text = aun.GrossDef.ToString();		// AfterDEF

			lblSign[0].text = OrganizeDataHolder.DifferenceParamSign( bun.GrossHp, aun.GrossHp );
			lblSign[1].text = OrganizeDataHolder.DifferenceParamSign( bun.GrossAtk, aun.GrossAtk );
			lblSign[2].text = OrganizeDataHolder.DifferenceParamSign( bun.GrossDef, aun.GrossDef );

			lblDiff[0].text = OrganizeDataHolder.DifferenceParamText( bun.GrossHp, aun.GrossHp );
			lblDiff[1].text = OrganizeDataHolder.DifferenceParamText( bun.GrossAtk, aun.GrossAtk );
			lblDiff[2].text = OrganizeDataHolder.DifferenceParamText( bun.GrossDef, aun.GrossDef );

			// スペシャルスキルの取得
			foreach ( OrganizeManager.eEquips equipPos in Enum.GetValues(typeof(OrganizeManager.eEquips)) ) {
				// newEq is indexed by the enum's integer value, so its order must match eEquips.
				OrganizeManager.EquipInfo eq = (OrganizeManager.EquipInfo)newEq[(int)equipPos];
				mgr.setupSkillMaster( eq );

				// スペシャルスキル判定
				eq.SpecialSkillId = mgr.getInSpecialEffectID( eq );

				GameObject aaObj = NGUITools.AddChild( Table, prefabAAISimple );
				ArmedAbilityItemDrawer abd = aaObj.GetComponent<ArmedAbilityItemDrawer>();
				abd.bSimple = true;
				if ( abd != null ) {
					// スペシャルスキルか否か
					bool bSpecial = (eq.SpecialSkillId == 0L ) ? false : true;

					string aaname = ( bSpecial ) ? eq.masterSpSkill.Name : eq.masterSkill.Name;

					aaname += " " + Localization.Get("Label_Org_LevelEN") + eq.user.OptionLevel.ToString();
					// The level is appended first, but a zero masterSkill Id replaces the whole
					// name with the none text, even for a special skill.
					if ( eq.masterSkill.Id == 0L ) {
						aaname = Localization.Get("Label_None");
					}

					string spdate = string.Empty;
					if ( bSpecial ) {
						// A flag of 0 shows only the trimmed end date; any other value shows the
						// indefinite text.
						if ( eq.masterOption.PermanentSpecialSkillFlg  == 0L ) {
							DateTime spEndDate;
							DateTime.TryParse( eq.masterOption.SpecialEndDate, out spEndDate );
							spdate = OrganizeManager.getEndDateString( spEndDate ).Trim();
						}
						else {
							spdate = Localization.Get("Label_Popup_SpecialSkill_Indefinitely");
						}
					}

					// The caption is left empty; bSimple above makes the heading the bare slot
					// label.
					abd.setData( bSpecial, equipPos, aaname, string.Empty /* aacaption */, spdate );
				}
			}

			// Reposition and scroll reset run once, after all rows have been added.
			Table.GetComponent<UITable>().Reposition();
			lblAbilities.GetComponentInParent<UIScrollView>().ResetPosition();
		}

		public void onYesTap()
		{
			// Rows are destroyed before the callback, so the next setEquipment starts with an
			// empty Table.
			foreach ( Transform sensor in Table.transform ) {
				UnityEngine.Object.Destroy( sensor.gameObject );
			}

			if ( onYesTapFunc != null ) {
				onYesTapFunc();
			}
		}
		public void onNoTap()
		{
			foreach ( Transform sensor in Table.transform ) {
				UnityEngine.Object.Destroy( sensor.gameObject );
			}

			if ( onNoTapFunc != null ) {
				onNoTapFunc();
			}
		}

		void Update()
		{
			if ( Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor ) {
				// The Escape key (the Android back button) is handled the same as a No tap.
				if ( Input.GetKey( KeyCode.Escape ) ) {
					onNoTap();
					return;
				}
			}
		}
	}	// public class DifferEquipCtrl : OrganizeDataHolder
}
