/*
 * Wraps one public, writable BattleNotEndChargeDataDrain field; the only declared constructor is
 * internal.
 */
namespace RealtimeCommunication.Battle
{
	public class NotEndChargeDataDrainArgument
	{
		/// <summary>
		/// 吸血解除不可能なチャージ/ドレイン情報
		/// </summary>
		public BattleNotEndChargeDataDrain NotEndChargeDataDrain;

		internal NotEndChargeDataDrainArgument()
		{
		}
	}
}
