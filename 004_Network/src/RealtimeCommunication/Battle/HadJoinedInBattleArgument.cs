/*
 * Exposes one writable BattleLobbyUserData field; its parameterless constructor is internal.
 */
namespace RealtimeCommunication.Battle
{
	public class HadJoinedInBattleArgument
	{
		/// <summary>
		/// 新入室ユーザーデータ
		/// </summary>
		public BattleLobbyUserData UserData;

		internal HadJoinedInBattleArgument()
		{
		}
	}
}
