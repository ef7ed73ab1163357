/*
 * Wraps one public BattleDamage field, and the constructor is declared internal.
 */
namespace RealtimeCommunication.Battle
{
	public class DamageArgument
	{
		/// <summary>
		/// ダメージ情報
		/// </summary>
		public BattleDamage Damege;

		internal DamageArgument()
		{
		}
	}
}
