namespace RealtimeCommunication.Town
{
	/// <summary>
	/// One town user's appearance and movement together.
	/// </summary>
	public class TownUserAllData
	{
		public TownUserData UserData;
		public TownUserMoveData MoveData;
	}
}
