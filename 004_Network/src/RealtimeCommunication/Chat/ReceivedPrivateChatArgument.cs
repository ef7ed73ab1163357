/*
 * Carries one received private chat message addressed from UserId to TargetUserId, with Name,
 * FriendId, time, text, optional StampId, BaseType and JobId.
 */
using System;

namespace RealtimeCommunication.Chat
{
	public class ReceivedPrivateChatArgument
	{
		public long UserId;
		public DateTime MessageTime;
		public String Message;
		public long? StampId;
		public String Name;
		public long TargetUserId;
		public String FriendId;
		public long BaseType;
		public long JobId;
	}
}
