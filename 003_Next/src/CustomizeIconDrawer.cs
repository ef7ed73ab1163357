/*
 * Draws one unit thumbnail in a customize list. SetData stores the unit, the list mode and the
 * sort key, then either fills the icon at once or, for renderer-backed items beyond the first 25
 * siblings, attaches a MeshRenderer so filling waits until OnBecameVisible. Filling switches the
 * children on and writes a caption chosen by the sort key. It also starts the thumbnail load and
 * toggles the party, lock, selection, special-skill and skill-up marks from the unit's data, its
 * AddData keys, the selected party and the enhancement base unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model.Master;
using UnityEngine;

namespace Next
{
	public class CustomizeIconDrawer : MonoBehaviour, ICustomizeData
	{
		private const int MaxDrawing = 24;

		[SerializeField]
		private UILabel levelText;

		[SerializeField]
		private UITexture iconTexture;

		[SerializeField]
		private GameObject partyIcon;

		[SerializeField]
		private UISprite partyMainMarkSprite;

		[SerializeField]
		private UISprite partySupportMarkSprite;

		[SerializeField]
		private UISprite partyOtherMarkSprite;

		[SerializeField]
		private GameObject mainSkillMark;

		[SerializeField]
		private GameObject supportSkillMark;

		[SerializeField]
		private GameObject skillMark;

		[SerializeField]
		private UISpecialSkillBatch specialSkillBatch;

		[SerializeField]
		private UISprite selectedMark;

		[SerializeField]
		private UISprite leaderMark;

		[SerializeField]
		private GameObject lockMark;

		/// <summary>
		/// Mirrors whether the party icon stayed active after the last party-mark update, which
		/// first resets it to false.
		/// </summary>
		public bool partyFlag;

		private UnitData UnitData;

		private CustomizeSort.SortType SortType;

		[SerializeField]
		private bool isRenderer;

		private MeshRenderer meshRenderer;

		private CustomizeList.CustomizeType customizeType;

		private void Awake()
		{
		}

		/// <summary>
		/// Unity calls this when the object's renderer comes into view. For deferred icons it
		/// switches the renderer off, so it fires again only after SetData re-enables it, and then
		/// draws the icon.
		/// </summary>
		private void OnBecameVisible()
		{
			if (meshRenderer == null)
			{
				meshRenderer = base.gameObject.GetComponent<MeshRenderer>();
			}
			meshRenderer.enabled = false;
			SetUnitFusionIcon();
		}

		public UnitData GetData()
		{
			return UnitData;
		}

		public void SetData(UnitData unitData, CustomizeList.CustomizeType customizeType, CustomizeSort.SortType sortType = CustomizeSort.SortType.Level)
		{
			this.customizeType = customizeType;
			UnitData = unitData;
			SortType = sortType;
			// A sibling index up to 24 means the first 25 children draw at once; for example,
			// index 30 on a renderer-backed item skips drawing and waits for its MeshRenderer to
			// become visible.
			if (!isRenderer || base.gameObject.transform.GetSiblingIndex() <= 24)
			{
				SetUnitFusionIcon();
				return;
			}
			meshRenderer = base.gameObject.GetComponent<MeshRenderer>();
			if (meshRenderer == null)
			{
				meshRenderer = base.gameObject.AddComponent<MeshRenderer>();
			}
			else
			{
				meshRenderer.enabled = true;
			}
		}

		private void SetUnitFusionIcon()
		{
			// With no unit assigned, nothing is changed.
			if (UnitData != null)
			{
				// Children are switched on first so the later steps only hide the marks that don't
				// apply; skillMark is hidden before setSkillupMark, which shows it only in Enhance
				// mode.
				NGUITools.SetActiveChildren(base.gameObject, true);
				SetStatus(UnitData, SortType);
				SetIcon(UnitData);
				setSpecialIcon(UnitData);
				setPartyIconMark(UnitData);
				setLockMark();
				if (skillMark != null)
				{
					skillMark.gameObject.SetActive(false);
				}
				setSkillupMark(UnitData);
				SetSelectedMark(UnitData);
			}
		}

		private void SetStatus(UnitData unitData, CustomizeSort.SortType sortType)
		{
			switch (sortType)
			{
			case CustomizeSort.SortType.ID:
				levelText.text = string.Format(Localization.Get("ThumbFixText_No") + "{0}", unitData.BookNo);
				break;
			case CustomizeSort.SortType.Rarity:
			{
				// Index 0 is blank and indexes 1 to 6 map rarities to localized labels; for
				// example, Rarity 5 gives the SR text, while any rarity above 6 falls back to the
				// blank entry.
				string[] array = new string[7]
				{
					string.Empty,
					Localization.Get("N"),
					Localization.Get("N+"),
					Localization.Get("R"),
					Localization.Get("R+"),
					Localization.Get("SR"),
					Localization.Get("SR+")
				};
				levelText.text = array[(unitData.Rarity <= 6) ? ((int)unitData.Rarity) : 0];
				break;
			}
			case CustomizeSort.SortType.Atk:
				levelText.text = string.Format(Localization.Get("ThumbFixText_Atk") + "{0}", unitData.Atk);
				break;
			case CustomizeSort.SortType.Def:
				levelText.text = string.Format(Localization.Get("ThumbFixText_Def") + "{0}", unitData.Def);
				break;
			case CustomizeSort.SortType.MagicDef:
				levelText.text = string.Format("Mdef:{0}", unitData.Mdef);
				break;
			case CustomizeSort.SortType.Speed:
				levelText.text = string.Format("Spd:{0}", unitData.Speed);
				break;
			case CustomizeSort.SortType.Hp:
				levelText.text = string.Format(Localization.Get("ThumbFixText_HP") + "{0}", unitData.Hp);
				break;
			case CustomizeSort.SortType.Cost:
				levelText.text = string.Format("Cost:{0}", unitData.Cost);
				break;
			case CustomizeSort.SortType.Attribute:
			// Attribute sort shows the level, as does any sort type not listed.
			default:
				levelText.text = string.Format(Localization.Get("ThumbFixText_Lvl") + "{0}", unitData.Level);
				break;
			}
		}

		private void SetIcon(UnitData unitData)
		{
			// The placeholder shows while the thumbnail named by IconImageId loads into the same
			// texture.
			TextureLoader.SetLoadingIcon(iconTexture, TextureLoader.TextureSizeType.NoAlpha256x256);
			TextureLoader.LoadAsset(unitData.IconImageId.ToString(), iconTexture, TextureLoader.IllustCategory.CharaThumbnail, null);
		}

		private void setSpecialIcon(UnitData unitData)
		{
			if (!(specialSkillBatch == null))
			{
				// The skills go to the batch in a fixed order: main, leader, support, then
				// characterHartySkill.
				specialSkillBatch.SetData(new List<ParsedCharacterSkill>
				{
					unitData.characterSkill,
					unitData.characterLeaderSkill,
					unitData.characterSupportSkill,
					unitData.characterHartySkill
				});
			}
		}

		private void setPartyIconMark(UnitData unitData)
		{
			// Runs only when all four party objects are assigned; otherwise partyFlag keeps its
			// previous value.
			if (!(partyIcon == null) && !(partyMainMarkSprite == null) && !(partySupportMarkSprite == null) && !(partyOtherMarkSprite == null))
			{
				partyFlag = false;
				// Both AddData keys must be present, and a negative partyNumber also hides the
				// icon.
				if (!unitData.AddData.ContainsKey("partyNumber") || !unitData.AddData.ContainsKey("partyIndexNumber"))
				{
					partyIcon.SetActive(false);
				}
				else
				{
					int partyNumber = (int)unitData.AddData["partyNumber"];
					if (partyNumber >= 0)
					{
						// Looks the unit up in the currently selected party by
						// userCharacterFormId. A position of 4 or less gets the main mark and 5 or
						// more the support mark; for example, position 6 shows only the support
						// mark.
						List<Model.User.Party.Character> characterList = gv.Instance.UserData.PartyList[(int)gv.Instance.SelectPartyId].CharacterList;
						Model.User.Party.Character character = characterList.Where((Model.User.Party.Character x) => x.userCharacterFormId == unitData.Id).FirstOrDefault();
						if (character != null)
						{
							partyMainMarkSprite.gameObject.SetActive(character.position <= 4);
							partySupportMarkSprite.gameObject.SetActive(character.position >= 5);
						}
						else
						{
							// A unit with a party number that is not in the selected party gets
							// the other-party mark.
							partyOtherMarkSprite.gameObject.SetActive(true);
						}
					}
					else
					{
						partyIcon.SetActive(false);
					}
				}
				partyFlag = partyIcon.activeSelf;
			}
		}

		public void SetSelectedMark(UnitData unitData)
		{
			if (!(selectedMark == null))
			{
				// Only the presence of the key matters, not its value.
				selectedMark.gameObject.SetActive(unitData.AddData.ContainsKey("Selected"));
			}
		}

		private void setSkillupMark(UnitData unitData)
		{
			// Skill-up marks apply only in Enhance mode and only when all three mark objects
			// exist; all three are cleared first so each call starts from hidden.
			if (!(skillMark == null) && !(mainSkillMark == null) && !(supportSkillMark == null) && customizeType == CustomizeList.CustomizeType.Enhance)
			{
				skillMark.gameObject.SetActive(false);
				mainSkillMark.gameObject.SetActive(false);
				supportSkillMark.gameObject.SetActive(false);
				if (UnitStrengthFusion.BaseUnit.skill != null)
				{
					// A Type 2 unit lights the mark for any base skill not yet at its maximum,
					// while any other unit needs the same SkillId. For example, a base main skill
					// at level 3 of max 5 and a matching material show both mainSkillMark and
					// skillMark.
					if (unitData.Type == 2 && !isSkillMaxLevel(UnitStrengthFusion.BaseUnit.skill, UnitStrengthFusion.mainSkilMaxlLevel))
					{
						mainSkillMark.gameObject.SetActive(true);
						skillMark.gameObject.SetActive(true);
					}
					else if (unitData.skill != null)
					{
						mainSkillMark.gameObject.SetActive(unitData.skill.SkillId == UnitStrengthFusion.BaseUnit.skill.SkillId && !isSkillMaxLevel(UnitStrengthFusion.BaseUnit.skill, UnitStrengthFusion.mainSkilMaxlLevel));
						skillMark.gameObject.SetActive(mainSkillMark.gameObject.activeSelf);
					}
				}
				if (UnitStrengthFusion.BaseUnit.supportSkill != null)
				{
					if (unitData.Type == 2 && !isSkillMaxLevel(UnitStrengthFusion.BaseUnit.supportSkill, UnitStrengthFusion.supportSkillMaxLevel))
					{
						supportSkillMark.gameObject.SetActive(true);
						skillMark.gameObject.SetActive(true);
					}
					else if (unitData.supportSkill != null)
					{
						supportSkillMark.gameObject.SetActive(unitData.supportSkill.SkillId == UnitStrengthFusion.BaseUnit.supportSkill.SkillId && !isSkillMaxLevel(UnitStrengthFusion.BaseUnit.supportSkill, UnitStrengthFusion.supportSkillMaxLevel));
						// skillMark is only raised here, never lowered, so a lit main mark keeps
						// it visible.
						if (!skillMark.gameObject.activeSelf)
						{
							skillMark.gameObject.SetActive(supportSkillMark.gameObject.activeSelf);
						}
					}
				}
			}
		}

		private bool isSkillMaxLevel(Model.User.Skill skill, long maxLevel)
		{
			return skill.Level == maxLevel;
		}

		public void setSpecialSkillMark(List<ParsedCharacterSkill> characterSkillList)
		{
			if (!(specialSkillBatch == null))
			{
				specialSkillBatch.SetData(characterSkillList);
			}
		}

		private void setLockMark()
		{
			if (!(lockMark == null))
			{
				// Keep equal to 1 shows the lock; this reads the stored UnitData rather than a
				// parameter.
				lockMark.SetActive(UnitData.Keep == 1);
			}
		}
	}
}
