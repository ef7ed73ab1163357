namespace RealtimeCommunication.Battle
{
	public class JoinRoomArgument
	{
		/// <summary>
		/// 入室できるメンバー人数
		/// </summary>
		public int MemberNumber;

		/// <summary>
		/// ルーム内ユーザーデータリスト
		/// </summary>
		public BattleLobbyUserData[] UserDataList;

		/// <summary>
		/// UserDataList starts null, not empty; check before iterating it.
		/// </summary>
		internal JoinRoomArgument()
		{
		}
	}
}
