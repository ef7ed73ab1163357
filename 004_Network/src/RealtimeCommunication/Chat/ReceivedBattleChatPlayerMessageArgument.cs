/*
 * Carries one received battle chat player message: sender UserId and Name, time, text and an
 * optional StampId.
 */
using System;

namespace RealtimeCommunication.Chat
{
	public class ReceivedBattleChatPlayerMessageArgument
	{
		public long UserId;
		public DateTime MessageTime;
		public String Message;
		public long? StampId;
		public String Name;
	}
}
