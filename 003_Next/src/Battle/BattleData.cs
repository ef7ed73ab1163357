/*
 * SINGLE mirrors Constant.BattleType.Single under the BattleData.BattleType name.
 */
namespace Next
{
	/// <summary>
	/// 戦闘の種類の呼び名(BattleOptionSetting.BattleType と比べる)
	/// </summary>
	public static class BattleData
	{
		public static class BattleType
		{
			public const Constant.BattleType SINGLE = Constant.BattleType.Single;
		}
	}
}
