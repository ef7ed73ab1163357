/*
 * Fills one row of an ability list. The special icon and date label start hidden and are shown
 * only for special abilities. Then the heading, name and optional caption are set. The two setData
 * overloads differ only in the heading: one builds it from the equipment slot, and the other picks
 * it by the serialized Pos category.
 */
namespace Next
{
	using UnityEngine;

	public class ArmedAbilityItemDrawer : MonoBehaviour
	{
		[SerializeField] Constant.SkillCategory Pos;

		[SerializeField] UISprite				sprSpIcon;
		[SerializeField] UILabel				lblPos;
		[SerializeField] UILabel				lblName;
		[SerializeField] UILabel				lblCaption;
		[SerializeField] UILabel				lblDate;

		/// <summary>
		/// Set by the caller before setData; when true the slot heading is the bare localized slot
		/// label, with no title format.
		/// </summary>
		public bool bSimple;

		public void setData( bool bSpecial, OrganizeManager.eEquips pos, string aaname, string aacaption, string spdate )
		{
			// Hidden first so a reused row does not keep the special state of an earlier item.
			sprSpIcon.gameObject.SetActive(false);
			lblDate.gameObject.SetActive(false);
			if ( bSpecial ) {
				sprSpIcon.gameObject.SetActive(true);
				lblDate.gameObject.SetActive(true);

				lblDate.text = spdate;
			}

			string sFormat = ( ! bSimple ) ? Localization.Get("Label_Quest_ActiveAbility_AbilityTitle") : "{0}";
			// The key uses the slot index plus one, so slot 0 reads "Label_Org_Armed1".
			lblPos.text = string.Format( sFormat, Localization.Get( "Label_Org_Armed" + ((int)pos + 1) ) );

			lblName.text = aaname;

			// The caption label is optional in the prefab; without it the caption is skipped.
			if ( lblCaption != null ) {
				lblCaption.text = aacaption;
			}
		}


		public void setData( bool bSpecial, string aaname, string aacaption, string spdate )
		{
			sprSpIcon.gameObject.SetActive(false);
			lblDate.gameObject.SetActive(false);
			if ( bSpecial ) {
				sprSpIcon.gameObject.SetActive(true);
				lblDate.gameObject.SetActive(true);

				lblDate.text = spdate;
			}

			//  Localization
			string[] Texts = { Localization.Get("Label_ActiveSkillTitle"), Localization.Get("Label_SupportAbilityTitle"), string.Empty, 
				Localization.Get("Label_HeartyAbility_Title"), string.Empty,  Localization.Get("Label_LeaderAbilityTitle"), string.Empty };
			// Pos cast to int indexes the table; categories mapped to an empty string get a blank
			// heading.
			lblPos.text = string.Format(Texts[(int)Pos]);

			lblName.text = aaname;

			if ( lblCaption != null ) {
				lblCaption.text = aacaption;
			}
		}
	}
}
