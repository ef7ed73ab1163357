using Bellero.Yatagarasu;
using Model.Master;

namespace Next
{
	/// <summary>
	/// The unit detail screen's figures: exp to the next level, the status at a level (linear from
	/// the form's base to its max over its levels), and whether it was opened from the book.
	/// </summary>
	public class UnitDetailManager : OrganizeManager
	{
		void Awake()
		{
			NeedDBM = new eDBMatserName[]
			{
				eDBMatserName.Character, eDBMatserName.CharacterForm, eDBMatserName.CharacterExp, eDBMatserName.CharacterModel,
				eDBMatserName.CharacterSkill, eDBMatserName.Skill, eDBMatserName.Equipment, eDBMatserName.EquipmentOption,
			};
		}

		public bool isPictorialBook()
		{
			return Navigator.PreviousScene == "PictorialBook";
		}

		public bool isExistVoice(UnitInfo unit)
		{
			return unit.masterFormParsed != null && !string.IsNullOrEmpty(unit.masterFormParsed.VoiceId) && unit.masterFormParsed.VoiceId != "0";
		}

		public long getMaxTotalExp(long level, long groupNo)
		{
			return getCharacterTotalExp(level, groupNo);
		}

		/// <summary>Exp still needed for the next level (0 at the max level).</summary>
		public long LeftExp(UnitInfo unit)
		{
			if (unit.Level >= unit.MaxLevel) return 0;
			return getMaxTotalExp(unit.Level + 1, unit.masterFormParsed.CharacterExpGroupNo) - unit.user.Exp;
		}

		/// <summary>Share of the current level's step already gained (1 at the max level).</summary>
		public float ExpRate(UnitInfo unit)
		{
			if (unit.Level >= unit.MaxLevel) return 1f;
			long group = unit.masterFormParsed.CharacterExpGroupNo;
			long step = getMaxTotalExp(unit.Level + 1, group) - getMaxTotalExp(unit.Level, group);
			return step <= 0 ? 0f : 1f - (float)LeftExp(unit) / step;
		}

		/// <summary>HP, ATK and DEF at the max level.</summary>
		public long[] getMaxParam(ParsedCharacterForm form)
		{
			return new long[] { form.MaxHp, form.MaxAtk, form.MaxDef };
		}

		/// <summary>HP, ATK and DEF at a level.</summary>
		public long[] getLevelParam(ParsedCharacterForm form, long level)
		{
			long steps = form.MaxLevel - 1;
			long done = level - 1;
			if (steps <= 0) return getMaxParam(form);
			return new long[]
			{
				form.Hp + (form.MaxHp - form.Hp) * done / steps,
				form.Atk + (form.MaxAtk - form.Atk) * done / steps,
				form.Def + (form.MaxDef - form.Def) * done / steps,
			};
		}
	}
}
