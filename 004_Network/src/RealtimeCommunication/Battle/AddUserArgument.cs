namespace RealtimeCommunication.Battle
{
	public class AddUserArgument
	{
		/// <summary>
		/// The user who is now in the room.
		/// </summary>
		public IBattleLobbyUserData UserData;

		/// <summary>
		/// Internal, so only this assembly creates it; UserData starts null.
		/// </summary>
		internal AddUserArgument()
		{
		}
	}
}
