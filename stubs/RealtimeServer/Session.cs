using System;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace RealtimeServer
{
	/// <summary>
	/// One client socket. Binary frames are decoded as TClientRoot and handled under the server's
	/// lock; text frames are ignored, as the clients do.
	/// </summary>
	internal abstract class Session<TClientRoot> : WebSocketBehavior where TClientRoot : class
	{
		protected readonly Server Server;

		/// <summary>
		/// 0 until the login is accepted.
		/// </summary>
		internal long UserId;

		protected Session(Server Server)
		{
			this.Server = Server;
		}

		protected override void OnMessage(MessageEventArgs e)
		{
			if (!e.IsBinary)
			{
				return;
			}
			var message = Server.Decode<TClientRoot>(e.RawData);
			lock (Server.Sync)
			{
				Receive(message);
			}
		}

		protected override void OnClose(CloseEventArgs e)
		{
			lock (Server.Sync)
			{
				if (UserId != 0)
				{
					Leave();
				}
			}
		}

		internal void Deliver(object ServerRoot)
		{
			try
			{
				Send(Server.Encode(ServerRoot));
			}
			catch (InvalidOperationException)
			{
				// The socket is already closing; its Leave tells the others.
			}
		}

		protected abstract void Receive(TClientRoot Message);

		protected abstract void Leave();
	}
}
