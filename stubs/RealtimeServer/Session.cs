// Part of the realtime server stand-in (see Server.cs): one client socket, reading and writing
// whole binary frames.
using System;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Threading;

namespace RealtimeServer
{
	/// <summary>
	/// One client socket. Binary frames are decoded as TClientRoot and handled under the server's
	/// lock; text frames are ignored, as the clients do.
	/// </summary>
	internal abstract class Session<TClientRoot> where TClientRoot : class
	{
		protected readonly Server Server;
		private WebSocket socket;

		/// <summary>
		/// 0 until the login is accepted.
		/// </summary>
		internal long UserId;

		protected Session(Server Server)
		{
			this.Server = Server;
		}

		/// <summary>
		/// Accepts the socket, then reads its messages one after another until it closes or drops.
		/// A fault in handling one message is printed and the next is read.
		/// </summary>
		internal async void Run(HttpListenerContext Context)
		{
			try
			{
				socket = (await Context.AcceptWebSocketAsync(null)).WebSocket;
				var buffer = new byte[8192];
				var data = new MemoryStream();
				WebSocketReceiveResult result;
				while ((result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None)).MessageType != WebSocketMessageType.Close)
				{
					data.Write(buffer, 0, result.Count);
					if (result.EndOfMessage)
					{
						try
						{
							OnMessage(result.MessageType == WebSocketMessageType.Binary, data.ToArray());
						}
						catch (Exception e)
						{
							Console.Error.WriteLine(e);
						}
						data.SetLength(0);
					}
				}
			}
			catch (WebSocketException)
			{
				// The client dropped without a close.
			}
			OnClose();
		}

		private void OnMessage(bool IsBinary, byte[] RawData)
		{
			if (!IsBinary)
			{
				return;
			}
			var message = Server.Decode<TClientRoot>(RawData);
			lock (Server.Sync)
			{
				Receive(message);
			}
		}

		private void OnClose()
		{
			lock (Server.Sync)
			{
				if (UserId != 0)
				{
					Leave();
				}
				try
				{
					// Answers the client's close, then ends the connection, which the client waits for.
					socket?.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).GetAwaiter().GetResult();
				}
				catch (WebSocketException)
				{
				}
				socket?.Dispose();
			}
		}

		internal void Deliver(object ServerRoot)
		{
			try
			{
				socket.SendAsync(new ArraySegment<byte>(Server.Encode(ServerRoot)), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
			}
			catch (WebSocketException)
			{
				// The socket is already closing; its Leave tells the others.
			}
		}

		protected abstract void Receive(TClientRoot Message);

		protected abstract void Leave();
	}
}
