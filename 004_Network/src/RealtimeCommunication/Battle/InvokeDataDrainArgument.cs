/*
 * Wraps one public BattleInvokeDataDrain field behind an internal parameterless constructor.
 */
namespace RealtimeCommunication.Battle
{
	public class InvokeDataDrainArgument
	{
		/// <summary>
		/// 発動吸血情報
		/// </summary>
		public BattleInvokeDataDrain InvokeDataDrain;

		internal InvokeDataDrainArgument()
		{
		}
	}
}
