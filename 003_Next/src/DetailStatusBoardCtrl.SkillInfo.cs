namespace Next
{
	public partial class DetailStatusBoardCtrl
	{
		/// <summary>
		/// Fills the skill row of a category (active, leader, support: rows 0, 1, 2) with the
		/// unit's skill. The unit compared with (prev) is not shown in this row.
		/// </summary>
		private void setSkillInfo(Constant.SkillCategory category, OrganizeManager.UnitInfo unit, OrganizeManager.UnitInfo prev)
		{
			int row = category == Constant.SkillCategory.Active ? 0 : category == Constant.SkillCategory.Leader ? 1 : 2;
			if (skillCtrl == null || skillCtrl.Length <= row || skillCtrl[row] == null) return;
			OrganizeManager.eSkillType type = row == 0 ? OrganizeManager.eSkillType.Main : row == 1 ? OrganizeManager.eSkillType.Leader : OrganizeManager.eSkillType.Support;
			Model.User.Skill us = mgr.getUserSkill(unit.user, type);
			Model.Master.ParsedCharacterSkill mmcs = mgr.getCharacterSkill(unit.user, type);
			Model.Master.ParsedSkill mms = us == null ? null : mgr.getSkillFromMasterSkillId(us.SkillId);
			Model.Master.ParsedSkill mmss = mgr.isValidSpecialEffect(mmcs) ? mgr.getSkillFromMasterSkillId(mmcs.SpecialSkillId) : null;
			skillCtrl[row].SetSkillCategory(category);
			skillCtrl[row].SetInfo(mmcs, mms, mmss, us);
		}
	}
}
