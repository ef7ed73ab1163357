namespace RealtimeCommunication.Battle
{
	/// <summary>
	/// Fields stay at their defaults, null and false, until assembly code sets them.
	/// </summary>
	public class ChargedDataDrainArgument
	{
		/// <summary>
		/// 通知対象のチャージ/ドレイン情報
		/// </summary>
		public BattleChargedDataDrain ChargedDataDrain;

		/// <summary>
		/// 初めてならtrue
		/// </summary>
		public bool IsFirst;

		internal ChargedDataDrainArgument()
		{
		}
	}
}
