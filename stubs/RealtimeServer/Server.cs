// Stand-in of the game's realtime server, not the product's own: a plain WebSocket server on
// 127.0.0.1 (System.Net.HttpListener accepting WebSockets: the WebSocketSharp package's server,
// like its client, relies on Delegate.BeginInvoke, which .NET 10 does not support) for the client's town socket (/town)
// and battle socket (/battle). Each binary frame holds one protobuf root (ClTownRoot/ClBattleRoot up,
// SvTownRoot/SvBattleRoot down) encoded through part 002's MessageSerializer. It authenticates,
// keeps the towns and battle rooms the clients enter, relays what they send as the clients expect,
// queues private chat for the receivers' polls and runs the data drain charge.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using RealtimeCommunication;
using RealtimeCommunication.MessageModels;

namespace RealtimeServer
{
	public class Server
	{
		private static readonly MessageSerializer model = new MessageSerializer();

		/// <summary>
		/// Every session handles its frames under this lock, so the towns, rooms and queues change
		/// one message at a time.
		/// </summary>
		internal readonly object Sync = new object();
		internal readonly Dictionary<long, Dictionary<long, TownSession>> Towns = new Dictionary<long, Dictionary<long, TownSession>>();
		internal readonly Dictionary<long, BattleRoom> Rooms = new Dictionary<long, BattleRoom>();
		private readonly Dictionary<long, List<SvPrivateChatWasDelivered>> privateChats = new Dictionary<long, List<SvPrivateChatWasDelivered>>();
		private int lastClientNo;
		private HttpListener listener;

		/// <summary>
		/// The wait before the next chat poll that every poll reply names.
		/// </summary>
		public float ChatPollSeconds { get; set; } = 1f;

		public static void Main(string[] args)
		{
			int port;
			if (args.Length != 1 || !int.TryParse(args[0], out port))
			{
				Console.Error.WriteLine("usage: RealtimeServer PORT");
				Environment.Exit(2);
				return;
			}
			var server = new Server();
			server.Start(port);
			Console.WriteLine($"realtime server on ws://127.0.0.1:{port}/town and ws://127.0.0.1:{port}/battle");
			var stopped = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
			stopped.WaitOne();
			server.Stop();
		}

		public void Start(int Port)
		{
			listener = new HttpListener();
			listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
			listener.Start();
			new Thread(Accept) { IsBackground = true, Name = "RealtimeServer" }.Start(listener);
		}

		public void Stop()
		{
			if (listener == null)
			{
				return;
			}
			listener.Close();
			listener = null;
		}

		/// <summary>
		/// Hands each WebSocket request for /town or /battle to a new session; answers others 404.
		/// </summary>
		private void Accept(object Listener)
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = ((HttpListener)Listener).GetContext();
				}
				catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
				{
					return;
				}
				switch (context.Request.IsWebSocketRequest ? context.Request.Url.AbsolutePath : null)
				{
					case "/town":
						new TownSession(this).Run(context);
						break;
					case "/battle":
						new BattleSession(this).Run(context);
						break;
					default:
						context.Response.StatusCode = 404;
						context.Response.Close();
						break;
				}
			}
		}

		internal static byte[] Encode(object Message)
		{
			using (var stream = new MemoryStream())
			{
				model.Serialize(stream, Message);
				return stream.ToArray();
			}
		}

		internal static T Decode<T>(byte[] Data, T Into = null) where T : class
		{
			using (var stream = new MemoryStream(Data))
			{
				return (T)model.Deserialize(stream, Into, typeof(T));
			}
		}

		/// <summary>
		/// UNIX seconds, the clients' wire time.
		/// </summary>
		internal static double Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0;
		}

		/// <summary>
		/// A login needs a user id and a session id. Returns the client number given to the
		/// connection, or null when the login is refused.
		/// </summary>
		internal SvAuthenticate Authenticate(ClAuthenticate Authenticate)
		{
			if (Authenticate == null || Authenticate.UserId <= 0 || string.IsNullOrEmpty(Authenticate.SessionId))
			{
				return null;
			}
			return new SvAuthenticate { ClientNo = ++lastClientNo };
		}

		/// <summary>
		/// Queues the line for the receiver's next poll, and a copy for the sender's own log.
		/// </summary>
		internal SvSendPrivateChat SendPrivateChat(long SenderUserId, ClSendPrivateChat Message)
		{
			foreach (var userId in new HashSet<long> { Message.UserId, SenderUserId })
			{
				List<SvPrivateChatWasDelivered> queue;
				if (!privateChats.TryGetValue(userId, out queue))
				{
					privateChats.Add(userId, queue = new List<SvPrivateChatWasDelivered>());
				}
				queue.Add(new SvPrivateChatWasDelivered
				{
					UserId = SenderUserId,
					TargetUserId = Message.UserId,
					MessageTime = Now(),
					Message = Message.Message,
					Data = Message.Data,
					Name = Message.Name,
					FriendId = Message.FriendId,
					BaseType = Message.BaseType,
					JobId = Message.JobId,
				});
			}
			return new SvSendPrivateChat { UserId = Message.UserId };
		}

		/// <summary>
		/// Hands over and clears the private chat queued for the user.
		/// </summary>
		internal SvUpdateChatMessage TakeChatMessages(long UserId)
		{
			var update = new SvUpdateChatMessage { NextUpdateSeconds = ChatPollSeconds };
			List<SvPrivateChatWasDelivered> queue;
			if (privateChats.TryGetValue(UserId, out queue))
			{
				update.Messages.AddRange(queue);
				privateChats.Remove(UserId);
			}
			return update;
		}
	}
}
