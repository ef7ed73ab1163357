// Stand-in of the game's HTTP API server, not the product's own: plain HTTP on 127.0.0.1
// (System.Net.HttpListener). Every call is a POST to <base>/<controller>/<action> (anything up to
// ".php" in the path is the base) whose form field "params" holds the JSON the client sends (the
// client's cipher is the identity). Every reply is the JSON object the client parses: result_code
// ("S0000" or an error code), result, server_date_time, plus session_id on login and
// master_update_date where the client reads it. It keeps users, sessions (issued at login, checked
// by every later call), transfer passwords and battle rooms in memory, and serves the master rows
// of masterdata.json. A GET of /assets/<name> answers the file of that name in the assets folder
// (the asset bundle manifest "AssetBundles" and blank placeholder bundles, in the engine
// stand-in's text format), or 404.
// Error paths: a missing or unknown session answers E0022; a login with an unknown user key E0020;
// a login whose user key is "error-CODE" answers CODE; FailNext(action) makes the next call of
// that action fail with HTTP 503 (the client reports E9999 and retries).
// UsersFile (the start sets it) keeps the users in a file across restarts, as the game's server
// keeps its accounts; else they live in memory.
// Parties, equipping, selling, equipment keeps, item use, room purchases, gifts and drain tree
// nodes change the user's data (E1301-E1312 when asked for something the user lacks);
// SetUserRow/SetUserValue put a test's units, equipment, items, gifts or currency into a user.
// The end of a single battle is kept as the user's "single_battle_end" record (the params as
// sent), which UserRows reads back; a co-op battle's end likewise as "multi_battle_end".
// Gasha draws (E1800-E1802), currency purchases with the age check and receipt settlement
// (E1401-E1403), exchanges (E1501-E1503), challenge tiers and achievements (E1601-E1603), quest
// ranking rewards and special presents (E1701-E1702) keep their state per user;
// ClearAchievement marks an achievement reached. /file/getAssetSignedUrl points at /assets/;
// /common/checkMaintenanceStatus finds no part under maintenance.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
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
		private long lastArenaHistoryId;
		private long lastRowId;
		private long lastTownFindId;
		private string baseUrl;
		private HttpListener listener;
		private Thread thread;

		/// <summary>
		/// Base URL of the realtime server handed out for towns (/town) and rooms (/battle).
		/// </summary>
		public string RealtimeServerUrl { get; set; } =
			Environment.GetEnvironmentVariable("REALTIME_SERVER_URL") ?? "ws://127.0.0.1:8081";

		/// <summary>
		/// When set, the users and the ids handed out are read from this file at Start and written
		/// to it after each call, so a user made in one run logs in again in the next.
		/// </summary>
		public string UsersFile { get; set; }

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
				{ "/home/takeFind", WithSession(HomeTakeFind) },
				{ "/profile/editProfile", WithSession(EditProfile) },
				{ "/common/getMasterUpdateDate", WithSession((user, body) => new Reply(Success) { WithMasterUpdateDate = true }) },
				{ "/common/getMasterData", WithSession(GetMasterData) },
				{ "/common/checkMaintenanceStatus", WithSession((user, body) => new Reply(Success, new Dictionary<string, object> { { "maintenance_no", 0L } })) },
				{ "/ws/getTownUrl", WithSession(GetTownUrl) },
				{ "/room/make", WithSession(RoomMake) },
				{ "/room/enter", WithSession(RoomEnter) },
				{ "/room/leave", WithSession(RoomLeave) },
				{ "/party/select", WithSession(PartySelect) },
				{ "/party/selectCharacter", WithSession(PartySelectCharacter) },
				{ "/equipment/select", WithSession(EquipmentSelect) },
				{ "/equipment/sell", WithSession(EquipmentSell) },
				{ "/equipment/keep", WithSession(EquipmentKeep) },
				{ "/item/getlist", WithSession((user, body) => new Reply(Success, new Dictionary<string, object> { { "item", Rows(user, "item").Cast<object>().ToList() } })) },
				{ "/item/useItem", WithSession(UseItem) },
				{ "/character/sell", WithSession(CharacterSell) },
				{ "/shop/useCurrency", WithSession(ShopUseCurrency) },
				{ "/gift/takeGift", WithSession(TakeGift) },
				{ "/skill/openDrainTree", WithSession(SkillOpenDrainTree) },
				{ "/tutorial/putProgress", WithSession(TutorialPutProgress) },
				{ "/tutorial/takeProvision", WithSession(TutorialTakeProvision) },
				{ "/singleBattle/endBattle", WithSession(SingleBattleEndBattle) },
				{ "/multiBattle/endBattle", WithSession(MultiBattleEndBattle) },
				{ "/arenaBattle/endBattle", WithSession(ArenaBattleEndBattle) },
				{ "/arena/getHistoryList", WithSession(ArenaGetHistoryList) },
				{ "/party/changeHideStatus", WithSession(ChangeHideStatus) },
				{ "/friend/getlist", WithSession((user, body) => new Reply(Success, new Dictionary<string, object> { { "friend_list", Kept(user, "friend").Cast<object>().ToList() }, { "friend_point", user.Values["friend_point"] } })) },
				{ "/block/getList", WithSession((user, body) => new Reply(Success, new Dictionary<string, object> { { "block_user_list", Kept(user, "block_user").Cast<object>().ToList() } })) },
				{ "/gasha/getList", WithSession(GashaGetList) },
				{ "/gasha/play", WithSession(GashaPlay) },
				{ "/gasha/playFree", WithSession(GashaPlayFree) },
				{ "/shop/getCurrencyList", WithSession(ShopGetCurrencyList) },
				{ "/shop/confirmAge", WithSession(ShopConfirmAge) },
				{ "/shop/buyCurrency", WithSession(ShopBuyCurrency) },
				{ "/barter/enter", WithSession(BarterEnter) },
				{ "/barter/barter", WithSession(BarterBarter) },
				{ "/challenge/getList", WithSession(ChallengeGetList) },
				{ "/challenge/putShowFlg", WithSession(ChallengePutShowFlg) },
				{ "/challenge/takeReward", WithSession(ChallengeTakeReward) },
				{ "/achievement/getList", WithSession(AchievementGetList) },
				{ "/achievement/takeReward", WithSession(AchievementTakeReward) },
				{ "/quest/takeRankingReward", WithSession(TakeQuestRankingReward) },
				{ "/hearty/endSpecialPresent", WithSession(EndSpecialPresent) },
				{ "/file/getAssetSignedUrl", WithSession(GetAssetSignedUrl) },
				{ "/room/open", WithSession((user, body) => new Reply(rooms.ContainsKey(Number(body, "room_id")) ? Success : "E2001")) },
			};
		}

		public void Start(int port)
		{
			if (UsersFile != null && File.Exists(UsersFile))
			{
				var saved = JsonSerializer.Deserialize<SavedUsers>(File.ReadAllText(UsersFile), SavedUsers.Options);
				saved.Users.ForEach(user => users[user.UserKey] = user);
				lastUserId = saved.Users.Select(user => user.UserId).DefaultIfEmpty().Max();
				lastRowId = saved.LastRowId;
				lastTownFindId = saved.LastTownFindId;
				lastArenaHistoryId = saved.LastArenaHistoryId;
			}
			listener = new HttpListener();
			baseUrl = $"http://127.0.0.1:{port}/";
			listener.Prefixes.Add(baseUrl);
			listener.Start();
			thread = new Thread(Serve) { IsBackground = true, Name = "GameServer" };
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
			thread.Join();
		}

		/// <summary>
		/// Test set-up: puts a row into a list of the user's data ("character_form", "equipment",
		/// "item", "gift", "party", ...), in place of the row with the same "id".
		/// </summary>
		public void SetUserRow(string userKey, string list, Dictionary<string, object> row)
		{
			lock (sync)
			{
				var rows = Rows(users[userKey], list);
				rows.RemoveAll(x => Text(x, "id") == Text(row, "id"));
				rows.Add(row);
			}
		}

		/// <summary>Test read-out: the rows of a list of the user's data ("single_battle_end", ...).</summary>
		public List<Dictionary<string, object>> UserRows(string userKey, string list)
		{
			lock (sync)
			{
				return new List<Dictionary<string, object>>(Kept(users[userKey], list));
			}
		}

		/// <summary>Test set-up: sets a value of the user's data ("currency", "friend_point", "character_form_piece", "equipment_piece").</summary>
		public void SetUserValue(string userKey, string key, object value)
		{
			lock (sync)
			{
				users[userKey].Values[key] = value;
			}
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
				catch (ObjectDisposedException)
				{
					// Stop closed the listener, and this call's response with it, while it was answered.
					return;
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
			if (context.Request.HttpMethod == "GET" && path.StartsWith("/assets/", StringComparison.Ordinal))
			{
				ServeAsset(response, path.Substring("/assets/".Length));
				return;
			}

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
					if (UsersFile != null)
					{
						Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(UsersFile)));
						File.WriteAllText(UsersFile, JsonSerializer.Serialize(new SavedUsers
						{
							Users = users.Values.ToList(), LastRowId = lastRowId, LastTownFindId = lastTownFindId, LastArenaHistoryId = lastArenaHistoryId,
						}, SavedUsers.Options));
					}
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

		private static void ServeAsset(HttpListenerResponse response, string name)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "assets", name);
			if (!File.Exists(file))
			{
				response.StatusCode = 404;
				response.Close();
				return;
			}
			byte[] body = File.ReadAllBytes(file);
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
				{ "gift_box_count", (long)Rows(user, "gift").Count },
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
				{ "town_find", TownFinds(user, true) },
				// The challenge button is shown, with the user's tiers.
				{ "achievement_group_flg", 1L },
				{ "show_effect_flg", 0L },
				{ "achievement_group", AchievementGroups(user) },
				// The ended quest rankings whose rewards the user has not taken.
				{ "quest_reward_ranking_list", Master("quest_ranking").Where(row => string.CompareOrdinal(Text(row, "end_date"), Now()) < 0 && !Has(user, "taken_quest_ranking", Number(row, "id")))
					.Select(row => (object)new Dictionary<string, object> { { "quest_ranking_id", Number(row, "id") } }).ToList() },
			});
		}

		#region town finds and profile

		/// <summary>
		/// The user's finds of the town; with place, a user who has none gets one of each
		/// town_find_material row.
		/// </summary>
		private List<object> TownFinds(User user, bool place)
		{
			if (place && user.TownFinds.Count == 0)
			{
				foreach (var material in Master("town_find_material"))
				{
					user.TownFinds[++lastTownFindId] = Number(material, "id");
				}
			}
			return user.TownFinds.Select(find => (object)new Dictionary<string, object>
			{
				{ "id", find.Key },
				{ "town_find_material_id", find.Value },
				{ "appear_date", user.EntryDate },
			}).ToList();
		}

		/// <summary>Takes one of the user's finds: a gold find (type 2) adds its count to the gold. E3001: no such find.</summary>
		private Reply HomeTakeFind(User user, Dictionary<string, object> body)
		{
			long findId = Number(body, "user_town_find_id");
			long materialId;
			if (!user.TownFinds.TryGetValue(findId, out materialId))
			{
				return new Reply("E3001");
			}
			user.TownFinds.Remove(findId);
			var material = MasterRow("town_find_material", materialId);
			if ((string)material["type"] == "2")
			{
				user.Gold += Number(material, "count");
			}
			return new Reply(Success, new Dictionary<string, object> { { "gold", user.Gold }, { "town_find", TownFinds(user, false) } });
		}

		private Reply EditProfile(User user, Dictionary<string, object> body)
		{
			user.Name = Text(body, "name");
			user.Introduction = Text(body, "introduction");
			return new Reply(Success, new Dictionary<string, object> { { "name", user.Name }, { "introduction", user.Introduction } });
		}

		#endregion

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
			return new Reply(Success, new Dictionary<string, object> { { "url", RealtimeServerUrl + "/town" }, { "town_id", Number(body, "town_id") } });
		}

		private Reply RoomMake(User user, Dictionary<string, object> body)
		{
			var room = new Room
			{
				Id = ++lastRoomId,
				Owner = user,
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
			if (!rooms.TryGetValue(Number(body, "room_id"), out room))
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
			if (!rooms.TryGetValue(Number(body, "room_id"), out room))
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

		#region single and co-op battle end, arena records, hide settings and chat blocks

		/// <summary>A list the server keeps for the user, empty until something is put in it.</summary>
		private static List<Dictionary<string, object>> Kept(User user, string key)
		{
			List<Dictionary<string, object>> rows;
			if (!user.Lists.TryGetValue(key, out rows))
			{
				user.Lists[key] = rows = new List<Dictionary<string, object>>();
			}
			return rows;
		}

		private static List<Dictionary<string, object>> Entries(Dictionary<string, object> body, string key)
		{
			object value;
			return ((body.TryGetValue(key, out value) ? value as List<object> : null) ?? new List<object>()).Cast<Dictionary<string, object>>().ToList();
		}

		/// <summary>
		/// The end of a single battle, kept as the user's record (the params as sent): the gold
		/// earned is the user's.
		/// </summary>
		private Reply SingleBattleEndBattle(User user, Dictionary<string, object> body)
		{
			Kept(user, "single_battle_end").Add(body);
			user.Gold += Number(body, "gold");
			var json = user.ToJson();
			return new Reply(Success, new Dictionary<string, object> { { "parameter", json["parameter"] }, { "max_value", json["max_value"] }, { "gold", user.Gold }, { "user_currency", user.Values["currency"] } });
		}

		/// <summary>
		/// The end of a co-op battle: the gold earned is the user's, and one item is drawn (by the
		/// rows' weights) from each drop discharge group sent, out of the drop_discharge_group master.
		/// </summary>
		private Reply MultiBattleEndBattle(User user, Dictionary<string, object> body)
		{
			Kept(user, "multi_battle_end").Add(body);
			user.Gold += Number(body, "gold");
			var drops = new List<object>();
			foreach (var discharge in Entries(body, "drop_discharge"))
			{
				var rows = Master("drop_discharge_group").Where(row => Number(row, "group_no") == Number(discharge, "drop_discharge_group_no")).ToList();
				long roll = random.Next((int)Math.Max(1, rows.Sum(row => Number(row, "weight"))));
				var drawn = rows.FirstOrDefault(row => (roll -= Number(row, "weight")) < 0);
				if (drawn != null)
				{
					drops.Add(new Dictionary<string, object>
					{
						{ "drop_discharge_group_id", Number(drawn, "id") }, { "category", Number(drawn, "category") }, { "type", Number(drawn, "type") },
						{ "object_id", Number(drawn, "object_id") }, { "count", Number(drawn, "count") }, { "enchant_type", Number(drawn, "enchant_type") },
						{ "enchant_value_type", Number(drawn, "enchant_value_type") }, { "enchant_value", Number(drawn, "enchant_value") },
					});
				}
			}
			var json = user.ToJson();
			return new Reply(Success, new Dictionary<string, object> { { "parameter", json["parameter"] }, { "max_value", json["max_value"] }, { "gold", user.Gold }, { "user_currency", user.Values["currency"] }, { "drop_data_list", drops } });
		}

		/// <summary>The end of an arena battle is kept as a record of the season, with its replay.</summary>
		private Reply ArenaBattleEndBattle(User user, Dictionary<string, object> body)
		{
			var history = Kept(user, "arena_history");
			history.Insert(0, new Dictionary<string, object>
			{
				{ "id", ++lastArenaHistoryId }, { "arena_season_id", Number(body, "arena_season_id") }, { "target_user_id", user.UserId },
				{ "result", Number(body, "battle_result") }, { "type", 0L }, { "name", user.Name }, { "replay_data", Text(body, "replay_data") },
				{ "insert_date", DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture) },
			});
			var json = user.ToJson();
			return new Reply(Success, new Dictionary<string, object> { { "parameter", json["parameter"] }, { "max_value", json["max_value"] }, { "gold", user.Gold }, { "user_currency", user.Values["currency"] } });
		}

		/// <summary>The user's records of the season, newest first, with the wins and losses.</summary>
		private Reply ArenaGetHistoryList(User user, Dictionary<string, object> body)
		{
			var season = Kept(user, "arena_history").Where(row => Number(row, "arena_season_id") == Number(body, "arena_season_id")).ToList();
			return new Reply(Success, new Dictionary<string, object>
			{
				{ "arena_history", season.Cast<object>().ToList() },
				{ "win_count", (long)season.Count(row => Number(row, "result") == 1) },
				{ "lose_count", (long)season.Count(row => Number(row, "result") != 1) },
			});
		}

		/// <summary>The hide settings of the user's defence party, answered as the user's arena_hide list.</summary>
		private Reply ChangeHideStatus(User user, Dictionary<string, object> body)
		{
			var hide = Kept(user, "arena_hide");
			hide.Clear();
			hide.Add(new Dictionary<string, object>
			{
				{ "defense_user_party_id", Number(body, "user_party_id") }, { "party_menber_hide_flg", Text(body, "party_menber_hide_flg") },
				{ "user_name_hide_flg", Number(body, "user_name_hide_flg") }, { "user_rank_hide_flg", Number(body, "user_rank_hide_flg") },
			});
			return new Reply(Success, new Dictionary<string, object> { { "arena_hide", hide.Cast<object>().ToList() } });
		}

		#endregion

		#region tutorials

		/// <summary>
		/// The introduction's progress: tutorial_progress is the topic now due; finish type "1" (its
		/// last topic) finishes the introduction (tutorial status 2).
		/// </summary>
		private Reply TutorialPutProgress(User user, Dictionary<string, object> body)
		{
			user.Values["tutorial_progress"] = Number(body, "tutorial_progress");
			if (Text(body, "finish_type") == "1")
			{
				user.Values["tutorial_status"] = 2L;
			}
			var json = user.ToJson();
			return new Reply(Success, new Dictionary<string, object> { { "tutorial_progress", json["tutorial_progress"] }, { "tutorial_status", json["tutorial_status"] } });
		}

		/// <summary>
		/// Marks an optional tutorial read: in the user's tutorial_info_list the character at the
		/// tutorial's sequence_no (from 1) turns '1'. A tutorial the master lacks answers E1312.
		/// </summary>
		private Reply TutorialTakeProvision(User user, Dictionary<string, object> body)
		{
			var tutorial = MasterRow("tutorial", Number(body, "tutorial_id"));
			if (tutorial == null)
			{
				return new Reply("E1312");
			}
			int index = (int)Number(tutorial, "sequence_no") - 1;
			object held;
			char[] read = ((user.Values.TryGetValue("tutorial_info_list", out held) ? (string)held : string.Empty).PadRight(index + 1, '0')).ToCharArray();
			read[index] = '1';
			user.Values["tutorial_info_list"] = new string(read);
			return new Reply(Success, new Dictionary<string, object> { { "tutorial_info_list", user.Values["tutorial_info_list"] }, { "gold", user.Gold } });
		}

		#endregion

		#region party, equipment, item box and gifts

		/// <summary>A list of the user's data, starting from what the user data holds by default.</summary>
		private static List<Dictionary<string, object>> Rows(User user, string key)
		{
			List<Dictionary<string, object>> rows;
			if (!user.Lists.TryGetValue(key, out rows))
			{
				rows = ((List<object>)user.ToJson()[key]).Cast<Dictionary<string, object>>().ToList();
				user.Lists[key] = rows;
			}
			return rows;
		}

		private static long Number(Dictionary<string, object> row, string key)
		{
			long value;
			return long.TryParse(Text(row, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		private static Dictionary<string, object> Find(List<Dictionary<string, object>> rows, string key, long value)
		{
			return rows.FirstOrDefault(row => Number(row, key) == value);
		}

		private Dictionary<string, object> MasterRow(string table, long id)
		{
			List<Dictionary<string, object>> rows;
			return masterTables.TryGetValue(table, out rows) ? Find(rows, "id", id) : null;
		}

		private long Constant(string name)
		{
			var row = masterTables["constant_property"].FirstOrDefault(x => Text(x, "name") == name);
			return row == null ? 0 : Number(row, "value");
		}

		private static void Add(User user, string key, long amount)
		{
			user.Values[key] = Value(user, key) + amount;
		}

		private static IEnumerable<long> IdList(Dictionary<string, object> body, string key)
		{
			return Text(body, key).Split(',').Select(x => long.TryParse(x.Trim(), out var id) ? id : 0).Where(id => id != 0);
		}

		private Reply PartySelect(User user, Dictionary<string, object> body)
		{
			long partyId = Number(body, "user_party_id");
			if (Find(Rows(user, "party"), "id", partyId) == null)
			{
				return new Reply("E1301");
			}
			var parameter = Rows(user, "parameter")[0];
			parameter["user_party_id"] = partyId;
			return new Reply(Success, new Dictionary<string, object> { { "parameter", new List<object> { parameter } } });
		}

		/// <summary>Sets the members (positions 1 to 8, empty or 0 for none) and the leader of a party.</summary>
		private Reply PartySelectCharacter(User user, Dictionary<string, object> body)
		{
			var party = Find(Rows(user, "party"), "id", Number(body, "user_party_id"));
			if (party == null)
			{
				return new Reply("E1301");
			}
			var forms = Rows(user, "character_form");
			var members = new List<object>();
			long cost = 0;
			for (int position = 1; position <= 8; position++)
			{
				long id = Number(body, "user_character_id_" + position);
				var form = id == 0 ? null : Find(forms, "id", id);
				if (id != 0 && form == null)
				{
					return new Reply("E1302");
				}
				var master = form == null ? null : MasterRow("character_form", Number(form, "character_form_id"));
				cost += master == null ? 0 : Number(master, "cost");
				members.Add(new Dictionary<string, object> { { "position", (long)position }, { "user_character_form_id", id } });
			}
			party["character"] = members;
			party["leader"] = Number(body, "leader");
			if (Text(body, "defense_party_flg").Length > 0)
			{
				party["defense_party_flg"] = Number(body, "defense_party_flg");
			}
			return new Reply(Success, new Dictionary<string, object> { { "party", new List<object> { party } }, { "party_cost", cost } });
		}

		private static readonly string[] EquipmentSlots = { "weapon_id", "top_armor_id", "bottom_armor_id", "head_armor_id", "back_armor_id" };

		/// <summary>Equips a form; an item another form wears moves over, 0 empties a slot.</summary>
		private Reply EquipmentSelect(User user, Dictionary<string, object> body)
		{
			var forms = Rows(user, "character_form");
			var form = Find(forms, "id", Number(body, "user_character_form_id"));
			if (form == null)
			{
				return new Reply("E1302");
			}
			var changed = new List<object> { form };
			foreach (string slot in EquipmentSlots)
			{
				long id = Number(body, slot);
				if (id != 0 && Find(Rows(user, "equipment"), "id", id) == null)
				{
					return new Reply("E1303");
				}
				foreach (var other in forms.Where(f => f != form))
				{
					foreach (string otherSlot in EquipmentSlots.Where(x => id != 0 && Number(other, x) == id))
					{
						other[otherSlot] = 0L;
						changed.Add(other);
					}
				}
				form[slot] = id;
			}
			form["display_pattern"] = Text(body, "display_pattern");
			var result = new Dictionary<string, object> { { "character_form", changed.Distinct().ToList() } };
			var player = Rows(user, "player").FirstOrDefault();
			if (player != null && Number(player, "user_character_form_id") == Number(form, "id"))
			{
				foreach (string slot in EquipmentSlots)
				{
					player[slot] = form[slot];
				}
				result["player"] = new List<object> { player };
			}
			return new Reply(Success, result);
		}

		/// <summary>Sells forms that are in no party and not the player's; gold and pieces from the form masters.</summary>
		private Reply CharacterSell(User user, Dictionary<string, object> body)
		{
			var forms = Rows(user, "character_form");
			var inParty = new HashSet<long>(Rows(user, "party").SelectMany(p => ((List<object>)p["character"]).Cast<Dictionary<string, object>>()).Select(c => Number(c, "user_character_form_id")));
			var sold = new List<object>();
			foreach (long id in IdList(body, "user_character_form_list"))
			{
				var form = Find(forms, "id", id);
				if (form == null || inParty.Contains(id) || Rows(user, "player").Any(player => Number(player, "user_character_form_id") == id))
				{
					return new Reply("E1304");
				}
				var master = MasterRow("character_form", Number(form, "character_form_id"));
				user.Gold += master == null ? 0 : Number(master, "sell_price");
				Add(user, "character_form_piece", master == null ? 0 : Number(master, "piece"));
				forms.Remove(form);
				sold.Add(new Dictionary<string, object> { { "id", id } });
			}
			return new Reply(Success, new Dictionary<string, object>
			{
				{ "gold", user.Gold },
				{ "character_form_piece", user.Values["character_form_piece"] },
				{ "delete_character_form", sold },
			});
		}

		/// <summary>Sells equipment no form wears; gold and pieces from the equipment masters.</summary>
		private Reply EquipmentSell(User user, Dictionary<string, object> body)
		{
			var equipment = Rows(user, "equipment");
			var sold = new List<object>();
			foreach (long id in IdList(body, "equipment_list"))
			{
				var item = Find(equipment, "id", id);
				if (item == null || Rows(user, "character_form").Any(f => EquipmentSlots.Any(slot => Number(f, slot) == id)))
				{
					return new Reply("E1305");
				}
				var master = MasterRow("equipment", Number(item, "equipment_id"));
				user.Gold += master == null ? 0 : Number(master, "sell_price");
				Add(user, "equipment_piece", master == null ? 0 : Number(master, "piece"));
				equipment.Remove(item);
				sold.Add(new Dictionary<string, object> { { "id", id } });
			}
			return new Reply(Success, new Dictionary<string, object>
			{
				{ "gold", user.Gold },
				{ "equipment_piece", user.Values["equipment_piece"] },
				{ "delete_equipment", sold },
			});
		}

		/// <summary>Turns the keep (lock) mark of an equipment on or off.</summary>
		private Reply EquipmentKeep(User user, Dictionary<string, object> body)
		{
			var item = Find(Rows(user, "equipment"), "id", Number(body, "user_equipment_id"));
			if (item == null)
			{
				return new Reply("E1303");
			}
			item["keep_flg"] = Number(item, "keep_flg") == 0 ? 1L : 0L;
			return new Reply(Success, new Dictionary<string, object> { { "equipment", new List<object> { item } } });
		}

		/// <summary>
		/// Uses count of an item the user holds (E1311 too few); given to a unit (E1702 not the
		/// user's), its affection grows by the item's power. The reply carries the user's skills and
		/// chat stamps as they are; an item use makes no unit, equipment or quest.
		/// </summary>
		private Reply UseItem(User user, Dictionary<string, object> body)
		{
			var item = Find(Rows(user, "item"), "item_id", Number(body, "item_id"));
			long count = Number(body, "count");
			if (item == null || count <= 0 || Number(item, "count") < count)
			{
				return new Reply("E1311");
			}
			long characterId = Number(body, "user_character_id");
			var character = characterId == 0 ? null : Find(Rows(user, "character"), "id", characterId);
			if (characterId != 0 && character == null)
			{
				return new Reply("E1702");
			}
			item["count"] = Number(item, "count") - count;
			var characters = new List<object>();
			if (character != null)
			{
				var master = MasterRow("item", Number(item, "item_id"));
				character["friendly_exp"] = Number(character, "friendly_exp") + (master == null ? 0 : Number(master, "power")) * count;
				characters.Add(character);
			}
			var parameter = Rows(user, "parameter")[0];
			var maxValue = Rows(user, "max_value")[0];
			return new Reply(Success, new Dictionary<string, object>
			{
				{ "item", new List<object> { item } }, { "character", characters }, { "gold", user.Gold }, { "user_currency", Value(user, "currency") },
				{ "wp", parameter["wp"] }, { "max_wp", maxValue["max_wp"] }, { "wp_update_date", parameter["wp_update_date"] },
				{ "dp", parameter["dp"] }, { "max_dp", maxValue["max_dp"] }, { "dp_update_date", parameter["dp_update_date"] },
				{ "skill", Rows(user, "skill").Cast<object>().ToList() }, { "chat_stamp", Rows(user, "chat_stamp").Cast<object>().ToList() },
				{ "new_character", new List<object>() }, { "new_equipment", new List<object>() }, { "quest_list", new List<object>() }, { "open_quest_list", new List<object>() },
			});
		}

		/// <summary>
		/// Spends premium currency at the price of the type (constant TYPE_PAYMENT, else the amount
		/// asked). The unit and equipment room types add 5 places, up to the LIMIT_*_COUNT constants.
		/// </summary>
		private Reply ShopUseCurrency(User user, Dictionary<string, object> body)
		{
			string type = Text(body, "type");
			long price = Constant(type + "_PAYMENT");
			if (price == 0)
			{
				price = Number(body, "currency");
			}
			long currency = Value(user, "currency");
			if (price <= 0 || currency < price)
			{
				return new Reply("E1306");
			}
			user.Values["currency"] = currency - price;
			var maxValue = Rows(user, "max_value")[0];
			if (type == "CURRENCY_USING_EXTENTION_CHRACTER_FORM")
			{
				maxValue["max_character_count"] = Math.Min(Number(maxValue, "max_character_count") + 5, Constant("LIMIT_CHARACTER_COUNT"));
			}
			else if (type == "CURRENCY_USING_EXTENTION_EQUIPMENT")
			{
				maxValue["max_equipment_count"] = Math.Min(Number(maxValue, "max_equipment_count") + 5, Constant("LIMIT_EQUIPMENT_COUNT"));
			}
			return new Reply(Success, new Dictionary<string, object>
			{
				{ "user_currency", user.Values["currency"] },
				{ "max_value", new List<object> { maxValue } },
			});
		}

		/// <summary>Takes one gift: an item, gold, equipment, premium currency or friend points (object types 1, 2, 3, 5, 8).</summary>
		private Reply TakeGift(User user, Dictionary<string, object> body)
		{
			var gifts = Rows(user, "gift");
			var gift = Find(gifts, "id", Number(body, "user_gift_id"));
			if (gift == null)
			{
				return new Reply("E1307");
			}
			long objectId = Number(gift, "object_id");
			long count = Number(gift, "count");
			var items = new List<object>();
			var equipment = new List<object>();
			switch (Number(gift, "type"))
			{
			case 1:
				var item = Find(Rows(user, "item"), "item_id", objectId);
				if (item == null)
				{
					item = new Dictionary<string, object> { { "id", ++lastRowId }, { "item_id", objectId }, { "count", 0L }, { "expire_date", string.Empty } };
					Rows(user, "item").Add(item);
				}
				item["count"] = Number(item, "count") + count;
				items.Add(item);
				break;
			case 2:
				user.Gold += count;
				break;
			case 3:
				var master = MasterRow("equipment", objectId);
				for (long i = 0; i < count; i++)
				{
					var row = new Dictionary<string, object>
					{
						{ "id", ++lastRowId }, { "equipment_id", objectId }, { "exp", 0L }, { "level", 1L },
						{ "hp", master == null ? 0 : Number(master, "hp") }, { "atk", master == null ? 0 : Number(master, "atk") },
						{ "def", master == null ? 0 : Number(master, "def") }, { "mdef", master == null ? 0 : Number(master, "mdef") },
						{ "speed", master == null ? 0 : Number(master, "speed") }, { "keep_flg", 0L }, { "option_level", 1L },
						{ "insert_date", DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture) },
					};
					Rows(user, "equipment").Add(row);
					equipment.Add(row);
				}
				break;
			case 5:
				Add(user, "currency", count);
				break;
			case 8:
				Add(user, "friend_point", count);
				break;
			default:
				return new Reply("E1308");
			}
			gifts.Remove(gift);
			return new Reply(Success, new Dictionary<string, object>
			{
				{ "gift", gifts.Cast<object>().ToList() },
				{ "item", items },
				{ "equipment", equipment },
				{ "gold", user.Gold },
				{ "user_currency", user.Values["currency"] },
				{ "friend_point", user.Values["friend_point"] },
				{ "character_form_piece", user.Values["character_form_piece"] },
				{ "equipment_piece", user.Values["equipment_piece"] },
				{ "acquired_count", 1L },
				{ "remaining_count", (long)gifts.Count },
			});
		}

		/// <summary>Opens a drain tree node of its data drain, spending the items its conditions ask for.</summary>
		private Reply SkillOpenDrainTree(User user, Dictionary<string, object> body)
		{
			long id = Number(body, "drain_tree_id");
			var node = MasterRow("drain_tree", id);
			if (node == null)
			{
				return new Reply("E1309");
			}
			var trees = Rows(user, "drain_tree");
			var tree = Find(trees, "data_drain_id", Number(node, "data_drain_id"));
			if (tree == null)
			{
				tree = new Dictionary<string, object>
				{
					{ "id", ++lastRowId }, { "data_drain_id", Number(node, "data_drain_id") }, { "drain_point", 0L }, { "level", 1L }, { "build_value", 0L },
					{ "drain_tree_info", string.Empty }, { "hp", 0L }, { "atk", 0L }, { "def", 0L }, { "mdef", 0L }, { "speed", 0L }, { "data_drain_charge", 0L },
				};
				trees.Add(tree);
			}
			var opened = Text(tree, "drain_tree_info").Split(',').Where(x => x.Length > 0).ToList();
			if (opened.Contains(id.ToString(CultureInfo.InvariantCulture)))
			{
				return new Reply("E1310");
			}
			var conditions = Master("drain_tree_condition").Where(c => Number(c, "drain_tree_id") == id && Number(c, "type") == 1).ToList();
			var spent = new List<object>();
			foreach (var condition in conditions)
			{
				var item = Find(Rows(user, "item"), "item_id", Number(condition, "object_id"));
				if (item == null || Number(item, "count") < Number(condition, "count"))
				{
					return new Reply("E1311");
				}
			}
			foreach (var condition in conditions)
			{
				var item = Find(Rows(user, "item"), "item_id", Number(condition, "object_id"));
				item["count"] = Number(item, "count") - Number(condition, "count");
				spent.Add(item);
			}
			opened.Add(id.ToString(CultureInfo.InvariantCulture));
			tree["drain_tree_info"] = string.Join(",", opened);
			return new Reply(Success, new Dictionary<string, object> { { "drain_tree", new List<object> { tree } }, { "item", spent } });
		}

		#endregion

		#region gasha, currency shop, exchange, challenges, quest rankings, special present, notices

		/// <summary>
		/// Test set-up: the user has reached an achievement (the stand-in sees no play, so nothing
		/// else reaches one).
		/// </summary>
		public void ClearAchievement(string userKey, long achievementId)
		{
			lock (sync)
			{
				Kept(users[userKey], "cleared_achievement").Add(new Dictionary<string, object> { { "id", achievementId } });
			}
		}

		private static bool Has(User user, string key, long id)
		{
			return Find(Kept(user, key), "id", id) != null;
		}

		private static void Mark(User user, string key, long id)
		{
			if (!Has(user, key, id))
			{
				Kept(user, key).Add(new Dictionary<string, object> { { "id", id } });
			}
		}

		private IEnumerable<Dictionary<string, object>> Master(string table)
		{
			List<Dictionary<string, object>> rows;
			return masterTables.TryGetValue(table, out rows) ? rows.Where(row => !IsDeleted(row)) : Enumerable.Empty<Dictionary<string, object>>();
		}

		private static long Value(User user, string key)
		{
			object value;
			return user.Values.TryGetValue(key, out value) ? Convert.ToInt64(value, CultureInfo.InvariantCulture) : 0L;
		}

		private static string Now()
		{
			return DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Gives the user what an object type and id stand for (an item, gold, equipment, a unit,
		/// premium currency, friend points, arena medals, soul or arm pieces); the rows made or
		/// changed go to the item, equipment, character and character form lists of the reply.
		/// </summary>
		private void Give(User user, long type, long objectId, long count, Dictionary<string, List<object>> changed)
		{
			switch (type)
			{
			case 1:
				var item = Find(Rows(user, "item"), "item_id", objectId);
				if (item == null)
				{
					item = new Dictionary<string, object> { { "id", ++lastRowId }, { "item_id", objectId }, { "count", 0L }, { "expire_date", string.Empty } };
					Rows(user, "item").Add(item);
				}
				item["count"] = Number(item, "count") + count;
				changed["item"].Add(item);
				break;
			case 2:
				user.Gold += count;
				break;
			case 3:
				var equipment = MasterRow("equipment", objectId);
				for (long i = 0; i < count; i++)
				{
					var row = new Dictionary<string, object>
					{
						{ "id", ++lastRowId }, { "equipment_id", objectId }, { "exp", 0L }, { "level", 1L },
						{ "hp", equipment == null ? 0 : Number(equipment, "hp") }, { "atk", equipment == null ? 0 : Number(equipment, "atk") },
						{ "def", equipment == null ? 0 : Number(equipment, "def") }, { "keep_flg", 0L }, { "option_level", 1L }, { "insert_date", Now() },
					};
					Rows(user, "equipment").Add(row);
					changed["equipment"].Add(row);
				}
				break;
			case 4:
				var form = MasterRow("character_form", objectId);
				for (long i = 0; i < count; i++)
				{
					long characterId = ++lastRowId;
					var formRow = new Dictionary<string, object>
					{
						{ "id", ++lastRowId }, { "user_character_id", characterId }, { "character_form_id", objectId }, { "level", 1L }, { "max_level", 1L },
						{ "hp", form == null ? 0 : Number(form, "hp") }, { "atk", form == null ? 0 : Number(form, "atk") },
						{ "def", form == null ? 0 : Number(form, "def") }, { "keep_flg", 0L }, { "insert_date", Now() },
					};
					var characterRow = new Dictionary<string, object>
					{
						{ "id", characterId }, { "character_id", form == null ? 0 : Number(form, "character_id") }, { "friendly_level", 1L }, { "friendly_exp", 0L },
					};
					Rows(user, "character_form").Add(formRow);
					Rows(user, "character").Add(characterRow);
					changed["character"].Add(new Dictionary<string, object>(characterRow) { { "form", new List<object> { formRow } } });
				}
				break;
			case 5:
				Add(user, "currency", count);
				break;
			case 8:
				Add(user, "friend_point", count);
				break;
			case 10:
				Add(user, "arena_medal", count);
				break;
			case 12:
				Add(user, "character_form_piece", count);
				break;
			case 13:
				Add(user, "equipment_piece", count);
				break;
			}
		}

		private static Dictionary<string, List<object>> Changes()
		{
			return new Dictionary<string, List<object>> { { "item", new List<object>() }, { "equipment", new List<object>() }, { "character", new List<object>() } };
		}

		/// <summary>
		/// The user's state of a gasha: the free draw (no_pay_flg 1) is there for a gasha whose
		/// master names free charge hours, until it is taken.
		/// </summary>
		private Dictionary<string, object> GashaState(User user, Dictionary<string, object> gasha)
		{
			var state = Find(Kept(user, "gasha_state"), "id", Number(gasha, "id"));
			if (state == null)
			{
				state = new Dictionary<string, object>
				{
					{ "id", Number(gasha, "id") }, { "rest_count", 0L }, { "no_pay_flg", Text(gasha, "free_charge_hour").Length > 0 ? 1L : 0L },
					{ "daily_count", 0L }, { "total_count", 0L }, { "execute_count", Number(gasha, "execute_count") },
					{ "use_point", Number(gasha, "point") }, { "gasha_sale_id", 0L }, { "end_date", Text(gasha, "display_end_date") },
				};
				Kept(user, "gasha_state").Add(state);
			}
			return state;
		}

		private Reply GashaGetList(User user, Dictionary<string, object> body)
		{
			return new Reply(Success, new Dictionary<string, object>
			{
				{ "friend_point", Value(user, "friend_point") },
				{ "user_currency", Value(user, "currency") },
				{ "url", string.Empty },
				{ "gasha_list", Master("gasha").Select(gasha => (object)GashaState(user, gasha)).ToList() },
				{ "gasha_history", Kept(user, "gasha_history").Cast<object>().ToList() },
			});
		}

		/// <summary>
		/// A paid draw: the gasha's point in premium currency, or in its item (tickets) with
		/// ticket_flg 1 (E1801 when the user has too little); unknown gasha E1800.
		/// </summary>
		private Reply GashaPlay(User user, Dictionary<string, object> body)
		{
			var gasha = MasterRow("gasha", Number(body, "gasha_id"));
			if (gasha == null)
			{
				return new Reply("E1800");
			}
			long price = Number(gasha, "point");
			var changes = Changes();
			if (Text(body, "ticket_flg") == "1")
			{
				var ticket = Find(Rows(user, "item"), "item_id", Number(gasha, "item_id"));
				if (ticket == null || Number(ticket, "count") < price)
				{
					return new Reply("E1801");
				}
				ticket["count"] = Number(ticket, "count") - price;
				changes["item"].Add(ticket);
			}
			else
			{
				if (Value(user, "currency") < price)
				{
					return new Reply("E1801");
				}
				Add(user, "currency", -price);
			}
			return Draw(user, gasha, changes);
		}

		/// <summary>The free draw of a gasha, once until it charges again (E1802 when it is not there).</summary>
		private Reply GashaPlayFree(User user, Dictionary<string, object> body)
		{
			var gasha = MasterRow("gasha", Number(body, "gasha_id"));
			if (gasha == null)
			{
				return new Reply("E1800");
			}
			var state = GashaState(user, gasha);
			if (Number(state, "no_pay_flg") != 1)
			{
				return new Reply("E1802");
			}
			state["no_pay_flg"] = 0L;
			return Draw(user, gasha, Changes());
		}

		/// <summary>
		/// Draws execute_count prizes (at least one) from the gasha's discharge group, each by its
		/// weight; equipment (type 3) and units (type 4) are the user's.
		/// </summary>
		private Reply Draw(User user, Dictionary<string, object> gasha, Dictionary<string, List<object>> changes)
		{
			var prizes = Master("gasha_discharge_group").Where(row => Number(row, "group_no") == Number(gasha, "gasha_discharge_group_no")).ToList();
			long total = prizes.Sum(row => Number(row, "weight"));
			for (long i = 0; i < Math.Max(1L, Number(gasha, "execute_count")) && total > 0; i++)
			{
				long pick = (long)(random.NextDouble() * total);
				var prize = prizes.First(row => (pick -= Number(row, "weight")) < 0);
				Give(user, Number(prize, "type"), Number(prize, "object_id"), Math.Max(1L, Number(prize, "count")), changes);
			}
			var state = GashaState(user, gasha);
			state["total_count"] = Number(state, "total_count") + 1;
			Kept(user, "gasha_history").Insert(0, new Dictionary<string, object> { { "gasha_id", Number(gasha, "id") }, { "insert_date", Now() }, { "extract", new List<object>() }, { "addition", new List<object>() } });
			return new Reply(Success, new Dictionary<string, object>
			{
				{ "new_equipments", changes["equipment"] },
				{ "new_characters", changes["character"] },
				{ "new_skills", new List<object>() },
				{ "currency_count", Value(user, "currency") },
				{ "point_count", Value(user, "friend_point") },
				{ "item", changes["item"] },
				{ "gift_box_count", 0L },
				{ "gasha_history", Kept(user, "gasha_history").Cast<object>().ToList() },
				{ "open_quest_scene_list", new List<object>() },
			});
		}

		private Dictionary<string, object> ShopReply(User user)
		{
			return new Dictionary<string, object>
			{
				{ "user_currency", Value(user, "currency") },
				{ "vip", new List<object>() },
				{ "premium_member", Rows(user, "premium_member").Cast<object>().ToList() },
			};
		}

		private Reply ShopGetCurrencyList(User user, Dictionary<string, object> body)
		{
			var reply = ShopReply(user);
			reply["shop_currency"] = Master("shop_currency").Select(row => (object)new Dictionary<string, object> { { "id", Number(row, "id") } }).ToList();
			reply["agree_view_flg"] = 1L;
			return new Reply(Success, reply);
		}

		/// <summary>
		/// The age check of a purchase: status 0 for an adult (20 or older), else 1 while the
		/// month's purchases with this one stay within the minor's limit (5,000 under 16, else
		/// 10,000), 2 above it. The birthday given becomes the user's; an unreadable one E1401.
		/// </summary>
		private Reply ShopConfirmAge(User user, Dictionary<string, object> body)
		{
			DateTime birthday;
			if (!DateTime.TryParseExact(string.Format("{0:D4}-{1:D2}-{2:D2}", Number(body, "year"), Number(body, "month"), Number(body, "day")), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out birthday))
			{
				return new Reply("E1401");
			}
			user.Values["birthday"] = birthday.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			var today = DateTime.Now.Date;
			int age = today.Year - birthday.Year - (today < birthday.AddYears(today.Year - birthday.Year) ? 1 : 0);
			var product = MasterRow("shop_currency", Number(body, "shop_currency_id"));
			long spent = Value(user, "spent_" + today.ToString("yyyyMM", CultureInfo.InvariantCulture)) + (product == null ? 0 : Number(product, "price"));
			long status = age >= 20 ? 0L : spent <= (age < 16 ? 5000L : 10000L) ? 1L : 2L;
			return new Reply(Success, new Dictionary<string, object> { { "status", status } });
		}

		/// <summary>
		/// Settles a store purchase: the receipt must name the product and an order not settled
		/// before (E1402 unknown product or unreadable receipt, E1403 an order settled already).
		/// The product's quantity of premium currency is added; a monthly pass (its item names a
		/// premium member) lasts 30 days more.
		/// </summary>
		private Reply ShopBuyCurrency(User user, Dictionary<string, object> body)
		{
			var product = Master("shop_currency").FirstOrDefault(row => Text(row, "product_key") == Text(body, "product_key"));
			string orderId = null;
			try
			{
				using (var receipt = JsonDocument.Parse(Text(body, "receipt")))
				{
					if (receipt.RootElement.GetProperty("productId").GetString() == Text(body, "product_key"))
					{
						orderId = receipt.RootElement.GetProperty("orderId").GetString();
					}
				}
			}
			catch (Exception e) when (e is JsonException || e is KeyNotFoundException || e is InvalidOperationException)
			{
			}
			if (product == null || orderId == null)
			{
				return new Reply("E1402");
			}
			if (Kept(user, "settled_order").Any(row => Text(row, "id") == orderId))
			{
				return new Reply("E1403");
			}
			Kept(user, "settled_order").Add(new Dictionary<string, object> { { "id", orderId } });
			Add(user, "currency", Number(product, "quantity"));
			Add(user, "spent_" + DateTime.Now.ToString("yyyyMM", CultureInfo.InvariantCulture), Number(product, "price"));
			var item = MasterRow("item", Number(product, "item_id"));
			if (item != null && Number(item, "premium_member_id") > 0)
			{
				var member = Find(Rows(user, "premium_member"), "premium_member_id", Number(item, "premium_member_id"));
				if (member == null)
				{
					member = new Dictionary<string, object> { { "premium_member_id", Number(item, "premium_member_id") }, { "expire_date", Now() } };
					Rows(user, "premium_member").Add(member);
				}
				var expire = DateTime.ParseExact(Text(member, "expire_date"), DateFormat, CultureInfo.InvariantCulture);
				member["expire_date"] = (expire > DateTime.Now ? expire : DateTime.Now).AddDays(30).ToString(DateFormat, CultureInfo.InvariantCulture);
			}
			return new Reply(Success, ShopReply(user));
		}

		private Dictionary<string, object> BarterReply(User user, Dictionary<string, List<object>> changes)
		{
			return new Dictionary<string, object>
			{
				{ "gold", user.Gold },
				{ "item", changes["item"] },
				{ "gift", new List<object>() },
				{ "friend_point", Value(user, "friend_point") },
				{ "arena_medal", Value(user, "arena_medal") },
				{ "lost_piece", 0L },
				{ "character_form_piece", Value(user, "character_form_piece") },
				{ "equipment_piece", Value(user, "equipment_piece") },
				{ "event_point", new List<object>() },
			};
		}

		/// <summary>What is left of a good: limit_count less the trades made (0 for an unlimited good).</summary>
		private Dictionary<string, object> BarterMaterial(User user, Dictionary<string, object> material)
		{
			var traded = Find(Kept(user, "barter_traded"), "id", Number(material, "id"));
			long limit = Number(material, "limit_count");
			long rest = limit == 0 ? 0 : limit - (traded == null ? 0 : Number(traded, "count"));
			return new Dictionary<string, object> { { "id", Number(material, "id") }, { "is_new", traded == null ? 1L : 0L }, { "rest", rest } };
		}

		private Reply BarterEnter(User user, Dictionary<string, object> body)
		{
			var reply = BarterReply(user, Changes());
			reply["barter"] = Master("barter").Select(barter => (object)new Dictionary<string, object>
			{
				{ "id", Number(barter, "id") },
				{ "material", Master("barter_material").Where(material => Number(material, "barter_id") == Number(barter, "id")).Select(material => (object)BarterMaterial(user, material)).ToList() },
			}).ToList();
			return new Reply(Success, reply);
		}

		/// <summary>
		/// Trades a good: its demands are paid (items, gold, premium currency, friend points, arena
		/// medals, soul or arm pieces) and it is given. E1501 unknown good, E1502 its limit reached,
		/// E1503 a demand the user cannot pay; a refusal still answers the balances.
		/// </summary>
		private Reply BarterBarter(User user, Dictionary<string, object> body)
		{
			var material = MasterRow("barter_material", Number(body, "barter_material_id"));
			if (material == null || Number(material, "barter_id") != Number(body, "barter_id"))
			{
				return new Reply("E1501", BarterReply(user, Changes()));
			}
			var reply = new Func<string, Dictionary<string, List<object>>, Reply>((code, changes) =>
			{
				var result = BarterReply(user, changes);
				result["barter_material"] = new List<object> { BarterMaterial(user, material) };
				return new Reply(code, result);
			});
			if (Number(material, "limit_count") > 0 && Number(BarterMaterial(user, material), "rest") <= 0)
			{
				return reply("E1502", Changes());
			}
			var demands = Master("barter_demand").Where(demand => Number(demand, "barter_material_id") == Number(material, "id")).ToList();
			var held = new Func<Dictionary<string, object>, long>(demand =>
			{
				switch (Number(demand, "type"))
				{
				case 1: var item = Find(Rows(user, "item"), "item_id", Number(demand, "object_id")); return item == null ? 0 : Number(item, "count");
				case 2: return user.Gold;
				case 5: return Value(user, "currency");
				case 8: return Value(user, "friend_point");
				case 10: return Value(user, "arena_medal");
				case 12: return Value(user, "character_form_piece");
				case 13: return Value(user, "equipment_piece");
				default: return 0;
				}
			});
			if (demands.Any(demand => held(demand) < Number(demand, "count")))
			{
				return reply("E1503", Changes());
			}
			var paid = Changes();
			foreach (var demand in demands)
			{
				Give(user, Number(demand, "type"), Number(demand, "object_id"), -Number(demand, "count"), paid);
			}
			Give(user, Number(material, "type"), Number(material, "object_id"), Number(material, "count"), paid);
			var traded = Find(Kept(user, "barter_traded"), "id", Number(material, "id"));
			if (traded == null)
			{
				Kept(user, "barter_traded").Add(traded = new Dictionary<string, object> { { "id", Number(material, "id") }, { "count", 0L } });
			}
			traded["count"] = Number(traded, "count") + 1;
			return reply(Success, paid);
		}

		private Dictionary<string, object> Achievement(User user, Dictionary<string, object> achievement)
		{
			long id = Number(achievement, "id");
			return new Dictionary<string, object>
			{
				{ "id", id }, { "point", Has(user, "cleared_achievement", id) ? 1L : 0L }, { "master_point", 1L },
				{ "clear_flg", Has(user, "cleared_achievement", id) ? 1L : 0L }, { "reward_flg", Has(user, "rewarded_achievement", id) ? 1L : 0L },
				{ "gift_flg", 0L }, { "update_date", Now() },
			};
		}

		/// <summary>
		/// The challenge tiers: the achievement groups in level order, each with its achievements
		/// (group_no), cleared when all of them are.
		/// </summary>
		private List<object> AchievementGroups(User user)
		{
			return Master("achievement_group").OrderBy(group => Number(group, "level")).Select(group =>
			{
				long id = Number(group, "id");
				var achievements = Master("achievement").Where(row => Number(row, "group_no") == id).Select(row => Achievement(user, row)).ToList();
				bool cleared = achievements.Count > 0 && achievements.All(row => Number(row, "clear_flg") == 1);
				return (object)new Dictionary<string, object>
				{
					{ "id", id }, { "clear_flg", cleared ? 1L : 0L }, { "show_flg", Has(user, "shown_group", id) ? 1L : 0L },
					{ "reward_flg", Has(user, "rewarded_group", id) ? 1L : 0L }, { "achievement", achievements.Cast<object>().ToList() },
				};
			}).ToList();
		}

		private Reply ChallengeGetList(User user, Dictionary<string, object> body)
		{
			return new Reply(Success, new Dictionary<string, object> { { "achievement_group", AchievementGroups(user) } });
		}

		private Reply ChallengePutShowFlg(User user, Dictionary<string, object> body)
		{
			foreach (long id in IdList(body, "achievement_group_id_list"))
			{
				Mark(user, "shown_group", id);
			}
			return new Reply(Success);
		}

		/// <summary>Gives a cleared tier's rewards once (E1601 not cleared, E1602 taken before).</summary>
		private Reply ChallengeTakeReward(User user, Dictionary<string, object> body)
		{
			long id = Number(body, "achievement_group_id");
			var group = AchievementGroups(user).Cast<Dictionary<string, object>>().FirstOrDefault(row => Number(row, "id") == id);
			if (group == null || Number(group, "clear_flg") != 1)
			{
				return new Reply("E1601");
			}
			if (Has(user, "rewarded_group", id))
			{
				return new Reply("E1602");
			}
			var changes = Changes();
			foreach (var reward in Master("achievement_group_reward").Where(row => Number(row, "achievement_group_id") == id))
			{
				Give(user, Number(reward, "type"), Number(reward, "object_id"), Number(reward, "count"), changes);
			}
			Mark(user, "rewarded_group", id);
			var reply = RewardReply(user, changes);
			reply["achievement_group"] = AchievementGroups(user);
			reply["open_quest_scene_list"] = new List<object>();
			return new Reply(Success, reply);
		}

		/// <summary>The user's values as they are now, and the rows the rewards changed, as a reward reply's merge reads them.</summary>
		private static Dictionary<string, object> RewardReply(User user, Dictionary<string, List<object>> changes)
		{
			return new Dictionary<string, object>
			{
				{ "gold", user.Gold }, { "currency", Value(user, "currency") }, { "friend_point", Value(user, "friend_point") },
				{ "character_form_piece", Value(user, "character_form_piece") }, { "equipment_piece", Value(user, "equipment_piece") }, { "arena_medal", Value(user, "arena_medal") },
				{ "item", changes["item"] }, { "skill", new List<object>() }, { "equipment", changes["equipment"] }, { "character", new List<object>() },
			};
		}

		private Reply AchievementGetList(User user, Dictionary<string, object> body)
		{
			return new Reply(Success, new Dictionary<string, object> { { "achievement", Master("achievement").Select(row => (object)Achievement(user, row)).ToList() } });
		}

		/// <summary>Gives the rewards of reached achievements once each (E1603 one not reached or taken before).</summary>
		private Reply AchievementTakeReward(User user, Dictionary<string, object> body)
		{
			var ids = IdList(body, "achievement_list").ToList();
			if (ids.Count == 0 || ids.Any(id => !Has(user, "cleared_achievement", id) || Has(user, "rewarded_achievement", id)))
			{
				return new Reply("E1603");
			}
			var changes = Changes();
			foreach (long id in ids)
			{
				foreach (var reward in Master("achievement_reward").Where(row => Number(row, "achivement_id") == id))
				{
					Give(user, Number(reward, "type"), Number(reward, "object_id"), Number(reward, "count"), changes);
				}
				Mark(user, "rewarded_achievement", id);
			}
			var reply = RewardReply(user, changes);
			reply["achievement"] = ids.Select(id => (object)Achievement(user, MasterRow("achievement", id) ?? new Dictionary<string, object> { { "id", id } })).ToList();
			return new Reply(Success, reply);
		}

		/// <summary>
		/// Takes the rewards of a quest ranking once: those whose rank range holds the user's rank.
		/// The stand-in keeps no ranking points, so every player ranks first.
		/// </summary>
		private Reply TakeQuestRankingReward(User user, Dictionary<string, object> body)
		{
			long rankingId = Number(body, "quest_ranking_ids");
			const long rank = 1;
			var taken = new List<object>();
			if (!Has(user, "taken_quest_ranking", rankingId))
			{
				Mark(user, "taken_quest_ranking", rankingId);
				foreach (var reward in Master("quest_ranking_reward").Where(row => Number(row, "quest_ranking_id") == rankingId && Number(row, "top_rank_no") <= rank && rank <= Number(row, "bottom_rank_no")))
				{
					foreach (var detail in Master("quest_ranking_reward_detail").Where(row => Number(row, "quest_ranking_reward_id") == Number(reward, "id")))
					{
						Give(user, Number(detail, "type"), Number(detail, "object_id"), Number(detail, "count"), Changes());
					}
					taken.Add(new Dictionary<string, object> { { "quest_ranking_id", rankingId }, { "quest_ranking_reward_id", Number(reward, "id") } });
				}
			}
			return new Reply(Success, new Dictionary<string, object> { { "reward_list", taken } });
		}

		/// <summary>
		/// Ends a special present: the item given (item_count of item_id) is spent and the unit's
		/// affection (friendly exp) grows by the item's power, twice that for a success. E1701 an
		/// item the user lacks, E1702 an unknown unit.
		/// </summary>
		private Reply EndSpecialPresent(User user, Dictionary<string, object> body)
		{
			var character = Find(Rows(user, "character"), "id", Number(body, "user_character_id"));
			if (character == null)
			{
				return new Reply("E1702");
			}
			long power = 0;
			if (Number(body, "item_id") != 0)
			{
				var item = Find(Rows(user, "item"), "item_id", Number(body, "item_id"));
				long count = Number(body, "item_count");
				if (item == null || Number(item, "count") < count)
				{
					return new Reply("E1701");
				}
				item["count"] = Number(item, "count") - count;
				var master = MasterRow("item", Number(body, "item_id"));
				power = (master == null ? 0 : Number(master, "power")) * count;
			}
			character["friendly_exp"] = Number(character, "friendly_exp") + power * (Text(body, "success_flg") == "1" ? 2 : 1);
			return new Reply(Success, new Dictionary<string, object> { { "character", new List<object> { character } }, { "item", Rows(user, "item").Cast<object>().ToList() } });
		}

		/// <summary>The URL a file of the assets folder (a notice banner) is downloaded from.</summary>
		private Reply GetAssetSignedUrl(User user, Dictionary<string, object> body)
		{
			return new Reply(Success, new Dictionary<string, object> { { "url", baseUrl + "assets/" + Text(body, "file_name") } });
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
			public string Password;
			public DateTime ExpireDate;
			public readonly HashSet<User> Members = new HashSet<User>();
		}

		/// <summary>What UsersFile keeps: the users, with their rows' values read back as ToObject gives them.</summary>
		private class SavedUsers
		{
			public static readonly JsonSerializerOptions Options = new JsonSerializerOptions
			{
				IncludeFields = true,
				Converters = { new PlainValues() },
			};

			public List<User> Users;
			public long LastRowId;
			public long LastTownFindId;
			public long LastArenaHistoryId;

			private class PlainValues : JsonConverter<object>
			{
				public override object Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
				{
					using (var document = JsonDocument.ParseValue(ref reader))
					{
						return ToObject(document.RootElement);
					}
				}

				public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
				{
					JsonSerializer.Serialize(writer, value, value.GetType(), options);
				}
			}
		}

		private class User
		{
			public User(long userId)
				: this(userId, Guid.NewGuid().ToString("N"), (100000000 + userId).ToString(CultureInfo.InvariantCulture), DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture))
			{
			}

			[JsonConstructor]
			public User(long userId, string userKey, string friendId, string entryDate)
			{
				UserId = userId;
				UserKey = userKey;
				FriendId = friendId;
				EntryDate = entryDate;
			}

			public readonly long UserId;
			public readonly string UserKey;
			public readonly string FriendId;
			public readonly string EntryDate;
			public Dictionary<string, object> Player = new Dictionary<string, object>();
			public bool Registered;
			public string Name = string.Empty;
			public string NaviCharacterId = string.Empty;
			public string TransferPassword;
			public long Wp = 10;
			public long Gold;
			public string Introduction = string.Empty;
			/// <summary>The user's town finds: user town find id to town_find_material id.</summary>
			public Dictionary<long, long> TownFinds = new Dictionary<long, long>();
			public long Dp = 10;
			public Dictionary<string, object> Values = new Dictionary<string, object>
			{
				{ "currency", 0L }, { "friend_point", 0L }, { "character_form_piece", 0L }, { "equipment_piece", 0L },
			};
			public Dictionary<string, List<Dictionary<string, object>>> Lists = new Dictionary<string, List<Dictionary<string, object>>>();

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
					{ "gold", Gold },
					{ "friend_point", 0L },
					{ "tutorial_progress", 0L },
					{ "tutorial_status", Registered ? 1L : 0L },
					{ "server_date", DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture) },
					{ "parameter", new List<object> { new Dictionary<string, object> { { "rank", 1L }, { "exp", 0L }, { "wp", Wp }, { "wp_update_date", EntryDate }, { "dp", Dp }, { "dp_update_date", EntryDate }, { "user_party_id", 1L } } } },
					{ "max_value", new List<object> { new Dictionary<string, object> { { "max_rank", 100L }, { "max_wp", Wp }, { "max_dp", Dp }, { "max_party_count", 1L }, { "max_party_member_count", 3L }, { "max_character_count", 100L }, { "max_equipment_count", 100L } } } },
					{ "party", new List<object> { new Dictionary<string, object> { { "id", 1L }, { "leader", 0L }, { "character", new List<object>() } } } },
					{ "player", Registered ? new List<object> { new Dictionary<string, object>(Player) } : new List<object>() },
				};
				foreach (string key in new[] { "player_model", "score", "gift", "item", "equipment", "drain_tree", "character", "character_form", "skill", "chat_message", "chat_stamp", "login_bonus", "arena_score", "premium_member", "assistant_user_list", "vip" })
				{
					json[key] = new List<object>();
				}
				// What the user has gained or changed since it was made.
				foreach (var value in Values)
				{
					json[value.Key] = value.Value;
				}
				foreach (var list in Lists)
				{
					json[list.Key] = list.Value.Cast<object>().ToList();
				}
				return json;
			}
		}
	}
}
