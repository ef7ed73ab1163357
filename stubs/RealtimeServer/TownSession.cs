// Part of the realtime server stand-in (see Server.cs): the town socket's handling.
using System.Collections.Generic;
using System.Linq;
using RealtimeCommunication.MessageModels;

namespace RealtimeServer
{
	/// <summary>
	/// A town socket: login, entering the town with the initial update, appearance and move
	/// updates relayed to the others, town chat and the private chat poll.
	/// </summary>
	internal class TownSession : Session<ClTownRoot>
	{
		/// <summary>
		/// The town's logged-in sessions by user id; set by the login.
		/// </summary>
		private Dictionary<long, TownSession> town;
		/// <summary>
		/// Null until the initial update; a session with data has entered the town.
		/// </summary>
		private UserDataForTown userData;
		private UserMoveForTown userMove;

		public TownSession(Server Server) : base(Server)
		{
		}

		private IEnumerable<TownSession> Others()
		{
			return town.Values.Where(Member => Member != this && Member.userData != null).ToList();
		}

		protected override void Receive(ClTownRoot Message)
		{
			if (UserId == 0)
			{
				if (Message.Type == ClTypeCode.ClTypeCodeAuthenticate)
				{
					Authenticate(Message.Authenticate);
				}
				return;
			}
			switch (Message.Type)
			{
				case ClTypeCode.ClTypeCodeUpdateChatMessage:
					Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeUpdateChatMessage, UpdateChatMessage = Server.TakeChatMessages(UserId) });
					break;
				case ClTypeCode.ClTypeCodeSendPrivateChat:
					Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeSendPrivateChat, SendPrivateChat = Server.SendPrivateChat(UserId, Message.SendPrivateChat) });
					break;
				case ClTypeCode.ClTypeCodeSendPublicChat:
					SendPublicChat(Message.SendPublicChat);
					break;
				case ClTypeCode.ClTypeCodeInitialUpdateForTown:
					InitialUpdate(Message.UpdateUserDataForTown ?? new UserDataForTown(), Message.UpdateUserMoveForTown ?? new UserMoveForTown());
					break;
				case ClTypeCode.ClTypeCodeUpdateUserDataForTown:
					if (userData != null)
					{
						UpdateUserData(Message.UpdateUserDataForTown);
					}
					break;
				case ClTypeCode.ClTypeCodeUpdateUserMoveForTown:
					if (userData != null)
					{
						UpdateUserMove(Message.UpdateUserMoveForTown);
					}
					break;
			}
		}

		private void Authenticate(ClAuthenticate Message)
		{
			var authenticate = Server.Authenticate(Message);
			if (authenticate == null)
			{
				Deliver(new SvTownRoot { Result = SvResultCode.SvResultCodeInternalError, ErrorMessage = "Authentication failed" });
				return;
			}
			UserId = Message.UserId;
			if (!Server.Towns.TryGetValue(Message.TownId, out town))
			{
				Server.Towns.Add(Message.TownId, town = new Dictionary<long, TownSession>());
			}
			town[UserId] = this;
			Deliver(new SvTownRoot { Authenticate = authenticate });
		}

		/// <summary>
		/// The entrant gets the others' data and positions, the others get the entrant's.
		/// </summary>
		private void InitialUpdate(UserDataForTown Data, UserMoveForTown Move)
		{
			userData = Data;
			userData.UserId = UserId;
			userMove = Move;
			userMove.UserId = UserId;
			Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeInitialUpdateForTown });

			var sync = new SvInitialSyncForTown();
			foreach (var other in Others())
			{
				sync.UserData.Add(other.userData);
				sync.UserPosition.Add(other.userMove);
			}
			Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeInitialSyncForTown, InitialSyncForTown = sync });

			foreach (var other in Others())
			{
				other.Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeHadJoinedInTown, SyncUserDataForTown = userData, SyncUserMoveForTown = userMove });
			}
		}

		/// <summary>
		/// The update carries only the changed fields; merging its bytes into the kept copy takes
		/// exactly those.
		/// </summary>
		private void UpdateUserData(UserDataForTown Update)
		{
			Update.UserId = UserId;
			Server.Decode(Server.Encode(Update), userData);
			Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeUpdateUserDataForTown });
			foreach (var other in Others())
			{
				other.Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeSyncUserDataForTown, SyncUserDataForTown = Update });
			}
		}

		private void UpdateUserMove(UserMoveForTown Move)
		{
			userMove = Move;
			userMove.UserId = UserId;
			Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeUpdateUserMoveForTown });
			foreach (var other in Others())
			{
				other.Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeSyncUserMoveForTown, SyncUserMoveForTown = userMove });
			}
		}

		/// <summary>
		/// Delivered to the whole town, the sender included: the client shows its own line only
		/// when it comes back.
		/// </summary>
		private void SendPublicChat(ClSendPublicChatForTown Chat)
		{
			Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeSendPublicChat, SendPublicChat = new SvSendPublicChatForTown { Category = Chat.Category } });
			var delivered = new SvTownRoot
			{
				Type = SvTypeCode.SvTypeCodePublicChatWasDelivered,
				PublicChatWasDelivered = new SvPublicChatWasDeliveredForTown
				{
					UserId = UserId,
					MessageTime = Server.Now(),
					Category = Chat.Category,
					Message = Chat.Message,
					Data = Chat.Data,
					Name = Chat.Name,
					FriendId = Chat.FriendId,
					BaseType = Chat.BaseType,
					JobId = Chat.JobId,
				},
			};
			foreach (var member in town.Values.ToList())
			{
				member.Deliver(delivered);
			}
		}

		protected override void Leave()
		{
			TownSession current;
			if (!town.TryGetValue(UserId, out current) || current != this)
			{
				return;
			}
			town.Remove(UserId);
			if (userData == null)
			{
				return;
			}
			foreach (var other in Others())
			{
				other.Deliver(new SvTownRoot { Type = SvTypeCode.SvTypeCodeHasLeft, HasLeft = new SvHasLeft { UserId = UserId } });
			}
		}
	}
}
