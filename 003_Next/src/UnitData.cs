using System;
using System.Collections.Generic;
using Model.Master;

namespace Next
{
	/// <summary>
	/// One owned unit as the customise (fusion) lists show it: its figures, skills and the extra
	/// marks a screen adds (party number and slot, "Selected") in AddData.
	/// </summary>
	public class UnitData
	{
		public long Id { get; set; }
		public long BookNo { get; set; }
		public long Type { get; set; }
		public long Rarity { get; set; }
		public long Level { get; set; }
		public long Atk { get; set; }
		public long Def { get; set; }
		public long Mdef { get; set; }
		public long Speed { get; set; }
		public long Hp { get; set; }
		public long Cost { get; set; }
		public long WeaponType { get; set; }
		public long AttributeId { get; set; }
		public string IconImageId { get; set; }
		public long Keep { get; set; }

		public ParsedCharacterSkill characterSkill { get; set; }
		public ParsedCharacterSkill characterLeaderSkill { get; set; }
		public ParsedCharacterSkill characterSupportSkill { get; set; }
		public ParsedCharacterSkill characterHartySkill { get; set; }
		public Model.User.Skill skill { get; set; }
		public Model.User.Skill supportSkill { get; set; }

		public Dictionary<string, long> AddData { get; private set; } = new Dictionary<string, long>();

		public string strInsertDate { get; set; }
		public DateTime parseInsertDate { get; private set; }

		public void setParseInsertDate(string insertDate)
		{
			DateTime date;
			parseInsertDate = DateTime.TryParse(insertDate, out date) ? date : DateTime.MinValue;
		}
	}
}
