/*
 * Exposes one public BattleUpdateEnchant field; its parameterless constructor is internal.
 */
namespace RealtimeCommunication.Battle
{
	public class UpdateEnchantArgument
	{
		/// <summary>
		/// 付与/付与解除されるエンチャント情報
		/// </summary>
		public BattleUpdateEnchant UpdateEnchant;

		internal UpdateEnchantArgument()
		{
		}
	}
}
