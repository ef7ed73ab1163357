using System;
using System.Collections.Generic;
using Network;

namespace Next
{
	/// <summary>
	/// The chat log of the town and the co-op lobby (the lines are shown by ChatLogViewer), and the
	/// users the player has blocked, whose chat is not taken. The block list is fetched when the
	/// chat first stands.
	/// </summary>
	public class RealTimeChat : Bellero.Singleton<RealTimeChat, RealTimeChat.Traits>, BlockGetListListener.IEventListener
	{
		public class Traits : Bellero.BasicTraits
		{
			public override string GameObjectName { get { return "RealTimeChat"; } }
		}

		/// <summary>Lines kept at most; the oldest goes first.</summary>
		public const int LogCountMax = 50;

		private readonly ChatLogList log = new ChatLogList(LogCountMax);
		private readonly HashSet<long> blockUserIds = new HashSet<long>();

		public ChatLogList Log
		{
			get { return log; }
		}

		private void Start()
		{
			RequestHelper.BlockGetList(this);
		}

		public static bool IsBlock(long userId)
		{
			return Instance.blockUserIds.Contains(userId);
		}

		/// <summary>Puts a line straight into the log (not through the server).</summary>
		public void DirectTownMessage(string category, string friendId, long jobId, long baseType, long fromUserId, long toUserId, string name, DateTime messageTime, string message, long? stampId, long? arenaSeasonId, long? arenaHistoryId)
		{
			log.AddChat(new ChatData
			{
				Category = category, FriendId = friendId, JobId = jobId, BaseType = baseType, FromUserId = fromUserId, ToUserId = toUserId,
				Name = name, MessageTime = messageTime, Message = message, StampId = stampId, ArenaSeasonId = arenaSeasonId, ArenaHistoryId = arenaHistoryId,
			});
		}

		public void OnBlockGetList(BlockGetListResponse response)
		{
			blockUserIds.Clear();
			response.BlockUserList.ForEach(user => blockUserIds.Add(user.UserId));
		}

		public void OnBlockGetListFailed(string errorCode)
		{
		}
	}
}
