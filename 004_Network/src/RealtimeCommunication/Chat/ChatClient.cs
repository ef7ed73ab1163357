/*
 * Connects the game's town and battle connections to local chat listeners through one static
 * instance, which the nested Methods class forwards to. Outgoing hitokoto, in-town and battle
 * lines are built into client messages and sent only when the matching connection is up. Private
 * chat goes through whichever of the town or battle senders is active and connected, town first.
 * Server messages come back through the Handle methods, which pick a callback by message category
 * and hand CallbackMessage two lambdas: one for the AtImmediate listener interface and one for the
 * plain one. Private messages are polled: each SvUpdateChatMessage sets a wait in seconds, Update
 * checks a stopwatch against it, and once the wait passes a connected sender is asked for the next
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using RealtimeCommunication.Battle;
using RealtimeCommunication.MessageModels;
using RealtimeCommunication.MonoBehaviourExtensions.OptionalCallBaseClassMethod;
using RealtimeCommunication.Town;
using RealtimeCommunication.UseDateTimeConversion;

namespace RealtimeCommunication.Chat
{
	/// <summary>
	/// Registers itself with both TownClient and BattleClient in Start, so their connect and
	/// disconnect events decide which private chat senders are active. Its own listeners register
	/// through Methods.AddCallbackTarget and receive only the callbacks whose interfaces they
	/// implement.
	/// </summary>
	public class ChatClient
		: ListenerRegister<
			ChatClient.IListener
		>,
			BattleClient.IListener,
			BattleClient.IConnectedAtImmediateListener,
			BattleClient.IDisconnectedAtImmediateListener,
			TownClient.IListener,
			TownClient.IConnectedAtImmediateListener,
			TownClient.IDisconnectedAtImmediateListener
	{
		/// <summary>
		/// Marker base for every listener. Dispatch tests each registered listener against the
		/// narrower interfaces below, so a listener that implements only this one receives nothing.
		/// </summary>
		public interface IListener
		{
		}
		
		/// <summary>
		/// Each chat kind has an AtImmediate interface and a plain one with the same argument. For
		/// one event both are offered to CallbackMessage, with the AtImmediate lambda passed first.
		/// </summary>
		public interface IHitokotoChatAtImmediateListener
			: IListener
		{
			void OnReceivedHitokotoChatAtImmediate(ReceivedHitokotoChatArgument Argument);
		}
		public interface IHitokotoChatListener
			: IListener
		{
			void OnReceivedHitokotoChat(ReceivedHitokotoChatArgument Argument);
		}
		/// <summary>
		/// Response interfaces report the server's result for a send made by this client. They
		/// carry only the result code, the error action and the error text, not the sent message.
		/// </summary>
		public interface IHitokotoChatResponseAtImmediateListener
			: IListener
		{
			void OnReceivedHitokotoChatResponseAtImmediate( 
				SvResultCode Result, 
				SvErrorActionCode ErrorAction, 
				string ErrorMessage 
			);
		}
		public interface IHitokotoChatResponseListener
			: IListener
		{
			void OnReceivedHitokotoChatResponse( 
				SvResultCode Result, 
				SvErrorActionCode ErrorAction, 
				string ErrorMessage 
			);
		}

		public interface IInTownChatAtImmediateListener
			: IListener
		{
			void OnReceivedInTownChatAtImmediate(ReceivedInTownChatArgument Argument);
		}
		public interface IInTownChatListener
			: IListener
		{
			void OnReceivedInTownChat(ReceivedInTownChatArgument Argument);
		}
		public interface IInTownChatResponseAtImmediateListener
			: IListener
		{
			void OnReceivedInTownChatResponseAtImmediate(
				SvResultCode Result,
				SvErrorActionCode ErrorAction,
				string ErrorMessage
			);
		}
		public interface IInTownChatResponseListener
			: IListener
		{
			void OnReceivedInTownChatResponse(
				SvResultCode Result,
				SvErrorActionCode ErrorAction,
				string ErrorMessage
			);
		}

		public interface IBattleChatPlayerMessageAtImmediateListener
			: IListener
		{
			void OnReceivedBattleChatPlayerMessageAtImmediate(ReceivedBattleChatPlayerMessageArgument Argument);
		}
		public interface IBattleChatPlayerMessageListener
			: IListener
		{
			void OnReceivedBattleChatPlayerMessage(ReceivedBattleChatPlayerMessageArgument Argument);
		}
		public interface IBattleChatPlayerMessageResponseAtImmediateListener
			: IListener
		{
			void OnReceivedBattleChatPlayerMessageResponseAtImmediate(
				SvResultCode Result,
				SvErrorActionCode ErrorAction, 
				string ErrorMessage
			);
		}
		public interface IBattleChatPlayerMessageResponseListener
			: IListener
		{
			void OnReceivedBattleChatPlayerMessageResponse(
				SvResultCode Result,
				SvErrorActionCode ErrorAction,
				string ErrorMessage
			);
		}
		
		public interface IBattleChatSystemMessageAtImmediateListener
			: IListener
		{
			void OnReceivedBattleChatSystemMessageAtImmediate(ReceivedBattleChatSystemMessageArgument Argument);
		}
		public interface IBattleChatSystemMessageListener
			: IListener
		{
			void OnReceivedBattleChatSystemMessage(ReceivedBattleChatSystemMessageArgument Argument);
		}
		public interface IBattleChatSystemMessageResponseAtImmediateListener
			: IListener
		{
			void OnReceivedBattleChatSystemMessageResponseAtImmediate(
				SvResultCode Result,
				SvErrorActionCode ErrorAction, 
				string ErrorMessage
			);
		}
		public interface IBattleChatSystemMessageResponseListener
			: IListener
		{
			void OnReceivedBattleChatSystemMessageResponse(
				SvResultCode Result,
				SvErrorActionCode ErrorAction,
				string ErrorMessage
			);
		}

		public interface IPrivateChatAtImmediateListener
			: IListener
		{
			void OnReceivedPrivateChatAtImmediate(ReceivedPrivateChatArgument Argument);
		}
		public interface IPrivateChatListener
			: IListener
		{
			void OnReceivedPrivateChat(ReceivedPrivateChatArgument Argument);
		}
		public interface IPrivateChatResponseAtImmediateListener
			: IListener
		{
			void OnReceivedPrivateChatResponseAtImmediate(
				SvResultCode Result,
				SvErrorActionCode ErrorAction,
				string ErrorMessage
			);
		}
		public interface IPrivateChatResponseListener
			: IListener
		{
			void OnReceivedPrivateChatResponse(
				SvResultCode Result,
				SvErrorActionCode ErrorAction,
				string ErrorMessage
			);
		}
		
		/// <summary>
		/// Set in Awake and cleared in OnDestroy. Every Methods call except CanSendPrivateChat and
		/// RemoveCallbackTarget dereferences it without a check, so those calls need a live
		/// ChatClient.
		/// </summary>
		private static ChatClient instance;

		/// <summary>
		/// The guard stops a repeated connect notice from firing another chat update while the town
		/// sender is already active. The flag is set before UpdateChatMessage because that method
		/// only walks active senders.
		/// </summary>
		void TownClient.IConnectedAtImmediateListener.OnConnectedAtImmediate(long TownNumber)
		{
			if (this.privateChatSenderByTownIsActive)
			{
				return;
			}
			this.privateChatSenderByTownIsActive = true;
			this.UpdateChatMessage();
		}
		void TownClient.IDisconnectedAtImmediateListener.OnDisconnectedAtImmediate()
		{
			// Clearing the flag drops the town sender from PrivateChatSenders, so private sends
			// and updates fall back to the battle sender if it is active.
			this.privateChatSenderByTownIsActive = false;
		}

		/// <summary>
		/// Same pattern as the town connect handler: mark the battle sender active once, then
		/// request an update through it or through the town sender if that is connected.
		/// </summary>
		void BattleClient.IConnectedAtImmediateListener.OnConnectedAtImmediate()
		{
			if (this.privateChatSenderByBattleIsActive)
			{
				return;
			}
			this.privateChatSenderByBattleIsActive = true;
			this.UpdateChatMessage();
		}
		void BattleClient.IDisconnectedAtImmediateListener.OnDisconnectedAtImmediate()
		{
			this.privateChatSenderByBattleIsActive = false;
		}

		public static class Methods
		{
			/// <summary>
			/// False before Awake or after the instance is cleared; otherwise true only if an
			/// active sender reports connected.
			/// </summary>
			public static bool CanSendPrivateChat()
			{
				if (instance == null)
				{
					return false;
				}

				return instance.CanSendPrivateChat();
			}
			/// <summary>
			/// Hitokoto and in-town chat depend only on the town connection, not on the active
			/// flags used for private chat.
			/// </summary>
			public static bool CanSendHitokotoChat()
			{
				return TownClient.Methods.IsConnected();
			}
			public static bool CanSendInTownChat()
			{
				return TownClient.Methods.IsConnected();
			}

			/// <summary>
			/// These forward to the instance. A send made while the needed connection is down is
			/// dropped without any response callback.
			/// </summary>
			public static void SendHitokotoChat(string Message, long? SymbolId)
			{
				instance.SendHitokotoChat(Message, SymbolId);
			}
			public static void SendInTownChat(string Name, string FriendId, long BaseType, long JobId, string Message, long? StampId)
			{
				instance.SendInTownChat(Name, FriendId, BaseType, JobId, Message, StampId);
			}

			/// <summary>
			/// A town chat line that carries an arena battle record (its season and history), for
			/// the readers to replay.
			/// </summary>
			public static void SendInTownChat(string Name, string FriendId, long BaseType, long JobId, string Message, long? StampId, long ArenaSeasonId, long ArenaHistoryId)
			{
				instance.SendTownChat(ChatCategoryForTown.ChatCategoryForTownInTown, Name, FriendId, BaseType, JobId, Message, StampId, null, ArenaSeasonId, ArenaHistoryId);
			}

			public static void SendPrivateChat(long UserId, string Name, string FriendId, long BaseType, long JobId, string Message, long? StampId)
			{
				instance.SendPrivateChat(UserId, Name, FriendId, BaseType, JobId, Message, StampId);
			}

			public static void SendBattleChatPlayerMessage(string Name, string Message, long? StampId)
			{
				instance.SendBattleChatPlayerMessage(Name, Message, StampId);
			}
			public static void SendBattleChatSystemMessage(string Message)
			{
				instance.SendBattleChatSystemMessage(Message);
			}

			public static void AddCallbackTarget(IListener Listener)
			{
				instance.AddCallbackTarget(Listener);
			}
			public static void RemoveCallbackTarget(IListener Listener)
			{
				if (instance == null)
				{
					return;
				}

				instance.RemoveCallbackTarget(Listener);
			}

			/// <summary>
			/// Internal entry points through which server messages reach the instance; each one
			/// relies on instance being set.
			/// </summary>
			internal static void HandleSendTownChat(
				SvResultCode Result,
				SvErrorActionCode ErrorAction, 
				string ErrorMessage, 
				SvSendPublicChatForTown Message 
			)
			{
				instance.HandleSendTownChat(Result, ErrorAction, ErrorMessage, Message);
			}
			internal static void HandleSendBattleChat(
				SvResultCode Result, 
				SvErrorActionCode ErrorAction, 
				string ErrorMessage, 
				SvSendPublicChatForBattle Message 
			)
			{
				instance.HandleSendBattleChat(Result, ErrorAction, ErrorMessage, Message);
			}
			internal static void HandleSendPrivateChat(
				SvResultCode Result, 
				SvErrorActionCode ErrorAction, 
				string ErrorMessage, 
				SvSendPrivateChat Message 
			)
			{
				instance.HandleSendPrivateChat(Result, ErrorAction, ErrorMessage, Message);
			}
			internal static void HandleTownChatWasDelivered(
				long TownNumber,
				SvPublicChatWasDeliveredForTown Message 
			)
			{
				instance.HandleTownChatWasDelivered(TownNumber, Message);
			}
			internal static void HandleBattleChatWasDelivered(
				SvPublicChatWasDeliveredForBattle Message 
			)
			{
				instance.HandleBattleChatWasDelivered(Message);
			}
			internal static void HandleUpdateChatMessage(SvUpdateChatMessage Message)
			{
				instance.HandleUpdateChatMessage(Message);
			}

		}

		/// <summary>
		/// Measures time since the last SvUpdateChatMessage. It is also the lock object that guards
		/// itself and nextUpdateChatMessageWait as a pair.
		/// </summary>
		private Stopwatch nextUpdateChatMessageTime = new Stopwatch();
		/// <summary>
		/// Seconds to wait before the next private chat update request. Null means no poll is
		/// scheduled, either before the first server update or while a request is waiting for its
		/// reply.
		/// </summary>
		private float? nextUpdateChatMessageWait = null;
		void Awake()
		{
			this.OptionalCallBaseClassMethod( "Awake" );
			// The ChatClient that runs Awake last wins; OnDestroy clears the reference only if it
			// still points here.
			instance = this;
		}

		void Start()
		{
			this.OptionalCallBaseClassMethod( "Start" );

			// Registering here lets the connect and disconnect handlers above drive the private
			// chat sender flags.
			TownClient.Methods.AddCallbackTarget(this);
			BattleClient.Methods.AddCallbackTarget(this);
		}

		void OnDestroy()
		{
			try
			{
				TownClient.Methods.RemoveCallbackTarget(this);
				BattleClient.Methods.RemoveCallbackTarget(this);
				// Cleared after unregistering, only while it is still this client.
				if (ReferenceEquals(instance, this))
				{
					instance = null;
				}
			}
			finally
			{
				// In a finally block so the base OnDestroy runs even if unregistering throws.
				this.OptionalCallBaseClassMethod( "OnDestroy" );
			}
		}

		void Update()
		{
			this.OptionalCallBaseClassMethod( "Update" );

			// Runs every frame, but does nothing until a server update has set a wait.
			this.RegularlyUpdateChatMessage();
		}

		/// <summary>
		/// Hitokoto lines carry no name, friend id, base type, job or stamp; only the optional
		/// symbol id goes into ChatData.
		/// </summary>
		private void SendHitokotoChat(string Message, long? SymbolId)
		{
			this.SendTownChat(
				ChatCategoryForTown.ChatCategoryForTownHitokoto, 
				string.Empty,
				string.Empty,
				0,
				0,
				Message, 
				null, 
				SymbolId
			);
		}
		/// <summary>
		/// In-town lines carry the sender's details and an optional stamp, but no symbol.
		/// </summary>
		private void SendInTownChat(string Name, string FriendId, long BaseType, long JobId, string Message, long? StampId)
		{
			this.SendTownChat(
				ChatCategoryForTown.ChatCategoryForTownInTown, 
				Name, 
				FriendId,
				BaseType,
				JobId,
				Message, 
				StampId, 
				null
			);
		}
		private void SendBattleChatPlayerMessage(string Name, string Message, long? StampId)
		{
			this.SendBattleChat(
				ChatCategoryForBattle.ChatCategoryForBattlePlayer, 
				Name, 
				Message, 
				StampId
			);
		}
		/// <summary>
		/// System messages go out with an empty name and no stamp, so their ChatData ends up null.
		/// </summary>
		private void SendBattleChatSystemMessage(string Message)
		{
			this.SendBattleChat(
				ChatCategoryForBattle.ChatCategoryForBattleSystem, 
				string.Empty,
				Message, 
				null
			);
		}

		/// <summary>
		/// A negative stored id means no stamp. Example: StampId -1 gives null, 0 gives 0 and 42
		/// gives 42. A missing ChatData also gives null.
		/// </summary>
		private static long? LongToStampId(ChatData Data)
		{
			if (Data == null)
			{
				return null;
			}
			if (Data.StampId < 0)
			{
				return null;
			}

			return Data.StampId;
		}

		/// <summary>
		/// Same rule for the symbol id that hitokoto lines use: a negative id or a missing ChatData
		/// gives null.
		/// </summary>
		private static long? LongToSymbolId(ChatData Data)
		{
			if (Data == null)
			{
				return null;
			}
			if (Data.SymbolId < 0)
			{
				return null;
			}

			return Data.SymbolId;
		}

		/// <summary>
		/// ChatData is built first and then dropped if no optional field was set, so a plain text
		/// line goes out with Data null.
		/// </summary>
		private void SendTownChat(ChatCategoryForTown Category, string Name, string FriendId, long BaseType, long JobId, string Message, long? StampId, long? SymbolId, long? ArenaSeasonId = null, long? ArenaHistoryId = null)
		{
			ClSendPublicChatForTown m = new ClSendPublicChatForTown()
			{
				Category = Category,
				Message = Message,
				Name = Name,
				FriendId = FriendId,
				BaseType = BaseType,
				JobId = JobId,

				Data = new ChatData()
			};
			// IsNull records whether any optional id was written into ChatData.
			bool IsNull = true;
			if (StampId != null)
			{
				IsNull = false;
				m.Data.StampId = StampId.Value;
			}
			if (SymbolId != null)
			{
				IsNull = false;
				m.Data.SymbolId = SymbolId.Value;
			}
			// Arena fields are written only when ArenaHistoryId is given. ArenaSeasonId is read
			// with Value, so a caller that gives a history id must also give a season id.
			if (ArenaHistoryId != null)
			{
				IsNull = false;
				m.Data.ArenaSeasonId = ArenaSeasonId.Value;
				m.Data.ArenaHistoryId = ArenaHistoryId.Value;
			}

			if (IsNull == true)
			{
				m.Data = null;
			}
			
			// When the town connection is down, nothing is sent, queued or reported.
			// CanSendHitokotoChat and CanSendInTownChat test this same condition.
			if (TownClient.Methods.IsConnected() == true)
			{
				TownClient.Methods.SendTownChat(m);
			}
		}

		private void SendBattleChat(ChatCategoryForBattle Category, string Name, string Message, long? StampId)
		{
			ClSendPublicChatForBattle m = new ClSendPublicChatForBattle()
			{
				Category = Category,
				Message = Message,
				Name = Name,

				Data = new ChatData()
			};
			bool IsNull = true;
			if (StampId != null)
			{
				IsNull = false;
				m.Data.StampId = StampId.Value;
			}

			if (IsNull == true)
			{
				m.Data = null;
			}
			
			// As with town chat, the message is dropped when the battle connection is down.
			if (BattleClient.Methods.IsConnected() == true)
			{
				BattleClient.Methods.SendBattleChat(m);
			}
		}

		/// <summary>
		/// Sent through the first connected sender, town before battle. ChatData is omitted when no
		/// stamp is given.
		/// </summary>
		private void SendPrivateChat(long UserId, string Name, string FriendId, long BaseType, long JobId, string Message, long? StampId)
		{
			ClSendPrivateChat m = new ClSendPrivateChat()
			{
				UserId = UserId,
				FriendId = FriendId,
				BaseType = BaseType,
				JobId = JobId,
				Message = Message,
				Name = Name,
				
				Data = new ChatData()
			};
			bool IsNull = true;
			if (StampId != null)
			{
				IsNull = false;
				m.Data.StampId = StampId.Value;
			}

			if (IsNull == true)
			{
				m.Data = null;
			}
			
			// PrivateChatSenders yields town before battle, and the loop returns after the first
			// connected sender, so a message goes out at most once. If no sender is connected, it
			// is dropped.
			foreach (PrivateChatSender Sender in PrivateChatSenders)
			{
				if (Sender.IsConnected() == true)
				{
					Sender.SendChatMessage(m);
					return;
				}
			}
		}

		/// <summary>
		/// Set by the connect and disconnect handlers; they decide which senders PrivateChatSenders
		/// yields.
		/// </summary>
		bool privateChatSenderByTownIsActive = false;
		bool privateChatSenderByBattleIsActive = false;
		/// <summary>
		/// Bundles one connection's delegates so private chat code can treat the town and battle
		/// connections alike.
		/// </summary>
		private class PrivateChatSender
		{
			public Func<bool> IsConnected;
			public Action<ClSendPrivateChat> SendChatMessage;
			public Action UpdateChatMessage;
		}
		/// <summary>
		/// The delegates bind TownClient's static methods, so each call acts on whatever those
		/// methods reach at the moment it is made.
		/// </summary>
		private PrivateChatSender privateChatSenderByTown = new PrivateChatSender()
		{
			IsConnected = TownClient.Methods.IsConnected,
			SendChatMessage = TownClient.Methods.SendPrivateChat,
			UpdateChatMessage = TownClient.Methods.UpdateChatMessage
		};
		private PrivateChatSender privateChatSenderByBattle = new PrivateChatSender()
		{
			IsConnected = BattleClient.Methods.IsConnected,
			SendChatMessage = BattleClient.Methods.SendPrivateChat,
			UpdateChatMessage = BattleClient.Methods.UpdateChatMessage
		};
		/// <summary>
		/// The iterator reads both flags again on every enumeration, so a connect or disconnect
		/// between calls changes the result. Example: with both active it yields town, then battle;
		/// with only battle active it yields battle alone.
		/// </summary>
		private IEnumerable<PrivateChatSender> PrivateChatSenders
		{
			get 
			{ 
				if (this.privateChatSenderByTownIsActive)
				{
					yield return this.privateChatSenderByTown;
				}
				if (this.privateChatSenderByBattleIsActive)
				{
					yield return this.privateChatSenderByBattle;
				}
			}
		}

		/// <summary>
		/// Once a wait is scheduled, this requests an update on the first frame at which the
		/// stopwatch has passed it.
		/// </summary>
		private void RegularlyUpdateChatMessage()
		{
			lock(this.nextUpdateChatMessageTime)
			{
				if(this.nextUpdateChatMessageWait == null)
				{
					return;
				}

				// A stopwatch that has been reset and not started reads zero ticks. Restarting it
				// here makes the wait count from now, so it does not stay at zero.
				if(this.nextUpdateChatMessageTime.ElapsedTicks <= 0)
				{
					this.nextUpdateChatMessageTime.Reset();
					this.nextUpdateChatMessageTime.Start();
				}

				// Example: with NextUpdateSeconds 5, frames before 5 s return here, and the first
				// frame at or past 5 s calls UpdateChatMessage.
				if(this.nextUpdateChatMessageTime.Elapsed.TotalSeconds < this.nextUpdateChatMessageWait.Value)
				{
					return;
				}
				
				this.UpdateChatMessage();
			}
		}
		/// <summary>
		/// Clears the wait before asking a sender, so Update stops polling until the server's reply
		/// reaches HandleUpdateChatMessage and sets a new wait.
		/// </summary>
		private void UpdateChatMessage()
		{
			lock(this.nextUpdateChatMessageTime)
			{
				float? WorkWait = this.nextUpdateChatMessageWait;
				this.nextUpdateChatMessageWait = null;

				// Only the first connected sender is asked, with town preferred over battle.
				foreach (PrivateChatSender Sender in PrivateChatSenders)
				{
					if (Sender.IsConnected() == true)
					{
						Sender.UpdateChatMessage();
						return;
					}
				}

				// No sender was connected, so the old wait is put back. Because the stopwatch
				// keeps running, Update then retries on every frame until a sender connects.
				this.nextUpdateChatMessageWait = WorkWait;
			}
		}

		/// <summary>
		/// Uses the same selection as SendPrivateChat, so true here means a private send would go
		/// out.
		/// </summary>
		private bool CanSendPrivateChat()
		{
			foreach (PrivateChatSender Sender in PrivateChatSenders)
			{
				if (Sender.IsConnected() == true)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Each CallbackReceived method builds a new argument object for every listener call, so
		/// listeners never share one instance.
		/// </summary>
		private void CallbackReceivedHitokotoChat(
			string TownNumber,
			long UserId, 
			DateTime MessageTime, 
			string Message, 
			long? SymbolId
		)
		{
			this.CallbackMessage(
				(IListener Listener) => 
				{
					// Listeners that don't implement this interface are skipped, so one
					// registration can subscribe to any mix of chat kinds.
					IHitokotoChatAtImmediateListener Target = Listener as IHitokotoChatAtImmediateListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedHitokotoChatAtImmediate(new ReceivedHitokotoChatArgument()
					{
						TownNumber = TownNumber,
						UserId = UserId,
						MessageTime = MessageTime, 
						Message = Message, 
						SymbolId = SymbolId
					});
				},
				(IListener Listener) => 
				{
					IHitokotoChatListener Target = Listener as IHitokotoChatListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedHitokotoChat(new ReceivedHitokotoChatArgument()
					{
						TownNumber = TownNumber,
						UserId = UserId,
						MessageTime = MessageTime, 
						Message = Message, 
						SymbolId = SymbolId
					});
				}
			);
		}
		private void CallbackReceivedInTownChat(
			string TownNumber,
			long UserId, 
			string Name, 
			string FriendId, 
			long BaseType, 
			long JobId, 
			DateTime MessageTime, 
			string Message, 
			long? StampId
		)
		{
			this.CallbackMessage(
				(IListener Listener) => 
				{
					IInTownChatAtImmediateListener Target = Listener as IInTownChatAtImmediateListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedInTownChatAtImmediate(new ReceivedInTownChatArgument()
					{
						TownNumber = TownNumber,
						UserId = UserId,
						MessageTime = MessageTime, 
						Message = Message, 
						StampId = StampId, 
						Name = Name, 
						FriendId = FriendId,
						BaseType = BaseType,
						JobId = JobId
					});
				},
				(IListener Listener) => 
				{
					IInTownChatListener Target = Listener as IInTownChatListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedInTownChat(new ReceivedInTownChatArgument()
					{
						TownNumber = TownNumber,
						UserId = UserId,
						MessageTime = MessageTime, 
						Message = Message, 
						StampId = StampId, 
						Name = Name,
						FriendId = FriendId,
						BaseType = BaseType,
						JobId = JobId
					});
				}
			);
		}
		private void CallbackReceivedBattleChatPlayerMessage(
			long UserId, 
			string Name, 
			DateTime MessageTime, 
			string Message, 
			long? StampId
		)
		{
			this.CallbackMessage(
				(IListener Listener) => 
				{
					IBattleChatPlayerMessageAtImmediateListener Target = Listener as IBattleChatPlayerMessageAtImmediateListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedBattleChatPlayerMessageAtImmediate(new ReceivedBattleChatPlayerMessageArgument()
					{
						UserId = UserId,
						MessageTime = MessageTime, 
						Message = Message, 
						StampId = StampId, 
						Name = Name
					});
				},
				(IListener Listener) => 
				{
					IBattleChatPlayerMessageListener Target = Listener as IBattleChatPlayerMessageListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedBattleChatPlayerMessage(new ReceivedBattleChatPlayerMessageArgument()
					{
						UserId = UserId,
						MessageTime = MessageTime, 
						Message = Message, 
						StampId = StampId, 
						Name = Name
					});
				}
			);
		}
		private void CallbackReceivedBattleChatSystemMessage(DateTime MessageTime, string Message)
		{
			this.CallbackMessage(
				(IListener Listener) => 
				{
					IBattleChatSystemMessageAtImmediateListener Target = Listener as IBattleChatSystemMessageAtImmediateListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedBattleChatSystemMessageAtImmediate(new ReceivedBattleChatSystemMessageArgument()
					{
						MessageTime = MessageTime, 
						Message = Message
					});
				},
				(IListener Listener) => 
				{
					IBattleChatSystemMessageListener Target = Listener as IBattleChatSystemMessageListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedBattleChatSystemMessage(new ReceivedBattleChatSystemMessageArgument()
					{
						MessageTime = MessageTime, 
						Message = Message
					});
				}
			);
		}
		/// <summary>
		/// TargetUserId is passed through alongside the sender's UserId; private chat carries no
		/// town number.
		/// </summary>
		private void CallbackReceivedPrivateChat(
			long TargetUserId,
			long UserId, 
			string Name,
			string FriendId,
			long BaseType,
			long JobId,
			DateTime MessageTime, 
			string Message, 
			long? StampId
		)
		{
			this.CallbackMessage(
				(IListener Listener) => 
				{
					IPrivateChatAtImmediateListener Target = Listener as IPrivateChatAtImmediateListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedPrivateChatAtImmediate(new ReceivedPrivateChatArgument()
					{
						UserId = UserId,
						MessageTime = MessageTime, 
						Message = Message, 
						StampId = StampId,
						Name = Name,
						TargetUserId = TargetUserId, 
						FriendId = FriendId,
						BaseType = BaseType,
						JobId = JobId
					});
				},
				(IListener Listener) => 
				{
					IPrivateChatListener Target = Listener as IPrivateChatListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedPrivateChat(new ReceivedPrivateChatArgument()
					{
						UserId = UserId,
						MessageTime = MessageTime, 
						Message = Message, 
						StampId = StampId,
						Name = Name,
						TargetUserId = TargetUserId, 
						FriendId = FriendId,
						BaseType = BaseType,
						JobId = JobId
					});
				}
			);
		}

		/// <summary>
		/// Response callbacks pass the server's result straight through; a failure code is handed
		/// on to listeners, not thrown.
		/// </summary>
		private void CallbackReceivedHitokotoChatResponse( 
			SvResultCode Result, 
			SvErrorActionCode ErrorAction, 
			string ErrorMessage 
		)
		{
			this.CallbackMessage(
				(IListener Listener) => 
				{
					IHitokotoChatResponseAtImmediateListener Target = Listener as IHitokotoChatResponseAtImmediateListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedHitokotoChatResponseAtImmediate(Result, ErrorAction, ErrorMessage);
				},
				(IListener Listener) => 
				{
					IHitokotoChatResponseListener Target = Listener as IHitokotoChatResponseListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedHitokotoChatResponse(Result, ErrorAction, ErrorMessage);
				}
			);
		}
		private void CallbackReceivedInTownChatResponse( 
			SvResultCode Result, 
			SvErrorActionCode ErrorAction, 
			string ErrorMessage 
		)
		{
			this.CallbackMessage(
				(IListener Listener) => 
				{
					IInTownChatResponseAtImmediateListener Target = Listener as IInTownChatResponseAtImmediateListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedInTownChatResponseAtImmediate(Result, ErrorAction, ErrorMessage);
				},
				(IListener Listener) => 
				{
					IInTownChatResponseListener Target = Listener as IInTownChatResponseListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedInTownChatResponse(Result, ErrorAction, ErrorMessage);
				}
			);
		}
		private void CallbackReceivedBattleChatPlayerMessageResponse( 
			SvResultCode Result, 
			SvErrorActionCode ErrorAction, 
			string ErrorMessage 
		)
		{
			this.CallbackMessage(
				(IListener Listener) => 
				{
					IBattleChatPlayerMessageResponseAtImmediateListener Target = Listener as IBattleChatPlayerMessageResponseAtImmediateListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedBattleChatPlayerMessageResponseAtImmediate(Result, ErrorAction, ErrorMessage);
				},
				(IListener Listener) => 
				{
					IBattleChatPlayerMessageResponseListener Target = Listener as IBattleChatPlayerMessageResponseListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedBattleChatPlayerMessageResponse(Result, ErrorAction, ErrorMessage);
				}
			);
		}
		private void CallbackReceivedBattleChatSystemMessageResponse( 
			SvResultCode Result, 
			SvErrorActionCode ErrorAction, 
			string ErrorMessage 
		)
		{
			this.CallbackMessage(
				(IListener Listener) => 
				{
					IBattleChatSystemMessageResponseAtImmediateListener Target = Listener as IBattleChatSystemMessageResponseAtImmediateListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedBattleChatSystemMessageResponseAtImmediate(Result, ErrorAction, ErrorMessage);
				},
				(IListener Listener) => 
				{
					IBattleChatSystemMessageResponseListener Target = Listener as IBattleChatSystemMessageResponseListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedBattleChatSystemMessageResponse(Result, ErrorAction, ErrorMessage);
				}
			);
		}
		private void CallbackReceivedPrivateChatResponse( 
			SvResultCode Result, 
			SvErrorActionCode ErrorAction, 
			string ErrorMessage 
		)
		{
			this.CallbackMessage(
				(IListener Listener) => 
				{
					IPrivateChatResponseAtImmediateListener Target = Listener as IPrivateChatResponseAtImmediateListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedPrivateChatResponseAtImmediate(Result, ErrorAction, ErrorMessage);
				},
				(IListener Listener) => 
				{
					IPrivateChatResponseListener Target = Listener as IPrivateChatResponseListener;
					if (Target == null)
					{
						return;
					}

					Target.OnReceivedPrivateChatResponse(Result, ErrorAction, ErrorMessage);
				}
			);
		}

		/// <summary>
		/// Server reply to a town send. It is split by the category echoed back, since hitokoto and
		/// in-town sends share one message type.
		/// </summary>
		private void HandleSendTownChat(
			SvResultCode Result, 
			SvErrorActionCode ErrorAction, 
			string ErrorMessage, 
			SvSendPublicChatForTown Message 
		)
		{
			// The echoed category decides which response interface hears the result. An
			// unrecognised value throws ArgumentException naming its numeric value.
			switch (Message.Category)
			{
			case ChatCategoryForTown.ChatCategoryForTownHitokoto:
				this.CallbackReceivedHitokotoChatResponse(Result, ErrorAction, ErrorMessage);
				break;
			case ChatCategoryForTown.ChatCategoryForTownInTown:
				this.CallbackReceivedInTownChatResponse(Result, ErrorAction, ErrorMessage);
				break;
			default:
				throw new ArgumentException("Unknown Category!!! : " + (int)Message.Category);
			}
		}

		private void HandleSendBattleChat(
			SvResultCode Result, 
			SvErrorActionCode ErrorAction, 
			string ErrorMessage, 
			SvSendPublicChatForBattle Message 
		)
		{
			// Same split for battle sends: player lines and system lines each have their own
			// response interfaces.
			switch (Message.Category)
			{
			case ChatCategoryForBattle.ChatCategoryForBattlePlayer:
				this.CallbackReceivedBattleChatPlayerMessageResponse(Result, ErrorAction, ErrorMessage);
				break;
			case ChatCategoryForBattle.ChatCategoryForBattleSystem:
				this.CallbackReceivedBattleChatSystemMessageResponse(Result, ErrorAction, ErrorMessage);
				break;
			default:
				throw new ArgumentException("Unknown Category!!! : " + (int)Message.Category);
			}
		}

		/// <summary>
		/// Private chat has one category, so there is no switch here. The sent message is not
		/// passed to listeners.
		/// </summary>
		private void HandleSendPrivateChat(
			SvResultCode Result, 
			SvErrorActionCode ErrorAction, 
			string ErrorMessage, 
			SvSendPrivateChat Message 
		)
		{
			this.CallbackReceivedPrivateChatResponse(Result, ErrorAction, ErrorMessage);
			
			// After the response, an update is requested at once so new private messages arrive
			// without waiting for the scheduled poll. Like any update request, it also clears the
			// wait.
			this.UpdateChatMessage();
		}

		private void HandleTownChatWasDelivered(
			long TownNumber,
			SvPublicChatWasDeliveredForTown Message 
		)
		{
			// TownNumber reaches listeners as a string. Hitokoto lines read the symbol id from
			// ChatData, and in-town lines read the stamp id.
			switch (Message.Category)
			{
			case ChatCategoryForTown.ChatCategoryForTownHitokoto:
				this.CallbackReceivedHitokotoChat(
					TownNumber.ToString(),
					Message.UserId, 
					Message.MessageTime.ToDateTime(), 
					Message.Message, 
					LongToSymbolId(Message.Data)
				);
				break;
			case ChatCategoryForTown.ChatCategoryForTownInTown:
				this.CallbackReceivedInTownChat(
					TownNumber.ToString(),
					Message.UserId, 
					Message.Name, 
					Message.FriendId, 
					Message.BaseType, 
					Message.JobId, 
					Message.MessageTime.ToDateTime(), 
					Message.Message, 
					LongToStampId(Message.Data)
				);
				break;
			default:
				throw new ArgumentException("Unknown Category!!! : " + (int)Message.Category);
			}
		}
		/// <summary>
		/// Chat that other players posted in battle, routed by category like the town version.
		/// </summary>
		private void HandleBattleChatWasDelivered(
			SvPublicChatWasDeliveredForBattle Message 
		)
		{
			switch (Message.Category)
			{
			case ChatCategoryForBattle.ChatCategoryForBattlePlayer:
				this.CallbackReceivedBattleChatPlayerMessage(
					Message.UserId, 
					Message.Name, 
					Message.MessageTime.ToDateTime(), 
					Message.Message, 
					LongToStampId(Message.Data)
				);
				break;
			// System messages carry only the time and the text; UserId, Name and ChatData are not
			// passed on.
			case ChatCategoryForBattle.ChatCategoryForBattleSystem:
				this.CallbackReceivedBattleChatSystemMessage(
					Message.MessageTime.ToDateTime(), 
					Message.Message
				);
				break;
			default:
				throw new ArgumentException("Unknown Category!!! : " + (int)Message.Category);
			}
		}

		/// <summary>
		/// Server reply to an update request. It schedules the next poll and delivers the batch of
		/// private messages.
		/// </summary>
		private void HandleUpdateChatMessage(SvUpdateChatMessage Message)
		{
			lock(this.nextUpdateChatMessageTime)
			{
				// Restarting the stopwatch and storing the server's wait under the lock makes the
				// next poll count from this reply's arrival.
				this.nextUpdateChatMessageTime.Reset();
				this.nextUpdateChatMessageTime.Start();
				this.nextUpdateChatMessageWait = Message.NextUpdateSeconds;
			}
			
			// Every private message in the batch is dispatched in the order it is enumerated,
			// after the schedule has been set.
			foreach (SvPrivateChatWasDelivered Data in Message.Messages)
			{
				this.CallbackReceivedPrivateChat(
					Data.TargetUserId,
					Data.UserId,
					Data.Name,
					Data.FriendId,
					Data.BaseType,
					Data.JobId,
					Data.MessageTime.ToDateTime(),
					Data.Message,
					LongToStampId(Data.Data)
				);
			}
		}
	}
}
