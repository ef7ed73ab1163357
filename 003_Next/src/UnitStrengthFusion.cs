namespace Next
{
	/// <summary>The strengthening fusion screen: its base unit and the skill level caps the material marks use.</summary>
	public class UnitStrengthFusion : UnitFusionBase
	{
		public static UnitData BaseUnit = new UnitData();
		public static long mainSkilMaxlLevel;
		public static long supportSkillMaxLevel;
	}
}
