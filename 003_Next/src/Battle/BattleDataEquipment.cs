/*
 * Plain records of equipment as a battle uses it: its stats, element, weapon type and model id. It
 * also holds an optional ability record with that ability's own level, effect values and the skill
 * it grants.
 */
namespace Next
{
	/// <summary>
	/// 戦闘で使う装備
	/// </summary>
	public class BattleDataEquipment
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public int Rarity { get; set; }
		public Constant.EquipmentCategory Category { get; set; }
		public Constant.WeaponType WeaponType { get; set; }
		public Constant.Element Element { get; set; }
		public int Hp { get; set; }
		public int Atk { get; set; }
		public int Def { get; set; }
		public int Speed { get; set; }
		public int HitCount { get; set; }
		public BattleDataEquipmentOption Option { get; set; }
		public string ModelId { get; set; }
		public long OrderNumber { get; set; }

		public long OptionId
		{
			// OptionId reads 0 when no ability is attached, so callers need no null check on
			// Option.
			get { return Option == null ? 0 : Option.Id; }
		}
	}

	/// <summary>
	/// 装備のアビリティ
	/// </summary>
	public class BattleDataEquipmentOption
	{
		public long Id { get; set; }
		public float EffectValue { get; set; }
		public int Level { get; set; }
		public float EffectUpRate { get; set; }
		public long SkillId { get; set; }
		public BattleDataSkill Abillity { get; set; }
	}
}
