/*
 * Wraps one writable BattleLobbyUserData field behind an internal parameterless constructor.
 */
namespace RealtimeCommunication.Battle
{
	public class RequestJoinRoomArgument
	{
		/// <summary>
		/// ユーザーデータ
		/// </summary>
		public BattleLobbyUserData UserData;

		internal RequestJoinRoomArgument()
		{
		}
	}
}
