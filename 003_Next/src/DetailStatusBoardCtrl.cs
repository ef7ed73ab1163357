/*
 * Fills a character detail status panel from a UnitInfo in one of two modes. When the unit has
 * user data, it shows the owned character's level, experience, stats and limit breaks. Without
 * user data it shows master values at a chosen or maximum level and removes the hearty button.
 * When the previous scene is ArenaReward, it also hides the voice, zoom and 2D/3D buttons.
 * setManager must come before setInfo, since setInfo asks the manager for voice, experience and
 * parameter data; attribute, job, skills, name, rarity and caption are drawn the same way in both
 * modes.
 */
using UnityEngine;
using Bellero;
using System;

namespace Next
{
	public partial class DetailStatusBoardCtrl : MonoBehaviour
	{

		[SerializeField] private UnitDetailManager mgr;
		[SerializeField] private UILabel lblLevel;
		[SerializeField] private UILabel lblLimtBreak;
		[SerializeField] private UILabel fixedlblLimtBreak;
		[SerializeField] private UILabel lblExp;
		[SerializeField] private UILabel fixedlblExp;
		[SerializeField] private UISlider sldExp;
		[SerializeField] private UILabel lblHp;
		[SerializeField] private UILabel lblAtk;
		[SerializeField] private UILabel lblDef;
		[SerializeField] private UILabel fixedlblHp;
		[SerializeField] private UILabel fixedlblAtk;
		[SerializeField] private UILabel fixedlblDef;
		[SerializeField] private UISprite sprAttrb;
		[SerializeField] private UISprite sprJob;
		[SerializeField] private UILabel lblAttrb;
		[SerializeField] private UILabel lblJob;
		[SerializeField] private UISkillInformationItem[] skillCtrl;
		[SerializeField] private UILabel lblCharaName;
		[SerializeField] private UISprite sprRare;
		[SerializeField] private UILabel fixlblFlavour;
		[SerializeField] private UILabel lblFlavour;
		[SerializeField] private UIButton tglLock;
		[SerializeField] private UIButton btnHearty;
		//ハートイベントの「心」ボタンなど（日本語）
		[SerializeField] private UILabel fixlblHearty;		
		[SerializeField] private UILabel fixlblVoice;
		[SerializeField] private UILabel lblBtn3D;
		
		[SerializeField] private UIButton btnVoice;         // ボイスボタン
		[SerializeField] private UIButton btnZoom;          // ズームボタン
		[SerializeField] private UIButton btn2D3D;          // 2D/3Dボタン
		[SerializeField] private UIButton btnChangeEquipment; // 装備変更ボタン

		/// <summary>
		/// The hearty button's background sprite stays hidden until setInfo turns it on.
		/// </summary>
		private void Awake(){
			// ハートボタンの背面の画像を参照し、コンポーネントを無効にする
			btnHearty.gameObject.GetComponent<UISprite>().enabled = false;
		}

		/// <summary>
		/// Fixed captions are localized once; the hearty, voice and 3D captions start blank.
		/// </summary>
		private void Start(){


			// label の初期値を設定
			fixedlblLimtBreak.text = Localization.Get( "Label_Org_LimitBreak" );
			fixedlblExp.text = Localization.Get( "Label_Org_ToNextLevel" );


			fixedlblHp.text = Localization.Get( "Label_Org_Sort_Hp" );
			fixedlblAtk.text = Localization.Get( "Label_Org_Sort_Atk" );
			fixedlblDef.text = Localization.Get( "Label_Org_Sort_Def" );



			fixlblHearty.text = string.Empty;
			fixlblVoice.text = string.Empty;
			lblBtn3D.text = string.Empty;

		}
		public void setManager( UnitDetailManager m ){
			mgr = m;
			// In picture-book mode the equipment change button is hidden.
			if( mgr.isPictorialBook() ) {

				btnChangeEquipment.gameObject.SetActive(false);
			}
		}


		public void setInfo( OrganizeManager.UnitInfo unit ){

			// 背面の白帯を有効にする
			btnHearty.gameObject.GetComponent<UISprite>().enabled = true;

			//進化前だったらハートボタン、ハートボタンの背面にかかれた文字列を削除する
			if( unit.masterFormParsed.Type == (long)Constant.CharacterType.Origin ) {
				// An origin-type form gets no hearty button.
				Destroy( btnHearty.gameObject );
				// 無効にしないと、消えない為、行わないでください
				fixlblHearty.enabled = false;
			}

			if( !mgr.isExistVoice( unit ) ) {
				//ボイスが無効な時
				btnVoice.gameObject.SetActive( false );
			}



			if( unit.user != null ) {
				// Level is shown against the maximum through a localized format string.
				lblLevel.text = string.Format( Localization.Get( "Label_Org_LevelAndMax" ), unit.user.Level, unit.user.MaxLevel );
				lblExp.text = mgr.LeftExp( unit ).ToString();
				// At maximum level the remaining-experience figure is replaced with MAX.
				if( unit.Level == unit.MaxLevel ) {
					lblExp.text = "MAX";
				}
				sldExp.value = mgr.ExpRate( unit );

				lblHp.text = unit.HP.ToString();
				lblAtk.text = unit.Atk.ToString();
				lblDef.text = unit.Def.ToString();


				fixedlblLimtBreak.gameObject.SetActive( true );
				lblLimtBreak.gameObject.SetActive( true );
				lblLimtBreak.text = unit.user.LimitBreakCount + "/" + unit.masterForm.MaxLimitBreakCount;
			} else {
				Destroy( btnHearty.gameObject );

				// 無効にしないと、消えない為、行わないでください
				fixlblHearty.enabled = false;

				// OrganizeDataHolder静的変数
				// Levelをnewで生成したままだと0なので、
				// 0以下かをチェック
				if( OrganizeDataHolder.detailLevel <= 0 )
				{
					// Level情報が無かった場合は、最大値で良いらしいです
lblLevel.text = string.Format( Localization.Get( "Label_Org_LevelAndMax" ), unit.masterFormParsed.MaxLevel, unit.masterFormParsed.MaxLevel );
					// 最大Levelの時の値を取得(アビリティ, さくり込み、強化、変身、上限突破の反映を行っている)
					long[] param = mgr.getMaxParam( unit.masterFormParsed );
					// The parameter array is read as HP, attack and defence at indices 0, 1 and 2.
					lblHp.text = param [ 0 ].ToString();
					lblAtk.text = param [ 1 ].ToString();
					lblDef.text = param [ 2 ].ToString();
				} else {
					// 指定Level
					lblLevel.text = string.Format( Localization.Get( "Label_Org_LevelAndMax" ), OrganizeDataHolder.detailLevel, unit.masterFormParsed.MaxLevel );
					// 指定Levelの情報を取得
					long[] param = mgr.getLevelParam( unit.masterFormParsed, OrganizeDataHolder.detailLevel );
					lblHp.text = param [ 0 ].ToString();
					lblAtk.text = param [ 1 ].ToString();
					lblDef.text = param [ 2 ].ToString();
				}


				
				// When a previous unit info is set, limit break shows 0 of the form's maximum and
				// experience shows the manager's getMaxTotalExp value for the form's experience
				// group; otherwise both limit break labels are hidden and experience is blank.
				if( OrganizeDataHolder.prevUnitInfo != null ) {
					fixedlblLimtBreak.gameObject.SetActive( true );
					lblLimtBreak.gameObject.SetActive( true );
					lblLimtBreak.text = "0/" + unit.masterForm.MaxLimitBreakCount;
					lblExp.text = mgr.getMaxTotalExp( 2, unit.masterFormParsed.CharacterExpGroupNo ).ToString();
					sldExp.value = 0f;
				} else {
					lblExp.text = string.Empty;
					sldExp.value = 0f;

					// 非表示
					fixedlblLimtBreak.gameObject.SetActive( false );
					lblLimtBreak.gameObject.SetActive( false );
				}
				// Without user data the lock toggle is always disabled.
				tglLock.isEnabled = false;

				// 戦績報酬からの図鑑参照の場合は、ボタンを押下不可にさせる。
				if( Bellero.Yatagarasu.Navigator.PreviousScene == "ArenaReward" ) {
					
					//戦績報酬画面から来た場合はボタンを表示しない
					lblBtn3D.parent.gameObject.GetComponent<UISprite>().enabled = false;
					lblBtn3D.enabled = false;
					
					btnVoice.gameObject.SetActive( false );
					btnZoom.gameObject.SetActive( false );
					btn2D3D.gameObject.SetActive( false );
				
				}

			}
			
			
			fixlblFlavour.text = Localization.Get( "Label_Picto_CharacterInf" );
			lblFlavour.text = unit.masterForm.Caption;
			
			// The attribute id is padded to two digits, so 3 becomes A_UI_Cmn_Attribute_03.
			sprAttrb.spriteName = "A_UI_Cmn_Attribute_" + StringFuncs.Right( "00" + unit.masterFormParsed.AttributeId, 2 );
			
			sprAttrb.gameObject.SetActive( true );
			string[] attrs = new[] { Localization.Get( "Label_Org_Filter_Fire" ), Localization.Get( "Label_Org_Filter_Water" ), Localization.Get( "Label_Org_Filter_Tree" ), Localization.Get( "Label_Org_Filter_Light" ), Localization.Get( "Label_Org_Filter_Dark" ) };
			// Attribute 1 to 5 maps by index to Fire, Water, Tree, Light and Dark; any other value
			// throws.
			lblAttrb.text = attrs [ unit.Attribute - 1 ];

			sprJob.spriteName = "A_UI_Cmn_Icon_Job_" + StringFuncs.Right( "00" + unit.masterForm.JobId, 2 );
			sprJob.gameObject.SetActive( true );
			
			lblJob.text = unit.JobName;
			// Active, leader and support skills are each drawn with
			// OrganizeDataHolder.prevUnitInfo passed along.
			setSkillInfo( Constant.SkillCategory.Active, unit, OrganizeDataHolder.prevUnitInfo );
			setSkillInfo( Constant.SkillCategory.Leader, unit, OrganizeDataHolder.prevUnitInfo );
			setSkillInfo( Constant.SkillCategory.Support, unit, OrganizeDataHolder.prevUnitInfo );
			
			lblCharaName.text = unit.Name;
			sprRare.spriteName = "A_UI_Cmn_Rarity_" + unit.Rarity.ToString( "D2" );
			sprRare.gameObject.SetActive( true );
		}
	}
}
