using RealtimeCommunication.MessageModels;
using RealtimeCommunication.Town;

namespace ExExtension
{
	/// <summary>
	/// Fills a town message from the data the town client keeps.
	/// </summary>
	public static class UserDataForTownExtension
	{
		/// <summary>
		/// Copies every field of UserData into Message.
		/// </summary>
		public static UserDataForTown Set(this UserDataForTown Message, TownUserData UserData)
		{
			foreach (var field in TownUserData.Fields)
			{
				field.Value.SetValue(Message, field.Key.GetValue(UserData));
			}
			return Message;
		}
	}
}
