/*
 * Carries one received Hitokoto chat entry: TownNumber, UserId, time, text and an optional
 * SymbolId.
 */
using System;

namespace RealtimeCommunication.Chat
{
	public class ReceivedHitokotoChatArgument
	{
		public String TownNumber;
		public long UserId;
		public DateTime MessageTime;
		public String Message;
		public long? SymbolId;
	}
}
