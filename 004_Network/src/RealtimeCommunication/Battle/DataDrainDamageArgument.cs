/*
 * Wraps one public BattleDataDrainDamage field behind an internal parameterless constructor.
 */
namespace RealtimeCommunication.Battle
{
	public class DataDrainDamageArgument
	{
		/// <summary>
		/// 吸血ダメージ情報
		/// </summary>
		public BattleDataDrainDamage DataDrainDamage;

		internal DataDrainDamageArgument()
		{
		}
	}
}
