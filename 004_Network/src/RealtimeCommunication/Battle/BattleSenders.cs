/*
 * Argument types for battle events, whose internal constructors keep creation inside this
 * assembly. It also holds BattleDisconnector, which asks the server to leave a room once the
 * realtime client disconnects.
 */
using System;
using Network;

namespace RealtimeCommunication.Battle
{
	public class BattleDiedArgument
	{
		public long UserId;

		internal BattleDiedArgument()
		{
		}
	}

	/// <summary>
	/// Registered per connection by BattleConnector. On disconnect it first unregisters itself, so
	/// it acts once. It then sends a room-leave request with the guest flag as "1" or "0", passing
	/// the SuppressErrorHandling, SuppressMasterUpdate and DisableNowLoading options.
	/// </summary>
	internal class BattleDisconnector : BattleClient.IListener, BattleClient.IDisconnectedListener
	{
		private class RoomLeaver : Network.RoomLeaveListener.IEventListener
		{
			private Action request;

			public RoomLeaver()
			{
			}

			void Network.RoomLeaveListener.IEventListener.OnRoomLeave(Network.RoomLeaveResponse response)
			{
			}

			/// <summary>
			/// For the one result code checked here, the same request is sent again with the same
			/// arguments; other failures are dropped.
			/// </summary>
			void Network.RoomLeaveListener.IEventListener.OnRoomLeaveFailed(string ResultCode)
			{
				if ("E9999" == ResultCode)
				{
					request();
				}
			}

			public void Start(string roomId, string isGuest, params RequestOption[] options)
			{
				request = delegate
				{
					Network.RequestHelper.RoomLeave(this, roomId, isGuest, options);
				};
				request();
			}
		}

		private long roomId;

		private bool isGuest;

		public BattleDisconnector(long RoomId, bool IsGuest)
		{
			roomId = RoomId;
			isGuest = IsGuest;
		}

		void BattleClient.IDisconnectedListener.OnDisconnected()
		{
			BattleClient.Methods.RemoveCallbackTarget(this);
			RoomLeaver roomLeaver = new RoomLeaver();
			roomLeaver.Start(roomId.ToString(), isGuest ? "1" : "0", new RequestOption.SuppressErrorHandling(), new RequestOption.SuppressMasterUpdate(), new RequestOption.DisableNowLoading());
		}
	}

	public class BattleGiveUpArgument
	{
		public long UserId;

		internal BattleGiveUpArgument()
		{
		}
	}

	public class BattleReadyArgument
	{
		public long UserId;

		internal BattleReadyArgument()
		{
		}
	}

	public class BattleRevivedArgument
	{
		public long[] UserId;

		internal BattleRevivedArgument()
		{
		}
	}
}
