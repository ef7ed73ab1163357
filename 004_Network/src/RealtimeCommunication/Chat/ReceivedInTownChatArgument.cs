/*
 * Carries one received in-town chat message: TownNumber, UserId, Name, FriendId, time, text,
 * optional StampId, BaseType and JobId.
 */
using System;

namespace RealtimeCommunication.Chat
{
	public class ReceivedInTownChatArgument
	{
		public String TownNumber;
		public long UserId;
		public DateTime MessageTime;
		public String Message;
		public long? StampId;
		public String Name;
		public String FriendId;
		public long BaseType;
		public long JobId;
	}
}
