/*
 * Drives one battle-room connection at a time as a chain of phases. It waits until the realtime
 * client has no connection, asks the server for a room URL (make or enter), and connects to that
 * URL. It then waits until the listener can supply its data and joins the room as a guest, or
 * creates it as the host and then opens it. A Connector holds the state of one attempt and
 * receives both server replies and realtime-client callbacks, while BattleConnector keeps only the
 * current one. The paths shown all end in MoveEndPhase, which unregisters callbacks and calls the
 * listener's OnEndProcess.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NativePlugins;
using Network;
using UnityEngine;
using Utils.IsDestroyedObject;

namespace RealtimeCommunication.Battle
{
	internal class BattleConnector : UniqueComponent<BattleConnector>
	{
		/// <summary>
		/// One connection attempt. isProcessed marks it as live and makes callbacks that arrive
		/// after the end phase return without effect. wantToConnect is cleared by Disconnect, so
		/// each later phase step goes to the end phase instead of advancing.
		/// </summary>
		public class Connector : BattleClient.IListener, BattleClient.ICreateRoomListener, BattleClient.IJoinRoomListener, BattleClient.IConnectedListener, BattleClient.IDisconnectedListener, RoomEnterListener.IEventListener, RoomMakeListener.IEventListener, RoomOpenListener.IEventListener
		{
			private BattleConnector self;

			private IConnectListener listener;

			private Action request;

			private bool isGuest;

			private bool wantToConnect = true;

			/// <summary>
			/// True while this object is registered with BattleClient as a callback target; keeps
			/// it from being added twice and tells MoveEndPhase whether to remove it.
			/// </summary>
			private bool addedCallbackTarget;

			private bool isProcessed;

			public Connector(BattleConnector Self)
			{
				self = Self;
			}

			/// <summary>
			/// Server reply with the URL of a new room. The listener hears of it only while a
			/// connection is still wanted, yet ExpireDate is stored either way; MoveConnectionPhase
			/// then ends the attempt itself if wantToConnect is false.
			/// </summary>
			void RoomMakeListener.IEventListener.OnRoomMake(RoomMakeResponse Response)
			{
				if (!isProcessed)
				{
					return;
				}
				if (wantToConnect)
				{
					if (!listener.IsDestroyedObject() && listener is IMakeRoomListener)
					{
						((IMakeRoomListener)(object)listener).OnSucceededToGetUrl(Response);
					}
				}
				self.ExpireDate = Response.ExpireDate;
				MoveConnectionPhase(Response.Url, Response.RoomId);
			}

			/// <summary>
			/// Failure to get a URL ends the attempt without touching the realtime client.
			/// </summary>
			void RoomMakeListener.IEventListener.OnRoomMakeFailed(string ResultCode)
			{
				if (!isProcessed)
				{
					return;
				}
				if (wantToConnect && !listener.IsDestroyedObject() && !listener.IsDestroyedObject() && listener is IMakeRoomListener)
				{
					((IMakeRoomListener)(object)listener).OnFailedToGetUrl(ResultCode);
				}
				MoveEndPhase();
			}

			void RoomEnterListener.IEventListener.OnRoomEnter(RoomEnterResponse Response)
			{
				if (!isProcessed)
				{
					return;
				}
				if (wantToConnect)
				{
					if (!listener.IsDestroyedObject() && listener is IEnterRoomListener)
					{
						((IEnterRoomListener)(object)listener).OnSucceededToGetUrl(Response);
					}
				}
				self.ExpireDate = Response.ExpireDate;
				MoveConnectionPhase(Response.Url, Response.RoomId);
			}

			void RoomEnterListener.IEventListener.OnRoomEnterFailed(string ResultCode)
			{
				if (!isProcessed)
				{
					return;
				}
				if (wantToConnect && !listener.IsDestroyedObject() && !listener.IsDestroyedObject() && listener is IEnterRoomListener)
				{
					((IEnterRoomListener)(object)listener).OnFailedToGetUrl(ResultCode);
				}
				MoveEndPhase();
			}

			/// <summary>
			/// Whether opening succeeds or fails, the host's attempt ends here, after the room was
			/// already created.
			/// </summary>
			void RoomOpenListener.IEventListener.OnRoomOpen(RoomOpenResponse response)
			{
				if (isProcessed)
				{
					MoveEndPhase();
				}
			}

			void RoomOpenListener.IEventListener.OnRoomOpenFailed(string ResultCode)
			{
				if (isProcessed)
				{
					MoveEndPhase();
				}
			}

			/// <summary>
			/// Connected to the room URL; the next step waits for the listener's data rather than
			/// acting at once.
			/// </summary>
			void BattleClient.IConnectedListener.OnConnected()
			{
				if (isProcessed)
				{
					MoveWaitForDataPhase();
				}
			}

			/// <summary>
			/// Host path: the room is created, so the listener is told the connection succeeded
			/// before the room is opened.
			/// </summary>
			void BattleClient.ICreateRoomListener.OnCreateRoom(CreateRoomArgument Argument)
			{
				if (!isProcessed)
				{
					return;
				}
				if (wantToConnect && !listener.IsDestroyedObject())
				{
					listener.OnSucceededToConnect();
				}
				MoveOpenRoomPhase();
			}

			/// <summary>
			/// Guest path: joining is the last phase, so the attempt ends straight after success is
			/// reported.
			/// </summary>
			void BattleClient.IJoinRoomListener.OnJoinRoom(JoinRoomArgument Argument)
			{
				if (!isProcessed)
				{
					return;
				}
				if (wantToConnect && !listener.IsDestroyedObject())
				{
					listener.OnSucceededToConnect();
				}
				MoveEndPhase();
			}

			/// <summary>
			/// A drop after registration, including one caused by Disconnect, reports failure only
			/// if a connection was still wanted, and ends the attempt in both cases.
			/// </summary>
			void BattleClient.IDisconnectedListener.OnDisconnected()
			{
				if (!isProcessed)
				{
					return;
				}
				if (wantToConnect && !listener.IsDestroyedObject())
				{
					listener.OnFailedToConnect();
				}
				MoveEndPhase();
			}

			/// <summary>
			/// Sends the make- or enter-room request built in StartConnection; its reply comes back
			/// to the RoomMake or RoomEnter handlers above.
			/// </summary>
			private void MoveGetUrlPhase()
			{
				if (!wantToConnect)
				{
					MoveEndPhase();
					return;
				}
				request();
			}

			/// <summary>
			/// Registers this Connector only on the first connect. It then adds a fresh
			/// BattleDisconnector for this room id and guest flag, and connects with the current
			/// user id, application version, session id and room id.
			/// </summary>
			private void MoveConnectionPhase(string Url, long RoomId)
			{
				if (!wantToConnect)
				{
					MoveEndPhase();
					return;
				}
				if (!addedCallbackTarget)
				{
					addedCallbackTarget = true;
					BattleClient.Methods.AddCallbackTarget(this);
				}
				BattleClient.Methods.AddCallbackTarget(new BattleDisconnector(RoomId, isGuest));
				BattleClient.Methods.Connect(Url, UniqueComponent<gv>.Instance.UserData.UserId, VersionInformation.ApplicationVersion, UniqueComponent<gv>.Instance.SessionId, RoomId);
			}

			/// <summary>
			/// Common exit. Clearing isProcessed stops pending callbacks and running polls.
			/// BattleConnector's slot is cleared only if it still points here, so a newer attempt
			/// started meanwhile is kept. OnEndProcess is called even after Disconnect.
			/// </summary>
			private void MoveEndPhase()
			{
				if (addedCallbackTarget)
				{
					BattleClient.Methods.RemoveCallbackTarget(this);
					addedCallbackTarget = false;
				}
				isProcessed = false;
				if (self.currentConnector == this)
				{
					self.currentConnector = null;
				}
				if (!listener.IsDestroyedObject())
				{
					listener.OnEndProcess();
				}
			}

			/// <summary>
			/// self is a Unity object: once BattleConnector is destroyed it compares equal to null
			/// and cannot start a coroutine, so the attempt ends instead.
			/// </summary>
			private void MoveWaitForDisconnectedPhase()
			{
				if (!wantToConnect)
				{
					MoveEndPhase();
				}
				else if (self == null)
				{
					MoveEndPhase();
				}
				else
				{
					self.StartCoroutine(WaitForDisconnected());
				}
			}

			private void MoveWaitForDataPhase()
			{
				if (!wantToConnect)
				{
					MoveEndPhase();
				}
				else if (self == null)
				{
					MoveEndPhase();
				}
				else
				{
					self.StartCoroutine(WaitForData());
				}
			}

			private void MoveCheckDisconnectedPhase()
			{
				if (!wantToConnect)
				{
					MoveEndPhase();
				}
				else if (!BattleClient.Methods.IsConnecting())
				{
					MoveGetUrlPhase();
				}
				else
				{
					MoveWaitForDisconnectedPhase();
				}
			}

			/// <summary>
			/// IsHost is set to 0 for a guest and 1 for a host before the user data is sent. Only
			/// the IMakeRoomListener overload of StartConnection sets isGuest false, so the cast in
			/// the host branch matches the listener it stored.
			/// </summary>
			private void MoveCreateOrJoinRoomPhase()
			{
				if (!wantToConnect)
				{
					MoveEndPhase();
					return;
				}
				if (listener.IsDestroyedObject())
				{
					MoveEndPhase();
					return;
				}
				if (isGuest)
				{
					BattleLobbyUserData battleUserData = listener.GetBattleUserData();
					battleUserData.IsHost = 0;
					BattleClient.Methods.JoinRoom(battleUserData);
				}
				else
				{
					BattleLobbyUserData battleUserData2 = listener.GetBattleUserData();
					battleUserData2.IsHost = 1;
					BattleClient.Methods.CreateRoom(battleUserData2, ((IMakeRoomListener)(object)listener).GetBattleEnemyData());
				}
			}

			/// <summary>
			/// The room id is taken from the realtime client and sent as text.
			/// </summary>
			private void MoveOpenRoomPhase()
			{
				if (!wantToConnect)
				{
					MoveEndPhase();
				}
				else if (listener.IsDestroyedObject())
				{
					MoveEndPhase();
				}
				else
				{
					RequestHelper.RoomOpen(this, BattleClient.Methods.GetRoomId().ToString());
				}
			}

			/// <summary>
			/// Polls once per frame until the realtime client reports no connection, so a previous
			/// link is closed before a new URL is requested. It stops silently if the attempt
			/// already ended elsewhere.
			/// </summary>
			private IEnumerator WaitForDisconnected()
			{
				while (true)
				{
					if (!isProcessed)
					{
						yield break;
					}
					if (!wantToConnect)
					{
						MoveEndPhase();
						yield break;
					}
					if (!BattleClient.Methods.IsConnecting())
					{
						break;
					}
					yield return null;
				}
				MoveGetUrlPhase();
			}

			/// <summary>
			/// Polls once per frame until listener.CanGetData returns true; a destroyed listener or
			/// a cancelled attempt ends the attempt instead.
			/// </summary>
			private IEnumerator WaitForData()
			{
				while (true)
				{
					if (!isProcessed)
					{
						yield break;
					}
					if (!wantToConnect)
					{
						MoveEndPhase();
						yield break;
					}
					if (listener.IsDestroyedObject())
					{
						MoveEndPhase();
						yield break;
					}
					if (listener.CanGetData())
					{
						break;
					}
					yield return null;
				}
				MoveCreateOrJoinRoomPhase();
			}

			/// <summary>
			/// Host entry. The request delegate passes this Connector to the caller's request
			/// builder, so the server reply is routed back here.
			/// </summary>
			public void StartConnection(IMakeRoomListener Listener, Action<RoomMakeListener.IEventListener> Request)
			{
				listener = Listener;
				request = delegate
				{
					Request(this);
				};
				wantToConnect = true;
				isProcessed = true;
				isGuest = false;
				MoveWaitForDisconnectedPhase();
			}

			/// <summary>
			/// Guest entry; same as the host entry, with isGuest true.
			/// </summary>
			public void StartConnection(IEnterRoomListener Listener, Action<RoomEnterListener.IEventListener> Request)
			{
				listener = Listener;
				request = delegate
				{
					Request(this);
				};
				wantToConnect = true;
				isProcessed = true;
				isGuest = true;
				MoveWaitForDisconnectedPhase();
			}

			/// <summary>
			/// Only asks for cancellation. The attempt finishes later through OnDisconnected, or
			/// through the next phase step or poll that sees wantToConnect false.
			/// </summary>
			public void Disconnect()
			{
				wantToConnect = false;
				if (BattleClient.Methods.IsConnecting())
				{
					BattleClient.Methods.Disconnect();
				}
			}
		}

		/// <summary>
		/// The attempt in progress, or null; replaced on each Connect.
		/// </summary>
		private Connector currentConnector;

		/// <summary>
		/// The listing limit of the room made or entered last.
		/// </summary>
		public DateTime ExpireDate { get; private set; }

		/// <summary>
		/// The finally step passes "OnDestroy" to the base-call extension even if Disconnect
		/// throws.
		/// </summary>
		private void OnDestroy()
		{
			try
			{
				Disconnect();
			}
			finally
			{
				MonoBehaviourExtensions.OptionalCallBaseClassMethod.Extension.OptionalCallBaseClassMethod(this, "OnDestroy");
			}
		}

		/// <summary>
		/// Any running attempt is cancelled before the new one starts, so at most one Connector is
		/// current.
		/// </summary>
		public void Connect(IMakeRoomListener Listener, Action<RoomMakeListener.IEventListener> Request)
		{
			Disconnect();
			currentConnector = new Connector(this);
			currentConnector.StartConnection(Listener, Request);
		}

		public void Connect(IEnterRoomListener Listener, Action<RoomEnterListener.IEventListener> Request)
		{
			Disconnect();
			currentConnector = new Connector(this);
			currentConnector.StartConnection(Listener, Request);
		}

		/// <summary>
		/// With no current attempt the realtime client is told to disconnect directly, without
		/// checking whether it is connected.
		/// </summary>
		public void Disconnect()
		{
			if (currentConnector != null)
			{
				currentConnector.Disconnect();
				currentConnector = null;
			}
			else
			{
				BattleClient.Methods.Disconnect();
			}
		}
	}
}
