/*
 * Adds an authentication handshake on top of the socket client. SetAuthenticationData,
 * SetTownNumber and SetRoomId fill one shared ClAuthenticate object, and this must happen before
 * Connect, because OnConnected sends that object straight away as a request built by the derived
 * CreateRoot. OnMessage watches for the authenticate reply. A successful reply marks the client
 * authenticated, stores the client number from the server and calls OnAuthenticated. A failed
 * reply disconnects and reports the result, error action and message through
 * OnAuthenticationFailure. Any disconnection clears the authenticated flag again.
 */
using RealtimeCommunication;
using RealtimeCommunication.MessageModels;
namespace RealtimeCommunication
{
	using System;

	public abstract class ClientBaseWithAuthentication<TListenerType, TFromClientRoot, TFromServerRoot> : ClinetBase<TListenerType, TFromClientRoot, TFromServerRoot>
		where TListenerType : class
		where TFromClientRoot : class, ProtoBuf.IExtensible
		where TFromServerRoot : class, ProtoBuf.IExtensible
	{
		private bool authenticated = false;

		protected abstract TFromClientRoot CreateRoot(RealtimeCommunication.MessageModels.ClTypeCode Type, RealtimeCommunication.MessageModels.ClAuthenticate Authenticate);
		protected abstract SvAuthenticate GetAuthenticate(TFromServerRoot message);

		/// <summary>
		/// Stays -1 until a successful authenticate reply carries a client number.
		/// </summary>
		private int clientNumber = -1;
		private readonly RealtimeCommunication.MessageModels.ClAuthenticate authenticationData = new RealtimeCommunication.MessageModels.ClAuthenticate();

		protected ClientBaseWithAuthentication()
		{
		}

		public bool IsAuthenticated
		{
			get
			{
				// Both checks are needed, because authenticated is cleared on a close event but
				// not by a direct Disconnect call.
				return IsConnected && authenticated;
			}
		}
		public int ClinetNumber
		{
			get
			{
				return clientNumber;
			}
		}
		public long MyUserId
		{
			get
			{
				return authenticationData.UserId;
			}
		}
		public long TownNumber
		{
			get
			{
				return authenticationData.TownId;
			}
		}
		public long RoomId
		{
			get
			{
				return authenticationData.RoomId;
			}
		}

		public void SetAuthenticationData(long UserId, string Version, string SessionId)
		{
			authenticationData.UserId = UserId;
			authenticationData.Version = Version;
			authenticationData.SessionId = SessionId;
		}
		public void SetTownNumber(long TownNumber)
		{
			authenticationData.TownId = TownNumber;
		}
		public void SetRoomId( long RoomId )
		{
			authenticationData.RoomId = RoomId;
		}
		private bool Authenticate()
		{
			// The message type comes from the data object itself, so CreateRoot only has to wrap
			// it in the derived root message.
			return SendRequest(CreateRoot(authenticationData.GetMessageType(), authenticationData));
		}

		protected override void OnMessage(TFromServerRoot Message)
		{
			base.OnMessage(Message);

			SvTypeCode type = GetTypeCode(Message);
			if (type == SvTypeCode.SvTypeCodeAuthenticate)
			{
				if (GetResultCode(Message).IsSuccess())
				{
					RealtimeCommunication.MessageModels.SvAuthenticate authenticate = GetAuthenticate(Message);

					authenticated = true;
					// If the derived GetAuthenticate finds no payload, the client still counts as
					// authenticated, but with client number -1.
					clientNumber = authenticate == null ? -1 : authenticate.ClientNo;
					OnAuthenticated();
				}
				// 失敗
				else
				{
					// The flag is cleared before Disconnect so that IsAuthenticated is already
					// false when OnAuthenticationFailure runs.
					authenticated = false;
					Disconnect();
					OnAuthenticationFailure(GetResultCode(Message), GetErrorActionCode(Message),GetErrorMessage(Message));
				}
			}
		}
		protected override void OnError(WebSocketSharp.ErrorEventArgs ErrorEventArgs)
		{
			base.OnError(ErrorEventArgs);
		}

		protected override void OnConnected()
		{
			base.OnConnected();

			// SendRequest returns false when the socket is gone or CreateRoot returned null. The
			// exception reaches ReceiveOpened, which swallows it, so messages queued before
			// opening are then not replayed.
			if (!Authenticate())
			{
				throw new System.Exception("Failed to send the authentication operation!!!");
			}
		}
		protected override void OnDisconnected(WebSocketSharp.CloseEventArgs CloseEventArgs)
		{
			// The try/finally makes sure the base close handling still runs even if clearing the
			// flag were to fail.
			try
			{
				authenticated = false;
			}
			finally
			{
				base.OnDisconnected(CloseEventArgs);
			}
		}

		protected virtual void OnAuthenticated()
		{
		}
		protected virtual void OnAuthenticationFailure(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage)
		{
		}
	}
}
