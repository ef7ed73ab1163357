/*
 * Carries one received yell, holding the sender's user id and name.
 */
using System;

namespace RealtimeCommunication.Town
{
	public class ReceiveYellArgument
	{
		public long SenderUserId;
		public String SenderName;
	}
}
