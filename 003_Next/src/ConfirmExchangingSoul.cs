/*
 * Shows a confirmation popup that compares a unit's gross HP, attack and defence before and after
 * an exchange, plus its four skill rows. Open starts the popup animation and a coroutine that,
 * after a short wait, fills the labels and skill rows using the UnitSelectManager passed in. The
 * thumbnail is filled later in Update, once the open animation has finished and the data has
 * arrived, and only once per open. Yes tells the manager to proceed and then closes; No, close and
 * the Escape key on Android or in the Windows editor only close.
 */
namespace Next
{
	using UnityEngine;
	using System.Collections;
	
	public class ConfirmExchangingSoul : UIPopupBase
	{
		[SerializeField] ThumbnailItemCtrl			thumb;
		[SerializeField] UILabel[]					Param;
		[SerializeField] UILabel[]					BeforeSumParam;
		[SerializeField] UILabel[]					AfterSumParam;
		[SerializeField] UILabel[]					DiffSumParam;
		[SerializeField] UILabel[]					SignSumParam;
		[SerializeField] ArmedAbilityItemDrawer[]	aaiDrawer;
		[SerializeField] UITable					Table;
		UnitSelectManager							mgr;
		OrganizeManager.UnitInfo					unitInfo;
		OrganizeManager.eCharaStatus				eStat;
	
		/// <summary>
		/// The thumbnail is drawn only when bTweened and bSetData are both true and bSetThumb is
		/// still false. Open clears bSetThumb and closing clears bSetData.
		/// </summary>
		bool  bTweened = false;
		bool  bSetData = false;
		bool  bSetThumb = false;
		
		void Update()
		{
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
			{
				if (Input.GetKey(KeyCode.Escape))
				{
					OnPushClose();
					return;
				}
			}
	
			if (bTweened && bSetData && !bSetThumb)
			{
				// With a UserId of 0 the thumbnail object is hidden instead of filled.
				if (unitInfo.UserId != 0)
				{
					thumb.setInfo(unitInfo);
					thumb.setCollider(false);
					thumb.setText(thumb.unitInfo.getStatus(eStat));
				}
				else
				{
					thumb.gameObject.SetActive(false);
				}
				bSetThumb = true;
			}
		}
		
		public void Open(UnitSelectManager m, long olducfid, OrganizeManager.UnitInfo unit, OrganizeManager.eCharaStatus es)
		{
			OrganizeManager.Log("popopen");
			bSetThumb = false;
			mgr = m;
			thumb.setManager(m);
				
			//表示開始
			PopupOpen();
			// OnTweenComplete runs when the opening animation ends and sets bTweened, which Update
			// needs before it draws the thumbnail.
			popupController.AddAnimationFinished(new EventDelegate(OnTweenComplete));
	
			StartCoroutine(setData(olducfid, unit, es));
		}
	
		public void OnPushClose()
		{
			bSetData = false;
			thumb.imgUnit.mainTexture = null;
			// Resetting the scroll view returns the skill table to its start, so the next open
			// does not keep the old scroll offset.
			UIScrollView sv = Table.GetComponentInParent<UIScrollView>();
			if (sv != null)
			{
				sv.ResetPosition();
			}
			PopupClose();
		}
	
		public void OnTweenComplete()
		{
			OrganizeManager.Log("OnTweenComplete");
			bTweened = true;
		}
	
		public IEnumerator setData(long olducfid, OrganizeManager.UnitInfo unit, OrganizeManager.eCharaStatus es)
		{
			// unitInfo, eStat and bSetData are only set after this wait, so Update cannot draw the
			// thumbnail any sooner.
			yield return new WaitForSeconds(0.1f);
			unitInfo = unit;
			eStat = es;
			bSetData = true;
	
			Param[0].text = unit.HP.ToString();
			Param[1].text = unit.Atk.ToString();
			Param[2].text = unit.Def.ToString();
	
			// Both units are rebuilt by the manager from their ids: the old one from olducfid and
			// the new one from unit.UserId.
			var oldun = mgr.CreateUnitInfo(olducfid);
			var newun = mgr.CreateUnitInfo(unit.UserId);
			
			BeforeSumParam[0].text = oldun.GrossHp.ToString();
			BeforeSumParam[1].text = oldun.GrossAtk.ToString();
			BeforeSumParam[2].text = oldun.GrossDef.ToString();
			AfterSumParam[0].text  = newun.GrossHp.ToString();
			AfterSumParam[1].text  = newun.GrossAtk.ToString();
			AfterSumParam[2].text  = newun.GrossDef.ToString();
			// Sign and difference texts are built from the old value first and the new value
			// second, for HP, attack and defence at indices 0 to 2; each label array needs at
			// least three entries.
			SignSumParam[0].text  = OrganizeDataHolder.DifferenceParamSign(oldun.GrossHp, newun.GrossHp);
			SignSumParam[1].text  = OrganizeDataHolder.DifferenceParamSign(oldun.GrossAtk, newun.GrossAtk);
			SignSumParam[2].text  = OrganizeDataHolder.DifferenceParamSign(oldun.GrossDef, newun.GrossDef);
			DiffSumParam[0].text  = OrganizeDataHolder.DifferenceParamText(oldun.GrossHp, newun.GrossHp);
			DiffSumParam[1].text  = OrganizeDataHolder.DifferenceParamText(oldun.GrossAtk, newun.GrossAtk);
			DiffSumParam[2].text  = OrganizeDataHolder.DifferenceParamText(oldun.GrossDef, newun.GrossDef);
			
			// The order of this array decides which aaiDrawer row each category fills, so
			// aaiDrawer needs at least four entries. Each row starts as the localized None label
			// with no date, and changes only when a skill with a non-zero master Id is found.
			Constant.SkillCategory[] pos = new Constant.SkillCategory[] { Constant.SkillCategory.Active, Constant.SkillCategory.Leader, Constant.SkillCategory.Support, Constant.SkillCategory.Haty };
			for (int i = 0; i < 4; i++)
			{
				var bSpecial = false;
				var aaname = Localization.Get("Label_None");
				var spdate = string.Empty;
				switch (pos[i])
				{
				case Constant.SkillCategory.Active:
				{
					var us = gv.Instance.UserData.SkillList.Find(s => s.UserCharacterFormId == newun.UserId && s.SkillCategory == (long)Constant.SkillCategory.Active && s.LeaderSkillFlg == (long)OrganizeManager.ActiveSkillFlag.NormalSkill);
					if (us != null)
					{
						var mmcs = mgr.getCharacterSkill(newun.user, OrganizeManager.eSkillType.Main);
						bSpecial = mgr.isValidSpecialEffect(mmcs);
						// When the special effect is valid, the special skill id is looked up and
						// its until-date is shown; otherwise the plain skill id is used.
						var mms  = mgr.getSkillFromMasterSkillId(bSpecial ? mmcs.SpecialSkillId : mmcs.SkillId);
						if (mms.Id != 0)
						{
							aaname = mms.Name;
							aaname = aaname + " " + Localization.Get("Label_Org_LevelEN") + us.Level;
							if (bSpecial)
							{
								spdate = mgr.makeUntilDate(mmcs);
							}
						}
					}
					break;
				}
				case Constant.SkillCategory.Leader:
				{
					var us = gv.Instance.UserData.SkillList.Find(s => s.UserCharacterFormId == newun.UserId && s.SkillCategory == (long)Constant.SkillCategory.Leader && s.LeaderSkillFlg == (long)OrganizeManager.ActiveSkillFlag.LeaderSkill);
					if (us != null)
					{
						var mmcs = mgr.getCharacterSkill(newun.user, OrganizeManager.eSkillType.Leader);
						bSpecial = mgr.isValidSpecialEffect(mmcs);
						var mms = mgr.getSkillFromMasterSkillId(bSpecial ? mmcs.SpecialSkillId : mmcs.SkillId);
						if (mms.Id != 0)
						{
							// The leader row shows only the skill name, with no level appended.
							aaname = mms.Name;
							if (bSpecial)
							{
								spdate = mgr.makeUntilDate(mmcs);
							}
						}
					}
					break;
				}
				case Constant.SkillCategory.Support:
				{
					var us = gv.Instance.UserData.SkillList.Find(s => s.UserCharacterFormId == newun.UserId && s.SkillCategory == (long)Constant.SkillCategory.Leader && s.LeaderSkillFlg == (long)OrganizeManager.ActiveSkillFlag.NormalSkill);
					if (us != null)
					{
						var mmcs = mgr.getCharacterSkill(newun.user, OrganizeManager.eSkillType.Support);
						bSpecial = mgr.isValidSpecialEffect(mmcs);
						var mms = mgr.getSkillFromMasterSkillId(bSpecial ? mmcs.SpecialSkillId : mmcs.SkillId);
						if (mms.Id != 0)
						{
							aaname = mms.Name;
							aaname = aaname + " " + Localization.Get("Label_Org_LevelEN") + us.Level;
							if (bSpecial)
							{
								spdate = mgr.makeUntilDate(mmcs);
							}
						}
					}
					break;
				}
				case Constant.SkillCategory.Haty:
				{
					var mmcs = mgr.getHeartyAbility(newun);
					bSpecial = mgr.isValidSpecialEffect(mmcs);
					if (mmcs != null)
					{
						// Here the id chosen depends on whether SpecialSkillId is non-zero, while
						// the date still depends on isValidSpecialEffect. The level shown is
						// clamped by the unit's rarity.
						var mms = mgr.getSkillFromMasterSkillId(mmcs.SpecialSkillId != 0 ? mmcs.SpecialSkillId : mmcs.SkillId);
						if (mms.Id != 0)
						{
							aaname = mms.Name;
							aaname = aaname + " " + Localization.Get("Label_Org_LevelEN") + MenuHelper.ClampHeartyLevel((Constant.Rarity)newun.Rarity, mmcs.Level);
							if (bSpecial)
							{
								spdate = mgr.makeUntilDate(mmcs);
							}
						}
					}
					break;
				}
				}

				aaiDrawer[i].setData(bSpecial, aaname, string.Empty, spdate);
			}
	
			// Asks the table to lay out its rows again now that their text has changed.
			Table.repositionNow = true;
		}
		
		public void onYesTap()
		{
			mgr.doTap();
			OnPushClose();
		}
		
		public void onNoTap()
		{
			OnPushClose();
		}
	}
}
