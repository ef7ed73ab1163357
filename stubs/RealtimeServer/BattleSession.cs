// Part of the realtime server stand-in (see Server.cs): the battle socket's handling.
using System.Collections.Generic;
using System.Linq;
using RealtimeCommunication.MessageModels;

namespace RealtimeServer
{
	/// <summary>
	/// One battle room, keyed by the room id the clients log in with.
	/// </summary>
	internal class BattleRoom
	{
		public readonly long RoomId;
		/// <summary>
		/// The room's logged-in sessions by user id.
		/// </summary>
		public readonly Dictionary<long, BattleSession> Members = new Dictionary<long, BattleSession>();
		public BattleSession Host;
		public int LastMemberNumber;
		/// <summary>
		/// The users charging a data drain; empty when no charge is running.
		/// </summary>
		public readonly List<long> DataDrainUserIds = new List<long>();
		public double DataDrainEndDateTime;

		public BattleRoom(long RoomId)
		{
			this.RoomId = RoomId;
		}
	}

	/// <summary>
	/// A battle socket: login, creating or joining the room, relaying the battle messages, the host
	/// handover when the host leaves, battle chat, the private chat poll and the data drain charge.
	/// </summary>
	internal class BattleSession : Session<ClBattleRoot>
	{
		private BattleRoom room;
		/// <summary>
		/// Null until the room is created or joined.
		/// </summary>
		private UserDataForBattleLobby userData;

		public BattleSession(Server Server) : base(Server)
		{
		}

		/// <summary>
		/// The members in the room, without this one unless WithSelf.
		/// </summary>
		private List<BattleSession> InRoom(bool WithSelf)
		{
			return room.Members.Values.Where(Member => Member.userData != null && (WithSelf || Member != this)).ToList();
		}

		private void ToOthers(SvBattleRoot Root)
		{
			foreach (var member in InRoom(false))
			{
				member.Deliver(Root);
			}
		}

		private void ToAll(SvBattleRoot Root)
		{
			foreach (var member in InRoom(true))
			{
				member.Deliver(Root);
			}
		}

		protected override void Receive(ClBattleRoot Message)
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
					Deliver(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeUpdateChatMessage, UpdateChatMessage = Server.TakeChatMessages(UserId) });
					return;
				case ClTypeCode.ClTypeCodeSendPrivateChat:
					Deliver(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeSendPrivateChat, SendPrivateChat = Server.SendPrivateChat(UserId, Message.SendPrivateChat) });
					return;
				case ClTypeCode.ClTypeCodeCreateRoom:
					Enter(Message.CreateRoom.UserData, true);
					return;
				case ClTypeCode.ClTypeCodeJoinRoom:
					Enter(Message.JoinRoom.UserData, false);
					return;
			}
			if (userData != null)
			{
				Relay(Message);
			}
		}

		private void Authenticate(ClAuthenticate Message)
		{
			var authenticate = Server.Authenticate(Message);
			if (authenticate == null)
			{
				Deliver(new SvBattleRoot { Result = SvResultCode.SvResultCodeInternalError, ErrorMessage = "Authentication failed" });
				return;
			}
			UserId = Message.UserId;
			if (!Server.Rooms.TryGetValue(Message.RoomId, out room))
			{
				Server.Rooms.Add(Message.RoomId, room = new BattleRoom(Message.RoomId));
			}
			room.Members[UserId] = this;
			Deliver(new SvBattleRoot { Authenticate = authenticate });
		}

		/// <summary>
		/// The creator becomes the host. A joiner gets the members already in the room, and they
		/// get the joiner.
		/// </summary>
		private void Enter(UserDataForBattleLobby Data, bool Create)
		{
			if (userData != null)
			{
				return;
			}
			userData = Data ?? new UserDataForBattleLobby();
			userData.UserId = UserId;
			userData.MemberNumber = ++room.LastMemberNumber;
			var others = InRoom(false);
			if (Create)
			{
				if (room.Host == null)
				{
					room.Host = this;
				}
				Deliver(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeCreateRoom, CreateRoom = new SvCreateRoomForBattle { MemberNumber = userData.MemberNumber } });
			}
			else
			{
				var join = new SvJoinRoomForBattle { MemberNumber = userData.MemberNumber };
				join.UserDataList.AddRange(others.Select(Member => Member.userData));
				Deliver(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeJoinRoom, JoinRoom = join });
			}
			foreach (var other in others)
			{
				other.Deliver(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeHadJoinedInBattle, HadJoined = new SvHadJoinedInBattle { UserData = userData } });
			}
		}

		/// <summary>
		/// What the sender already applied itself goes to the others only; the rest goes to every
		/// member. Damage and enchants go back to the sender too: an enemy's hit points change
		/// only by the damage the room hands back, and the sender's own enchants update its
		/// records of them.
		/// </summary>
		private void Relay(ClBattleRoot Message)
		{
			switch (Message.Type)
			{
				case ClTypeCode.ClTypeCodeDamage:
					ToAll(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeDamage, Damage = Message.Damage });
					break;
				case ClTypeCode.ClTypeCodeUpdateEnchant:
					ToAll(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeUpdateEnchant, UpdateEnchant = Message.UpdateEnchant });
					break;
				case ClTypeCode.ClTypeCodeAddDataDrainGauge:
					ToOthers(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeAddDataDrainGauge, AddDataDrainGauge = Message.AddDataDrainGauge });
					break;
				case ClTypeCode.ClTypeCodeAddContributedPoint:
					ToOthers(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeAddContributedPoint, AddContributedPoint = Message.AddContributedPoint });
					break;
				case ClTypeCode.ClTypeCodeToBattle:
					ToOthers(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeToBattle });
					break;
				case ClTypeCode.ClTypeCodeBattleReady:
					ToOthers(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeBattleReady, BattleReady = new SvBattleReady { UserId = UserId } });
					break;
				case ClTypeCode.ClTypeCodeBattleDied:
					ToAll(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeBattleDied, BattleDied = new SvBattleDied { UserId = UserId } });
					break;
				case ClTypeCode.ClTypeCodeBattleRevived:
					var revived = new SvBattleRevived();
					revived.UserId.Add(UserId);
					ToAll(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeBattleRevived, BattleRevived = revived });
					break;
				case ClTypeCode.ClTypeCodeBattleGiveUp:
					ToAll(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeBattleGiveUp, BattleGiveUp = new SvBattleGiveUp { UserId = UserId } });
					break;
				case ClTypeCode.ClTypeCodeBattleWin:
					ToAll(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeBattleWin, BattleWin = new SvBattleWin { UserId = UserId, BattleTimeInSeconds = Message.BattleWin == null ? 0 : Message.BattleWin.BattleTimeInSeconds } });
					break;
				case ClTypeCode.ClTypeCodeSendPublicChat:
					var chat = Message.SendPublicChat;
					Deliver(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeSendPublicChat, SendPublicChat = new SvSendPublicChatForBattle { Category = chat.Category } });
					ToAll(new SvBattleRoot
					{
						Type = SvTypeCode.SvTypeCodePublicChatWasDelivered,
						PublicChatWasDelivered = new SvPublicChatWasDeliveredForBattle { UserId = UserId, MessageTime = Server.Now(), Category = chat.Category, Message = chat.Message, Data = chat.Data, Name = chat.Name },
					});
					break;
				case ClTypeCode.ClTypeCodeDoDataDrain:
					ChargeDataDrain(Message.DoDataDrain == null ? 0f : Message.DoDataDrain.SecondsForAcceptance, true);
					break;
				case ClTypeCode.ClTypeCodeDoDataDrainByCurrency:
					ChargeDataDrain(0f, false);
					break;
				case ClTypeCode.ClTypeCodeNotEndChargeDataDrain:
					EndChargeDataDrain();
					break;
				case ClTypeCode.ClTypeCodeDataDrainDamage:
					ToAll(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeDataDrainDamage, DataDrainDamage = Message.DataDrainDamage });
					break;
			}
		}

		/// <summary>
		/// The first charge opens the acceptance window; a later one, paid or not, joins it.
		/// Every member is told who is charging and when the window closes.
		/// </summary>
		private void ChargeDataDrain(float SecondsForAcceptance, bool MayStart)
		{
			if (room.DataDrainUserIds.Count == 0)
			{
				if (!MayStart)
				{
					return;
				}
				room.DataDrainEndDateTime = Server.Now() + SecondsForAcceptance;
			}
			if (!room.DataDrainUserIds.Contains(UserId))
			{
				room.DataDrainUserIds.Add(UserId);
			}
			var charged = new SvChargedDataDrainForBattle { NowDateTime = Server.Now(), EndDateTime = room.DataDrainEndDateTime };
			charged.UserIds.AddRange(room.DataDrainUserIds);
			ToAll(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeChargedDataDrain, ChargedDataDrain = charged });
		}

		/// <summary>
		/// The host asks once its clock passes the window's end. Before the end by this clock the
		/// host is told the window again; after it the drain goes off for every charging user.
		/// </summary>
		private void EndChargeDataDrain()
		{
			if (room.DataDrainUserIds.Count == 0)
			{
				return;
			}
			var now = Server.Now();
			if (now < room.DataDrainEndDateTime)
			{
				Deliver(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeNotEndChargeDataDrain, NotEndChargeDataDrain = new SvNotEndChargeDataDrain { NowDateTime = now, EndDateTime = room.DataDrainEndDateTime } });
				return;
			}
			var invoke = new SvInvokeDataDrainForBattle();
			invoke.UserIds.AddRange(room.DataDrainUserIds);
			room.DataDrainUserIds.Clear();
			ToAll(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeInvokeDataDrain, InvokeDataDrain = invoke });
		}

		/// <summary>
		/// The others learn who left; if the host left, the member who entered first after it
		/// becomes the host.
		/// </summary>
		protected override void Leave()
		{
			BattleSession current;
			if (!room.Members.TryGetValue(UserId, out current) || current != this)
			{
				return;
			}
			room.Members.Remove(UserId);
			if (room.Members.Count == 0)
			{
				Server.Rooms.Remove(room.RoomId);
			}
			if (userData == null)
			{
				return;
			}
			ToOthers(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeHasLeft, HasLeft = new SvHasLeft { UserId = UserId } });
			if (room.Host == this)
			{
				room.Host = InRoom(false).OrderBy(Member => Member.userData.MemberNumber).FirstOrDefault();
				if (room.Host != null)
				{
					room.Host.Deliver(new SvBattleRoot { Type = SvTypeCode.SvTypeCodeYourHost });
				}
			}
		}
	}
}
