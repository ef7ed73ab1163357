namespace Next
{
	/// <summary>
	/// The town state of this device, shared by the town and home scenes (not saved).
	/// </summary>
	public static class LocalData
	{
		public static readonly UserData data = new UserData();

		public class UserData
		{
			/// <summary>How the town is shown: the home, the town overview or one character in detail.</summary>
			public enum TownType
			{
				Home = 0,
				Simplicity = 1,
				Detail = 2,
			}

			/// <summary>The time of day of the town map; the value picks the map's variant.</summary>
			public enum TownTimeType
			{
				Noon = 0,
			}

			public TownType TownMode = TownType.Home;

			/// <summary>The town (chat room) joined, as text; empty outside a town.</summary>
			public string RoomName = string.Empty;

			/// <summary>The look of the user's own character.</summary>
			public Character.Information characterInfo;

			/// <summary>The character held still in detail mode.</summary>
			public string StagnationUniqID = string.Empty;

			public long PlayerID;

			/// <summary>The user whose chat is open (0: none).</summary>
			public long ChatUserID;
		}
	}
}
