/*
 * Bundles the master and user data behind one skill, built either from a character form's skill
 * row or from an equipment option, never both. The special-skill properties read the character
 * skill row when present and otherwise fall back to the equipment option.
 */
namespace Next.Gasha.Data
{
public class SkillData
{
public Model.Master.ParsedSkill Skill { get; private set; }
public Model.Master.ParsedSkill SpecialSkill { get; private set; }
public Model.User.Skill UserSkill { get; private set; }
public Model.Master.ParsedCharacterSkill CharacterSkillData { get; private set; }
public Model.Master.ParsedCharacterForm FormData { get; private set; }
public Model.Master.ParsedEquipmentOption EquipmentOptionData { get; private set; }

/// <summary>
/// Set by the caller, not derived from whether SpecialSkill is null.
/// </summary>
public bool HasSpecialSkill { get; private set; }

/// <summary>A skill of a character form: its character skill row, master skill, special skill and the user's skill.</summary>
public SkillData(Model.Master.ParsedCharacterForm form, Model.Master.ParsedCharacterSkill characterSkill, Model.Master.ParsedSkill skill, Model.Master.ParsedSkill specialSkill, Model.User.Skill userSkill, bool hasSpecialSkill)
{
FormData = form;
CharacterSkillData = characterSkill;
Skill = skill;
SpecialSkill = specialSkill;
UserSkill = userSkill;
HasSpecialSkill = hasSpecialSkill;
}

/// <summary>The skill of an equipment option.</summary>
public SkillData(Model.Master.ParsedEquipmentOption option, Model.Master.ParsedSkill skill, Model.Master.ParsedSkill specialSkill, bool hasSpecialSkill)
{
// Leaves FormData, CharacterSkillData and UserSkill null, which makes the properties below read
// this option.
EquipmentOptionData = option;
Skill = skill;
SpecialSkill = specialSkill;
HasSpecialSkill = hasSpecialSkill;
}
public bool PermanentSpecialSkillFlg
{
get
{
// Only a stored 1 counts as permanent; with neither source set the result is false.
return CharacterSkillData == null ? EquipmentOptionData != null && EquipmentOptionData.PermanentSpecialSkillFlg == 1 : CharacterSkillData.PermanentSpecialSkillFlg == 1;
}
}

public string SpecialStartDate
{
get
{
// With neither source set this yields an empty string, not null.
return CharacterSkillData == null ? EquipmentOptionData == null ? string.Empty : EquipmentOptionData.SpecialStartDate : CharacterSkillData.SpecialStartDate;
}
}
public string SpecialEndDate
{
get
{
// Same fallback order as SpecialStartDate.
return CharacterSkillData == null ? EquipmentOptionData == null ? string.Empty : EquipmentOptionData.SpecialEndDate : CharacterSkillData.SpecialEndDate;
}
}
}
}
