using System.Collections.Generic;
using Network;

namespace Next
{
	/// <summary>
	/// The master requests of the party info popup; each answer comes back through the listener
	/// half (OnGetParsed...List), which ends the routine's wait.
	/// </summary>
	public partial class MultiPlayerPartyInfoPopup
	{
		private void RequestCharacterFormList(string[] characterFormIds)
		{
			RequestHelper.GetParsedCharacterFormList(this, characterFormIds);
		}

		private void RequestCharacterSkillList(string[] characterFormIds)
		{
			RequestHelper.GetParsedCharacterSkillListByCharacterFormId(this, new List<string>(characterFormIds));
		}

		private void RequestSkillList(string[] skillIds)
		{
			RequestHelper.GetParsedSkillList(this, skillIds);
		}
	}
}
