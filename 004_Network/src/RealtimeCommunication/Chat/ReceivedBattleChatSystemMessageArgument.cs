/*
 * Carries one received battle chat system message, holding only its time and text.
 */
using System;

namespace RealtimeCommunication.Chat
{
	public class ReceivedBattleChatSystemMessageArgument
	{
		public DateTime MessageTime;
		public String Message;
	}
}
