using System;

namespace Next
{
	/// <summary>
	/// One line of a chat log: who sent it to whom and when, the sender's look (job and base type,
	/// for the face icon) and what was sent; a stamp, or an arena battle record to replay, rides
	/// along as optional ids.
	/// </summary>
	public class ChatData
	{
		public string Category;
		public string FriendId;
		public long JobId;
		public long BaseType;
		public long FromUserId;
		public long ToUserId;
		public string Name;
		public DateTime MessageTime;
		public string Message;
		public long? StampId;
		public long? ArenaSeasonId;
		public long? ArenaHistoryId;
	}
}
