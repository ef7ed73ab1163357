// Stand-in of WebSocketSharp.WebSocket from the NuGet package WebSocketSharp-netstandard 1.0.1 (the
// only websocket-sharp build on NuGet), not that library's code. The package's WebSocket.open()
// calls Delegate.BeginInvoke, which .NET 10 does not support: whenever the peer's first frame
// arrives before open() has finished, it throws PlatformNotSupportedException and the connection
// drops. This one hands on to System.Net.WebSockets.ClientWebSocket and keeps only the members the
// realtime clients call. Connect() connects synchronously and raises OnOpen; only after OnOpen has
// returned does a background thread read the frames (those that arrived meanwhile wait in the
// socket) and raise OnMessage for each whole message in arrival order. A failed connect, send or
// read raises OnError; a failed connect or read, a close from the server, and Close()/Dispose()
// raise OnClose, once per socket. Close()/Dispose() close synchronously and raise OnClose before
// they return.
using System;
using System.IO;
using System.Net.WebSockets;
using System.Threading;

namespace WebSocketSharp
{
	public class WebSocket : IDisposable
	{
		private readonly ClientWebSocket socket = new ClientWebSocket();
		/// <summary>
		/// ClientWebSocket takes one send at a time; a close counts as a send.
		/// </summary>
		private readonly object sendLock = new object();
		/// <summary>
		/// Set once, by whichever of Close, a failure or the server's close comes first; that one
		/// raises OnClose.
		/// </summary>
		private int closed;

		public event EventHandler OnOpen;
		public event EventHandler<MessageEventArgs> OnMessage;
		public event EventHandler<ErrorEventArgs> OnError;
		public event EventHandler<CloseEventArgs> OnClose;

		public WebSocket(string Url)
		{
			this.Url = new Uri(Url);
		}

		public Uri Url { get; private set; }

		/// <summary>
		/// The clients' keep-alive check interval; also the longest wait for the server's answer
		/// to a close.
		/// </summary>
		public TimeSpan WaitTime { get; set; } = TimeSpan.FromSeconds(5);

		/// <summary>
		/// Whether the connection is open. ClientWebSocket sends no ping on demand, so this is the
		/// socket's own state (a dropped connection turns it false once a read or send fails), not a
		/// ping round trip.
		/// </summary>
		public bool IsAlive
		{
			get
			{
				return socket.State == WebSocketState.Open;
			}
		}

		public void Connect()
		{
			try
			{
				socket.ConnectAsync(Url, CancellationToken.None).GetAwaiter().GetResult();
			}
			catch (Exception)
			{
				Fail();
				return;
			}
			OnOpen?.Invoke(this, EventArgs.Empty);
			new Thread(Receive) { IsBackground = true, Name = "WebSocket " + Url }.Start();
		}

		/// <summary>
		/// Sends one binary message. A failure is told through OnError, not thrown.
		/// </summary>
		public void Send(byte[] Data)
		{
			try
			{
				lock (sendLock)
				{
					socket.SendAsync(new ArraySegment<byte>(Data), WebSocketMessageType.Binary, true, CancellationToken.None).GetAwaiter().GetResult();
				}
			}
			catch (Exception)
			{
				OnError?.Invoke(this, new ErrorEventArgs());
			}
		}

		public void Close()
		{
			if (Interlocked.Exchange(ref closed, 1) != 0)
			{
				return;
			}
			try
			{
				lock (sendLock)
				{
					socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", new CancellationTokenSource(WaitTime).Token).GetAwaiter().GetResult();
				}
			}
			catch (Exception)
			{
				socket.Abort();
			}
			OnClose?.Invoke(this, new CloseEventArgs());
		}

		public void Dispose()
		{
			Close();
			socket.Dispose();
		}

		private void Receive()
		{
			var buffer = new byte[8192];
			var message = new MemoryStream();
			try
			{
				while (true)
				{
					WebSocketReceiveResult result = socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).GetAwaiter().GetResult();
					if (result.MessageType == WebSocketMessageType.Close)
					{
						// The server closes: answer its close, unless Close has already.
						if (Interlocked.Exchange(ref closed, 1) == 0)
						{
							try
							{
								lock (sendLock)
								{
									socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).GetAwaiter().GetResult();
								}
							}
							catch (Exception)
							{
								socket.Abort();
							}
							OnClose?.Invoke(this, new CloseEventArgs());
						}
						return;
					}
					message.Write(buffer, 0, result.Count);
					if (result.EndOfMessage)
					{
						if (Volatile.Read(ref closed) != 0)
						{
							return;
						}
						OnMessage?.Invoke(this, new MessageEventArgs(result.MessageType == WebSocketMessageType.Binary, message.ToArray()));
						message.SetLength(0);
					}
				}
			}
			catch (Exception)
			{
				// The connection dropped, or Close or Dispose ended the read.
				Fail();
			}
		}

		private void Fail()
		{
			if (Interlocked.Exchange(ref closed, 1) == 0)
			{
				socket.Abort();
				OnError?.Invoke(this, new ErrorEventArgs());
				OnClose?.Invoke(this, new CloseEventArgs());
			}
		}
	}
}
