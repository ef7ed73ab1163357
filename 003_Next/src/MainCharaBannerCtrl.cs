/*
 * Fills one party-organization banner for a unit: portrait, rarity frame, level digits, HP/ATK/DEF
 * totals with the support members' share added, attribute and job icons, a leader mark, and a mask
 * for members flagged not to fight in the arena defense party. The three-argument setInfo sets the
 * party-specific marks and calls the two-argument one. That overload draws the unit and calls
 * setParamInfo for the numbers. An empty slot, with no user character, hides the portrait, level
 * and frame instead.
 */
using UnityEngine;

namespace Next
{
	public class MainCharaBannerCtrl : CharaBannerCtrl 
	{
		[SerializeField] private UISprite 	sprLeader;
		[SerializeField] private UISprite 	sprRare;
		[SerializeField] private UITexture	texChara;
		[SerializeField] private NumDrawer	numLevel;
		[SerializeField] private UILabel	fixlblHP;
		[SerializeField] private UILabel	lblHP;
		[SerializeField] private UILabel	fixlblATK;
		[SerializeField] private UILabel	lblATK;
		[SerializeField] private UILabel	fixlblDEF;
		[SerializeField] private UILabel	lblDEF;
		[SerializeField] private UISprite	sprATTRB;
		[SerializeField] private UISprite	sprJob;

		[SerializeField] private UISprite	sprBG;
		[SerializeField] private UISprite	sprEmpty;
		[SerializeField] private UISprite	sprSpEffect;

		[SerializeField] private UISprite	sprHideMask;	// バトル戦闘不参加ビビリ指定

		public string		masterID;
		/// <summary>
		/// Attribute and job icons stay hidden until setParamInfo shows them.
		/// </summary>
		private void Awake()
		{
			sprATTRB.gameObject.SetActive(false);
			sprJob.gameObject.SetActive(false);
		}
		/// <summary>
		/// Returns the party slot position of the given character form, or 0 when it is not in the
		/// party.
		/// </summary>
		private long getPartyCharacterPos(Model.User.Party up, Model.User.CharacterForm ucf)
		{
			long pos = 0;
			foreach( Model.User.Party.Character c in up.CharacterList )
			{
				if( c.userCharacterFormId == ucf.Id )
				{
					return c.position;
				}
			}
			return pos;
		}
	
		public void setInfo(Model.User.Party up, OrganizeManager.UnitInfo un, OrganizeManager.UnitInfo[] support)
		{
			unitInfo = un;
			if( unitInfo.user  != null )
			{
				// The leader mark shows when the party's Leader value equals that slot position.
				sprLeader.gameObject.SetActive( up.Leader == getPartyCharacterPos(up, unitInfo.user ) );
			}else{
				sprLeader.gameObject.SetActive( false );
			}
			setInfo(unitInfo, support);

			Model.User.Party defParty = UniqueComponent<gv>.Instance.UserData.PartyList.Find( x => x.DefensePartyFlg == 1 ); // 防衛パーティを取得

			bool bHideInBattle = false;
			// Only checked for the defense party and only when at least one arena hide entry
			// exists; just the first entry's flags are read.
			if (defParty != null 
				&& un.user != null 
				&& UniqueComponent<gv>.Instance.UserData.ArenaHideList.Count > 0 
				&& up.Id == defParty.Id)	// バトルで戦闘不参加
			{
				string[] hideList = UniqueComponent<gv>.Instance.UserData.ArenaHideList[0].PartyMenberHideFlg.Split(',');
				Model.User.Party.Character unitchara = defParty.CharacterList.Find( x => x.userCharacterFormId == un.user.Id); // 防衛パーティの戦闘不参加リストを検索
				if( unitchara != null 
					&& hideList.Length >= defParty.CharacterList.Count)
				{
					// Flags are comma-separated and indexed by 1-based slot, so with "0,1,0" a
					// member at position 2 reads "1" and is masked. The length check requires at
					// least one flag per party member.
					bHideInBattle = (hideList[ unitchara.position-1 ] == "1"); // 戦闘不参加時フラグ
				}
			}
			sprHideMask.gameObject.SetActive(bHideInBattle);
		}

		public void setInfo(OrganizeManager.UnitInfo un, OrganizeManager.UnitInfo[] support)
		{
			// Gives "m:<MasterId>" for an empty slot and "m:<MasterId> u:<UserId>" otherwise.
			masterID = "m:" + un.MasterId;
			if (un.user == null) 
			{
				//空の場合
				sprRare.gameObject.transform.parent.gameObject.SetActive(false);
				texChara.gameObject.SetActive(false);
				sprBG.spriteName = "N_UI_Customize_MainBase_N";
				numLevel.gameObject.SetActive(false);
				gameObject.transform.Find("Sprite - frame").gameObject.SetActive(false);
			}else{
				masterID = masterID + " u:" + un.UserId;

				sprRare.gameObject.SetActive(true);
				texChara.gameObject.SetActive(true);



				sprRare.spriteName = "A_UI_Cmn_Rarity_" + StringFuncs.Right( "00" + un.Rarity, 2 );

				string[]	rarestr = {"N","N","R","R","SR","SR"};

				// Rarity 1–6 picks N, N, R, R, SR, SR; for example, Rarity 3 uses the R base.
				sprBG.spriteName = "N_UI_Customize_MainBase_" + rarestr[ un.Rarity - 1 ]; 

				sprEmpty.gameObject.SetActive(false);
				// The player's own character hides the rarity sprite and loads its icon with
				// EraseLoadingIcon as the callback. Other units load a face-up illustration by
				// IllustNo.
				if( un.isThisPartyPlayer() )
				{
					sprRare.gameObject.SetActive(false);
					PlayerCharacterIconLoader.LoadPlayerCharacterIcon( texChara, un.masterForm, EraseLoadingIcon, 
					                                                  PlayerCharacterIconLoader.IconUsingPlace.InPartySelect );
				} else {
					TextureLoader.LoadAsset(un.IllustNo.ToString(), texChara, TextureLoader.IllustCategory.CharaFaceUp, null);
				}
				texChara.gameObject.SetActive(true);

				setParamInfo(un, support);

				bool bSpEffect = false;

				// The special-effect marker shows when either the unit's in-special-effect ID or
				// its hearty ability ID is nonzero.
				if (manager.getInSpecialEffectID(un) != 0L)
				{
					bSpEffect = true;
				}
				if (!bSpEffect && manager.getSpHeartyAbilityId(unitInfo) != 0L)
				{
					bSpEffect = true;
				}
				sprSpEffect.gameObject.SetActive(bSpEffect);
			}
		}

		/// <summary>
		/// Hides only direct children of the portrait that are named LoadingIcon.
		/// </summary>
		private void EraseLoadingIcon()
		{
			foreach( Transform child in texChara.transform )
			{
				if( child.gameObject.name == "LoadingIcon" )
				{
					child.gameObject.SetActive(false);
				}
			}
		}

		/// <summary>
		/// Each stat starts from the unit's value with equipment. It then adds each support
		/// member's value times SupportMemberParameterRate, cast to long per member and per stat.
		/// With rate 0.1, a supporter's HP of 1005 adds 100.
		/// </summary>
		public void setParamInfo( OrganizeManager.UnitInfo un, OrganizeManager.UnitInfo[] support )
		{
			numLevel.setNum(un.Level);

			fixlblHP.text				= Localization.Get("Label_Org_Sort_Hp");
			fixlblATK.text				= Localization.Get("Label_Org_Sort_Atk");
			fixlblDEF.text				= Localization.Get("Label_Org_Sort_Def");

			long		ln1				= un.getParamWithEquipment( OrganizeManager.eCharaStatus.HP );
			long		ln2				= un.getParamWithEquipment( OrganizeManager.eCharaStatus.Atk );
			long		ln3				= un.getParamWithEquipment( OrganizeManager.eCharaStatus.Def );

			if (support != null)
			{
				foreach (OrganizeManager.UnitInfo subun in support)
				{
					if (( support != null) || (subun.UserId != 0))
					{
						float		sub;

						sub = subun.getParamWithEquipment( OrganizeManager.eCharaStatus.HP ) * manager.SupportMemberParameterRate;
						ln1 += (long)sub;
						sub = subun.getParamWithEquipment(OrganizeManager.eCharaStatus.Atk) * manager.SupportMemberParameterRate;
						ln2 += (long) sub;
						sub = subun.getParamWithEquipment(OrganizeManager.eCharaStatus.Def ) * manager.SupportMemberParameterRate;
						ln3 += (long) sub;
					}
				}
			}
			lblHP.text = ln1.ToString();
			lblATK.text = ln2.ToString();
			lblDEF.text = ln3.ToString();


			sprATTRB.gameObject.SetActive(true);
			sprJob.gameObject.SetActive(true);
			// D2 pads to two digits, so attribute 3 becomes "A_UI_Cmn_Attribute_03".
			sprATTRB.spriteName = "A_UI_Cmn_Attribute_" + un.Attribute.ToString("D2");
			sprJob.spriteName = "A_UI_Cmn_Icon_Weapon_" + un.Job.ToString("D2");
		}
	}
}
