// Stand-in of the game's HTTP API server, not the product's own: plain HTTP on 127.0.0.1
// (System.Net.HttpListener). Every call is a POST to <base>/<controller>/<action> (anything up to
// ".php" in the path is the base) whose form field "params" holds the JSON the client sends (the
// client's cipher is the identity). Every reply is the JSON object the client parses: result_code
// ("S0000" or an error code), result, server_date_time, plus session_id on login and
// master_update_date where the client reads it. It keeps users, sessions (issued at login, checked
// by every later call), transfer passwords and battle rooms in memory, and serves the master rows
// of masterdata.json.
// Error paths: a missing or unknown session answers E0022; a login with an unknown user key E0020;
// a login whose user key is "error-CODE" answers CODE; FailNext(action) makes the next call of
// that action fail with HTTP 503 (the client reports E9999 and retries).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
	public class Server
	{
		private const string Success = "S0000";
		private const string DateFormat = "yyyy-MM-dd HH:mm:ss";

		private readonly object sync = new object();
		private readonly Dictionary<string, User> users = new Dictionary<string, User>();
		private readonly Dictionary<string, User> sessions = new Dictionary<string, User>();
		private readonly Dictionary<long, Room> rooms = new Dictionary<long, Room>();
		private readonly HashSet<string> failNext = new HashSet<string>();
		private readonly Dictionary<string, List<Dictionary<string, object>>> masterTables;
		private readonly Dictionary<string, Func<Dictionary<string, object>, Reply>> actions;
		private readonly Random random = new Random();
		private long lastUserId;
		private long lastRoomId;
		private HttpListener listener;
		private Thread thread;

		/// <summary>
		/// Base URL of the realtime server handed out for towns (/town) and rooms (/battle).
		/// </summary>
		public string RealtimeServerUrl { get; set; } =
			Environment.GetEnvironmentVariable("REALTIME_SERVER_URL") ?? "ws://127.0.0.1:8081";

		public static void Main(string[] args)
		{
			int port;
			if (args.Length < 1 || args.Length > 2 || !int.TryParse(args[0], out port))
			{
				Console.Error.WriteLine("usage: GameServer PORT [REALTIME_URL]");
				Environment.Exit(2);
				return;
			}
			var server = new Server();
			if (args.Length == 2)
			{
				server.RealtimeServerUrl = args[1];
			}
			server.Start(port);
			Console.WriteLine($"game server on http://127.0.0.1:{port}/api.php (realtime {server.RealtimeServerUrl})");
			var stopped = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
			stopped.WaitOne();
			server.Stop();
		}

		public Server()
		{
			masterTables = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(
					File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "masterdata.json")))
				.ToDictionary(table => table.Key, table => ((List<object>)ToObject(table.Value)).Cast<Dictionary<string, object>>().ToList());
			actions = new Dictionary<string, Func<Dictionary<string, object>, Reply>>
			{
				{ "/login/login", Login },
				{ "/login/transfer", Transfer },
				{ "/login/register", WithSession(Register) },
				{ "/login/selectSaveData", WithSession(SelectSaveData) },
				{ "/login/issueTransferPassword", WithSession(IssueTransferPassword) },
				{ "/home/enter", WithSession(HomeEnter) },
				{ "/common/getMasterUpdateDate", WithSession((user, body) => new Reply(Success) { WithMasterUpdateDate = true }) },
				{ "/common/getMasterData", WithSession(GetMasterData) },
				{ "/ws/getTownUrl", WithSession(GetTownUrl) },
				{ "/room/make", WithSession(RoomMake) },
				{ "/room/enter", WithSession(RoomEnter) },
				{ "/room/leave", WithSession(RoomLeave) },
			};
		}

		public void Start(int port)
		{
			listener = new HttpListener();
			listener.Prefixes.Add($"http://127.0.0.1:{port}/");
			listener.Start();
			thread = new Thread(Serve) { IsBackground = true, Name = "GameServer" };
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
			thread.Join();
		}

		/// <summary>The next call of action (e.g. "/home/enter") fails with HTTP 503.</summary>
		public void FailNext(string action)
		{
			lock (sync)
			{
				failNext.Add(action);
			}
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
				{
					return;
				}
				try
				{
					Handle(context);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e);
					context.Response.StatusCode = 500;
					context.Response.Close();
				}
			}
		}

		private void Handle(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			int php = path.IndexOf(".php", StringComparison.Ordinal);
			string action = php >= 0 ? path.Substring(php + 4) : path;
			var response = context.Response;
			// HttpListener names itself "Microsoft-..." by default, which the client takes for IIS.
			response.Headers["Server"] = "GameServer";

			Func<Dictionary<string, object>, Reply> handler;
			Reply reply = null;
			lock (sync)
			{
				if (failNext.Remove(action))
				{
					response.StatusCode = 503;
				}
				else if (context.Request.HttpMethod != "POST" || !actions.TryGetValue(action, out handler))
				{
					response.StatusCode = 404;
				}
				else
				{
					reply = handler(ReadParams(context.Request));
				}
			}
			if (reply == null)
			{
				response.Close();
				return;
			}

			var json = new Dictionary<string, object>
			{
				{ "result_code", reply.Code },
				{ "result", reply.Result },
				{ "server_date_time", DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture) },
			};
			if (reply.SessionId != null)
			{
				json["session_id"] = reply.SessionId;
			}
			if (reply.WithMasterUpdateDate)
			{
				json["master_update_date"] = MasterUpdateDate();
			}
			byte[] body = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(json));
			response.ContentType = "application/json; charset=utf-8";
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
			response.Close();
		}

		/// <summary>The JSON object of the form field "params" (url-encoded form body).</summary>
		private static Dictionary<string, object> ReadParams(HttpListenerRequest request)
		{
			string form;
			using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
			{
				form = reader.ReadToEnd();
			}
			foreach (string field in form.Split('&'))
			{
				int equals = field.IndexOf('=');
				if (equals > 0 && WebUtility.UrlDecode(field.Substring(0, equals)) == "params")
				{
					using (var document = JsonDocument.Parse(WebUtility.UrlDecode(field.Substring(equals + 1))))
					{
						return ToObject(document.RootElement) as Dictionary<string, object> ?? new Dictionary<string, object>();
					}
				}
			}
			return new Dictionary<string, object>();
		}

		private static object ToObject(JsonElement element)
		{
			switch (element.ValueKind)
			{
			case JsonValueKind.Object:
				return element.EnumerateObject().ToDictionary(property => property.Name, property => ToObject(property.Value));
			case JsonValueKind.Array:
				return element.EnumerateArray().Select(ToObject).ToList();
			case JsonValueKind.String:
				return element.GetString();
			case JsonValueKind.Number:
				long number;
				return element.TryGetInt64(out number) ? (object)number : element.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}

		private static string Text(Dictionary<string, object> body, string key)
		{
			object value;
			return body.TryGetValue(key, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : string.Empty;
		}

		private Func<Dictionary<string, object>, Reply> WithSession(Func<User, Dictionary<string, object>, Reply> action)
		{
			return body =>
			{
				User user;
				return sessions.TryGetValue(Text(body, "session_id"), out user) ? action(user, body) : new Reply("E0022");
			};
		}

		private string NewSession(User user)
		{
			string sessionId = Guid.NewGuid().ToString("N");
			sessions[sessionId] = user;
			return sessionId;
		}

		#region login

		/// <summary>
		/// An empty user key makes a new user, not yet registered: the reply is N0101 with its data
		/// and a session for the registration. A registered user gets S0000, a new session and the
		/// master update dates.
		/// </summary>
		private Reply Login(Dictionary<string, object> body)
		{
			string userKey = Text(body, "user_key");
			if (userKey.StartsWith("error-", StringComparison.Ordinal))
			{
				return new Reply(userKey.Substring("error-".Length));
			}
			User user;
			if (userKey.Length == 0)
			{
				user = new User(++lastUserId);
				users[user.UserKey] = user;
			}
			else if (!users.TryGetValue(userKey, out user))
			{
				return new Reply("E0020");
			}
			return new Reply(user.Registered ? Success : "N0101", user.ToJson())
			{
				SessionId = NewSession(user),
				WithMasterUpdateDate = user.Registered,
			};
		}

		private Reply Register(User user, Dictionary<string, object> body)
		{
			if (user.Registered)
			{
				return new Reply("E0101");
			}
			user.Registered = true;
			user.Name = Text(body, "name");
			user.NaviCharacterId = Text(body, "navi_character_id");
			foreach (string key in new[] { "gender", "face_id", "hair_id", "hair_color_id", "eye_color_id", "skin_color_id", "body_size", "character_form_id" })
			{
				user.Player[key] = Text(body, key);
			}
			return new Reply(Success, new Dictionary<string, object> { { "status", 1L } });
		}

		/// <summary>Switches the session to the chosen save data (a user key) and answers its data.</summary>
		private Reply SelectSaveData(User user, Dictionary<string, object> body)
		{
			User selected;
			if (!users.TryGetValue(Text(body, "user_key"), out selected))
			{
				return new Reply("E0020");
			}
			sessions[Text(body, "session_id")] = selected;
			return new Reply(Success, selected.ToJson());
		}

		private Reply IssueTransferPassword(User user, Dictionary<string, object> body)
		{
			user.TransferPassword = random.Next(10000000, 100000000).ToString(CultureInfo.InvariantCulture);
			return new Reply(Success, new Dictionary<string, object> { { "friend_id", user.FriendId }, { "password", user.TransferPassword } });
		}

		/// <summary>Hands the user key of friend_id to a new device once, for the password issued.</summary>
		private Reply Transfer(Dictionary<string, object> body)
		{
			User user = users.Values.FirstOrDefault(x => x.FriendId == Text(body, "friend_id"));
			if (user == null || user.TransferPassword == null || user.TransferPassword != Text(body, "password"))
			{
				return new Reply("E1001");
			}
			user.TransferPassword = null;
			return new Reply(Success, new Dictionary<string, object> { { "user_key", user.UserKey } });
		}

		#endregion

		private Reply HomeEnter(User user, Dictionary<string, object> body)
		{
			return new Reply(Success, new Dictionary<string, object>
			{
				{ "check_info_no", Text(body, "check_info_no") },
				{ "whats_new_count", 0L },
				{ "gift_box_count", 0L },
				{ "friend_apply_count", 0L },
				{ "help_request_count", 0L },
				{ "is_new_title", 0L },
				{ "is_new_achievement", 0L },
				{ "gettable_arena_ranking_reward_flg", 0L },
				{ "apology_count", 0L },
				{ "wp", user.Wp },
				{ "wp_update_date", user.EntryDate },
				{ "dp", user.Dp },
				{ "dp_update_date", user.EntryDate },
				{ "max_wp", user.Wp },
				{ "max_dp", user.Dp },
				{ "item", new List<object>() },
				{ "town_find", new List<object>() },
			});
		}

		#region master data

		/// <summary>
		/// One entry a table: its newest update date, and the newest update of a row flagged deleted.
		/// </summary>
		private List<object> MasterUpdateDate()
		{
			return masterTables.Select(table => (object)new Dictionary<string, object>
			{
				{ "table_name", table.Key },
				{ "identifier", string.Empty },
				{ "last_update_date", table.Value.Max(row => (string)row["update_date"]) },
				{ "last_delete_date", table.Value.Where(IsDeleted).Select(row => (string)row["update_date"]).DefaultIfEmpty("2000-01-01 00:00:00").Max() },
			}).ToList();
		}

		private static bool IsDeleted(Dictionary<string, object> row)
		{
			object flag;
			return row.TryGetValue("delete_flg", out flag) && (string)flag == "1";
		}

		/// <summary>The rows of each asked table updated after the date the client holds.</summary>
		private Reply GetMasterData(User user, Dictionary<string, object> body)
		{
			var tables = new Dictionary<string, object>();
			foreach (var asked in (body.TryGetValue("table_list", out var list) ? list as List<object> : null) ?? new List<object>())
			{
				var entry = (Dictionary<string, object>)asked;
				List<Dictionary<string, object>> rows;
				if (!masterTables.TryGetValue(Text(entry, "table_name"), out rows))
				{
					continue;
				}
				DateTime since;
				if (!DateTime.TryParse(Text(entry, "last_update_date"), CultureInfo.InvariantCulture, DateTimeStyles.None, out since))
				{
					since = DateTime.MinValue;
				}
				tables[Text(entry, "table_name")] = rows
					.Where(row => DateTime.ParseExact((string)row["update_date"], DateFormat, CultureInfo.InvariantCulture) > since)
					.Cast<object>().ToList();
			}
			return new Reply(Success, new Dictionary<string, object> { { "tables", tables } });
		}

		#endregion

		#region towns and rooms

		private Reply GetTownUrl(User user, Dictionary<string, object> body)
		{
			long townId;
			long.TryParse(Text(body, "town_id"), out townId);
			return new Reply(Success, new Dictionary<string, object> { { "url", RealtimeServerUrl + "/town" }, { "town_id", townId } });
		}

		private Reply RoomMake(User user, Dictionary<string, object> body)
		{
			var room = new Room
			{
				Id = ++lastRoomId,
				Owner = user,
				QuestSceneId = Text(body, "quest_scene_id"),
				Password = Text(body, "password_flg") == "1" ? Text(body, "password") : null,
				ExpireDate = DateTime.Now.AddHours(1),
			};
			room.Members.Add(user);
			rooms[room.Id] = room;
			return RoomReply(room);
		}

		private Reply RoomEnter(User user, Dictionary<string, object> body)
		{
			Room room;
			if (!rooms.TryGetValue(long.TryParse(Text(body, "room_id"), out var roomId) ? roomId : 0, out room))
			{
				return new Reply("E2001");
			}
			if (room.Password != null && room.Password != Text(body, "password"))
			{
				return new Reply("E2002");
			}
			room.Members.Add(user);
			return RoomReply(room);
		}

		/// <summary>A member leaves; the room closes when its owner leaves or it is empty.</summary>
		private Reply RoomLeave(User user, Dictionary<string, object> body)
		{
			Room room;
			if (!rooms.TryGetValue(long.TryParse(Text(body, "room_id"), out var roomId) ? roomId : 0, out room))
			{
				return new Reply("E2001");
			}
			room.Members.Remove(user);
			if (room.Owner == user || room.Members.Count == 0)
			{
				rooms.Remove(room.Id);
			}
			return new Reply(Success);
		}

		private Reply RoomReply(Room room)
		{
			return new Reply(Success, new Dictionary<string, object>
			{
				{ "url", RealtimeServerUrl + "/battle" },
				{ "room_id", room.Id },
				{ "expire_date", room.ExpireDate.ToString(DateFormat, CultureInfo.InvariantCulture) },
			});
		}

		#endregion

		private class Reply
		{
			public Reply(string code, Dictionary<string, object> result = null)
			{
				Code = code;
				Result = result ?? new Dictionary<string, object>();
			}

			public string Code;
			public Dictionary<string, object> Result;
			public string SessionId;
			public bool WithMasterUpdateDate;
		}

		private class Room
		{
			public long Id;
			public User Owner;
			public string QuestSceneId;
			public string Password;
			public DateTime ExpireDate;
			public readonly HashSet<User> Members = new HashSet<User>();
		}

		private class User
		{
			public User(long userId)
			{
				UserId = userId;
				UserKey = Guid.NewGuid().ToString("N");
				FriendId = (100000000 + userId).ToString(CultureInfo.InvariantCulture);
				EntryDate = DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture);
			}

			public readonly long UserId;
			public readonly string UserKey;
			public readonly string FriendId;
			public readonly string EntryDate;
			public readonly Dictionary<string, object> Player = new Dictionary<string, object>();
			public bool Registered;
			public string Name = string.Empty;
			public string NaviCharacterId = string.Empty;
			public string TransferPassword;
			public long Wp = 10;
			public long Dp = 10;

			/// <summary>The user data in the shape Model.User.createUser reads (every list key present).</summary>
			public Dictionary<string, object> ToJson()
			{
				var json = new Dictionary<string, object>
				{
					{ "user_id", UserId },
					{ "user_key", UserKey },
					{ "friend_id", FriendId },
					{ "name", Name },
					{ "navi_character_id", NaviCharacterId },
					{ "entry_date", EntryDate },
					{ "currency", 0L },
					{ "gold", 0L },
					{ "friend_point", 0L },
					{ "tutorial_progress", 0L },
					{ "tutorial_status", Registered ? 1L : 0L },
					{ "server_date", DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture) },
					{ "parameter", new List<object> { new Dictionary<string, object> { { "rank", 1L }, { "exp", 0L }, { "wp", Wp }, { "wp_update_date", EntryDate }, { "dp", Dp }, { "dp_update_date", EntryDate }, { "user_party_id", 1L } } } },
					{ "max_value", new List<object> { new Dictionary<string, object> { { "max_rank", 100L }, { "max_wp", Wp }, { "max_dp", Dp }, { "max_party_count", 1L }, { "max_party_member_count", 3L } } } },
					{ "party", new List<object> { new Dictionary<string, object> { { "id", 1L }, { "leader", 0L }, { "character", new List<object>() } } } },
					{ "player", Registered ? new List<object> { new Dictionary<string, object>(Player) } : new List<object>() },
				};
				foreach (string key in new[] { "player_model", "score", "gift", "item", "equipment", "drain_tree", "character", "character_form", "skill", "chat_message", "chat_stamp", "login_bonus", "arena_score", "premium_member", "assistant_user_list", "vip" })
				{
					json[key] = new List<object>();
				}
				return json;
			}
		}
	}
}
