/*
 * Exposes one public BattleLobbyUserData field; its parameterless constructor is internal.
 */
namespace RealtimeCommunication.Battle
{
	public class RequestCreateRoomArgument
	{
		/// <summary>
		/// ユーザーデータ
		/// </summary>
		public BattleLobbyUserData UserData;

		internal RequestCreateRoomArgument()
		{
		}
	}
}
