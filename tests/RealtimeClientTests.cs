using System;
using System.Collections.Generic;
using System.Linq;
using Network;
using RealtimeCommunication.Battle;
using RealtimeCommunication.Chat;
using RealtimeCommunication.MessageModels;
using RealtimeCommunication.Town;
using UnityEngine;
using Xunit;

/// <summary>
/// The realtime town, chat and battle clients against the realtime server stand-in, two clients a
/// test. Each client's static Methods drive the client whose components woke last.
/// </summary>
public sealed class RealtimeClientTests : IDisposable
{
    /// <summary>
    /// Version is sent on every connect. TownId comes back as "Connected 7", and RoomId is used for
    /// every battle connect.
    /// </summary>
    const string Version = "1.0.0";
    const long TownId = 7;
    const long RoomId = 9;

    readonly gv global;
    readonly RealtimeServer.Server realtime = new RealtimeServer.Server();
    readonly string url;
    /// <summary>
    /// Only the connector test starts a game server, so Dispose stops it through a null check.
    /// </summary>
    GameServer.Server game;

    public RealtimeClientTests()
    {
        // The returned global state is what the tests later set the clock and user key on and read
        // the logged-in user id from.
        global = Host.Start();
        int port = Host.FreePort();
        realtime.Start(port);
        // Base address; each connect appends "/town" or "/battle".
        url = "ws://127.0.0.1:" + port;
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
        realtime.Stop();
        game?.Stop();
    }

    [Fact]
    public void TownMembersSeeJoinMoveChangeAndLeave()
    {
        var a = new TownLog();
        var b = new TownLog();
        Host.Add("A", typeof(TownClient));
        TownClient.Methods.AddCallbackTarget(a);
        TownClient.Methods.Connect(url + "/town", 1, Version, "session-a", TownId, Member("Ann"));
        // The line is "InitialSync " with a trailing space: Ann is the first user in the town, so
        // the joined user list is empty.
        Assert.True(Host.RunUntil(() => a.Has("InitialSync ")));
        Assert.True(a.Has("Connected 7"));

        Host.Add("B", typeof(TownClient));
        TownClient.Methods.AddCallbackTarget(b);
        TownClient.Methods.Connect(url + "/town", 2, Version, "session-b", TownId, Member("Bob"));
        // B's initial sync lists Ann as "1:Ann", while A is told that user 2, Bob, has joined.
        Assert.True(Host.RunUntil(() => b.Has("InitialSync 1:Ann") && a.Has("HadJoined 2:Bob")));

        // These calls reach B's client, the one added last, so A records them under user id 2. The
        // line holds position, speed 2 and action 5.
        TownClient.Methods.UpdateUserMove(new TownUserMoveData { TargetPosition = new Vector3(3, 0, 4), MoveSpeed = 2, ActionNumber = 5 });
        TownClient.Methods.UpdateUserData(new TownUserData { Name = "Bob", Rank = 12 });
        // An exact match on "Rank=12" shows that only the changed field is in the update data,
        // although Name was also set.
        Assert.True(Host.RunUntil(() => a.Has("SyncUserMove 2 (3,0,4) 2 5") && a.Has("SyncUserData 2 Rank=12")));

        // Disconnect also goes to B. A hears the leave, and only B's listener gets Disconnected.
        TownClient.Methods.Disconnect();
        Assert.True(Host.RunUntil(() => a.Has("HasLeft 2") && b.Has("Disconnected")));
        Assert.False(a.Has("Disconnected"));
    }

    [Fact]
    public void RefusedLoginDisconnectsAndTellsTheListener()
    {
        var a = new TownLog();
        Host.Add("A", typeof(TownClient));
        TownClient.Methods.AddCallbackTarget(a);
        // An empty session key makes the server refuse the login.
        TownClient.Methods.Connect(url + "/town", 1, Version, "", TownId, Member("Ann"));

        Assert.True(Host.RunUntil(() => a.Has("Disconnected")));
        Assert.False(a.Has("Connected 7"));
        // After the refusal the client is no longer even trying to connect.
        Assert.False(TownClient.Methods.IsConnecting());
    }

    [Fact]
    public void AnOlderTownClientGoingAwayLeavesTheNewerOneInCharge()
    {
        var older = Host.Add("A", typeof(TownClient));
        Host.Add("B", typeof(TownClient));
        // The connect goes to B, the newer client, while A sits unconnected.
        EnterTown(2, "Bob");
        UnityEngine.Object.Destroy(older);
        // One frame lets the Destroy take effect before B's state is checked.
        PlayerLoop.Frame();
        Assert.True(TownClient.Methods.IsConnected());
    }

    [Fact]
    public void ChatReachesTownAndRoomMembersAndPrivateChatComesWithThePoll()
    {
        // Each chat client GameObject carries all four components.
        var scripts = new[] { typeof(TownClient), typeof(BattleClient), typeof(BattleWorks), typeof(ChatClient) };
        var a = new ChatLog();
        var b = new ChatLog();
        Host.Add("A", scripts);
        ChatClient.Methods.AddCallbackTarget(a);
        EnterTown(1, "Ann");
        EnterRoom(1, true);
        // Sent to user 2 before user 2 is connected at all. The sender gets the success response
        // and also records the message itself.
        ChatClient.Methods.SendPrivateChat(2, "Ann", "F1", 1, 3, "psst", null);
        Assert.True(Host.RunUntil(() => a.Has("PrivateChatResponse SvResultCodeSuccess") && a.Has("PrivateChat 1>2 psst")));

        Host.Add("B", scripts);
        ChatClient.Methods.AddCallbackTarget(b);
        EnterTown(2, "Bob");
        // B receives the message sent before it connected once its town connection is up.
        Assert.True(Host.RunUntil(() => b.Has("PrivateChat 1>2 psst")));
        EnterRoom(2, false);

        // Every town socket hands what it receives to the chat client that woke last, B's.
        ChatClient.Methods.SendInTownChat("Bob", "F2", 1, 3, "hello", 11);
        ChatClient.Methods.SendHitokotoChat("hi", 4);
        ChatClient.Methods.SendBattleChatPlayerMessage("Bob", "go", null);
        // Each message counts 2 on B: one copy arrives through A's town socket and one through
        // B's, and both go to B's chat client.
        Assert.True(Host.RunUntil(() =>
            b.Count("InTownChat 2 Bob hello 11") == 2 && b.Has("InTownChatResponse SvResultCodeSuccess") &&
            b.Count("HitokotoChat 2 hi 4") == 2 && b.Has("HitokotoChatResponse SvResultCodeSuccess") &&
            b.Count("BattleChat 2 Bob go") == 2 && b.Has("BattleChatResponse SvResultCodeSuccess")));
    }

    [Fact]
    public void PrivateChatIsSentAndPolledOverTheBattleConnectionAlone()
    {
        // No EnterTown here: the client holds only a battle connection.
        var scripts = new[] { typeof(TownClient), typeof(BattleClient), typeof(BattleWorks), typeof(ChatClient) };
        var a = new ChatLog();
        var b = new ChatLog();
        Host.Add("A", scripts);
        ChatClient.Methods.AddCallbackTarget(a);
        EnterRoom(1, true);
        // Private chat is already allowed with the battle connection alone.
        Assert.True(ChatClient.Methods.CanSendPrivateChat());
        ChatClient.Methods.SendPrivateChat(2, "Ann", "F1", 1, 3, "psst", null);
        Assert.True(Host.RunUntil(() => a.Has("PrivateChatResponse SvResultCodeSuccess") && a.Has("PrivateChat 1>2 psst")));

        Host.Add("B", scripts);
        ChatClient.Methods.AddCallbackTarget(b);
        EnterRoom(2, false);
        Assert.True(Host.RunUntil(() => b.Has("PrivateChat 1>2 psst")));
    }

    [Fact]
    public void RoomIsCreatedJoinedAndHandedOverWhenTheHostLeaves()
    {
        var a = new RoomLog();
        var b = new RoomLog();
        var clientA = EnterRoomPair(a, b, null);
        // Take(2) because A's log goes on with "AddUser 2" once B joins.
        Assert.Equal(new[] { "Connected", "AddUser 1" }, a.Lines.Take(2));
        // B sees itself added first, then A, who was already in the room.
        Assert.Equal(new[] { "Connected", "AddUser 2", "AddUser 1" }, b.Lines);
        // Methods now reach B, the member who joined, which is not the host.
        Assert.False(BattleWorks.Methods.IsInternalHost());

        // Goes through A's own component, since Methods would reach B.
        clientA.GetComponent<BattleClient>().Disconnect();
        Assert.True(Host.RunUntil(() => b.Has("RemoveUser 1") && b.Has("YourHost")));
        Assert.True(BattleWorks.Methods.IsInternalHost());
        // Only user 2 remains in B's member list after the handover.
        Assert.Equal(new long[] { 2 }, BattleWorks.Methods.GetUserData().Select(user => user.UserId));
    }

    [Fact]
    public void BattleEventsAndTheDataDrainReachTheOtherMember()
    {
        // The client clock is fixed before the room is made and the data drain runs.
        global.Now = new gv.TimeNow("2000-01-01 00:00:00");
        var a = new RoomLog();
        var b = new RoomLog();
        // asHost runs while A is still the latest client, so the damage builder is set on the
        // host. It returns 100 per charged user id.
        EnterRoomPair(a, b, () => BattleWorks.Methods.SetCreateBattleDataDrainDamage(userIds =>
        {
            var damage = new BattleDataDrainDamage();
            damage.Damage.Add(new BattleDamage { TargetIdentifier = 40, Damage = 100 * userIds.Length });
            return damage;
        }));

        // These four events are sent from B, the latest client, and checked on A.
        BattleWorks.Methods.Damage(new BattleDamage { TargetIdentifier = 30, Damage = 55 });
        BattleWorks.Methods.UpdateEnchant(new BattleUpdateEnchant { TargetIdentifier = 31 });
        BattleWorks.Methods.AddDataDrainGauge(new BattleAddDataDrainGauge { UserId = 2, DataDrainGauge = 8 });
        BattleWorks.Methods.AddContributedPoint(new BattleAddContributedPoint { UserId = 2, ContributedPoint = 6 });
        Assert.True(Host.RunUntil(() => a.Has("Damage 30 55") && a.Has("UpdateEnchant 31") && a.Has("AddDataDrainGauge 2 8") && a.Has("AddContributedPoint 2 6")));

        BattleWorks.Methods.DoDataDrain(0.5f);
        // Damage 100 means the builder got one user id, user 2, the only one that charged (100 ×
        // 1).
        Assert.True(Host.RunUntil(() => a.Has("DataDrainDamage 40 100") && b.Has("DataDrainDamage 40 100")));
        // The host sees the sequence in order; the other member gets the invoke through one more
        // Update queue than the damage, so only the set is fixed there.
        var expected = new[] { "ChargedDataDrain 2 first", "InvokeDataDrain 2", "DataDrainDamage 40 100" };
        // AddDataDrainGauge lines also contain "DataDrain", so they are filtered out of the drain
        // sequence.
        Func<RoomLog, string[]> drain = member => member.Lines.Where(line => line.Contains("DataDrain") && !line.StartsWith("AddDataDrainGauge")).ToArray();
        Assert.Equal(expected, drain(a));
        Assert.Equal(expected.OrderBy(x => x), drain(b).OrderBy(x => x));
    }

    [Fact]
    public void ConnectorMakesAndEntersARoomOverHttpThenTheSocket()
    {
        // The game server is given the realtime server's address to hand out in its room replies.
        game = new GameServer.Server { RealtimeServerUrl = url };
        int port = Host.FreePort();
        game.Start(port);
        GameConfig.Game_Server_Url = "http://127.0.0.1:" + port + "/api.php";
        // BattleConnector is looked up by its full name in BattleWorks' assembly and added with
        // Cipher on one GameObject.
        Host.Add("Connector", typeof(Cipher), typeof(BattleWorks).Assembly.GetType("RealtimeCommunication.Battle.BattleConnector"));

        LogIn();
        // Read right after LogIn, because each LogIn replaces the user id in the global state.
        long hostId = global.UserData.UserId;
        Host.Add("A", typeof(BattleClient), typeof(BattleWorks));
        var make = new RoomListener(hostId);
        RealtimeCommunication.Battle.Methods.MakeRoom(make, 1, 0, false, "", 1, 100, 10, 10, "");
        // Waiting on IsConnected, then a few more frames, shows the socket is up while the
        // listener still holds back its data.
        Assert.True(Host.RunUntil(BattleClient.Methods.IsConnected));
        PlayerLoop.RunFrames(3);
        // Only GotUrl so far: with Ready false, CanGetData answers false and the connector goes no
        // further.
        Assert.Equal(new[] { "GotUrl" }, make.Lines);
        // Once Ready is true, the connector goes on to Connected and EndProcess.
        make.Ready = true;
        Assert.True(Host.RunUntil(() => make.Has("EndProcess")));
        Assert.Equal(new[] { "GotUrl", "Connected", "EndProcess" }, make.Lines);
        // The maker of the room becomes its host.
        Assert.True(BattleWorks.Methods.IsInternalHost());

        LogIn();
        long guestId = global.UserData.UserId;
        Host.Add("B", typeof(BattleClient), typeof(BattleWorks));
        var enter = new RoomListener(guestId) { Ready = true };
        // Enters the room whose id the make reply carried.
        RealtimeCommunication.Battle.Methods.EnterRoom(enter, make.RoomId, "", "1");
        Assert.True(Host.RunUntil(() => enter.Has("EndProcess")));
        Assert.Equal(new[] { "GotUrl", "Connected", "EndProcess" }, enter.Lines);
        // Sorted so the check does not depend on the order of the member list.
        Assert.Equal(new[] { hostId, guestId }, BattleWorks.Methods.GetUserData().Select(user => user.UserId).OrderBy(id => id));
    }

    static TownUserAllData Member(string name)
    {
        // MoveData is given as an empty object rather than left null.
        return new TownUserAllData { UserData = new TownUserData { Name = name }, MoveData = new TownUserMoveData() };
    }

    void EnterTown(long userId, string name)
    {
        TownClient.Methods.Connect(url + "/town", userId, Version, "session", TownId, Member(name));
        // Waits until the town client can take updates, not only until it has connected.
        Assert.True(Host.RunUntil(TownClient.Methods.IsUpdatable));
    }

    /// <summary>Connects the client that woke last and creates or joins the room.</summary>
    void EnterRoom(long userId, bool create)
    {
        // The flag is set by the connect callback and polled by RunUntil.
        var connected = new BattleConnected();
        BattleClient.Methods.AddCallbackTarget(connected);
        BattleClient.Methods.Connect(url + "/battle", userId, Version, "session", RoomId);
        Assert.True(Host.RunUntil(() => connected.Done));
        var userData = new BattleLobbyUserData { UserId = userId, Name = "user" + userId };
        if (create)
        {
            BattleClient.Methods.CreateRoom(userData, new BattleEnemyData[0]);
        }
        else
        {
            BattleClient.Methods.JoinRoom(userData);
        }
        // Returns only when BattleWorks reports the room connection after the create or join.
        Assert.True(Host.RunUntil(BattleWorks.Methods.IsConnected));
    }

    /// <summary>A creates the room (then runs asHost), B joins; answers A's GameObject.</summary>
    GameObject EnterRoomPair(RoomLog a, RoomLog b, Action asHost)
    {
        var clientA = Host.Add("A", typeof(BattleClient), typeof(BattleWorks));
        BattleWorks.Methods.AddCallbackTarget(a);
        EnterRoom(1, true);
        // Runs before B is added, so any Methods call inside it still reaches A.
        asHost?.Invoke();
        Host.Add("B", typeof(BattleClient), typeof(BattleWorks));
        BattleWorks.Methods.AddCallbackTarget(b);
        EnterRoom(2, false);
        // Both members must have seen each other before the pair is handed back.
        Assert.True(Host.RunUntil(() => a.Has("AddUser 2") && b.Has("AddUser 1")));
        return clientA;
    }

    /// <summary>Logs a new user in to the game server through the client's own request.</summary>
    void LogIn()
    {
        var login = new LoginLog();
        // With UserKey empty, this call does not carry the previous user's key, and the connector
        // test reads each user's id after it.
        global.UserKey = "";
        // Error handling is suppressed, and LoginLog sets Done on failure too, so the wait ends
        // either way.
        RequestHelper.Login(login, false, new RequestOption.SuppressErrorHandling());
        Assert.True(Host.RunUntil(() => login.Done));
    }

    /// <summary>
    /// All access to the lines goes through a lock on the list, so a callback adding a line and a
    /// test reading the log never overlap.
    /// </summary>
    class Log
    {
        readonly List<string> lines = new List<string>();

        protected void Add(string line)
        {
            lock (lines) lines.Add(line);
        }

        public bool Has(string line) { return Count(line) > 0; }

        public int Count(string line)
        {
            // Counts exact matches only; a line that merely contains the text does not count.
            lock (lines) return lines.Count(each => each == line);
        }

        public string[] Lines
        {
            // Hands out a copy taken under the lock, safe to enumerate while callbacks keep adding
            // lines.
            get { lock (lines) return lines.ToArray(); }
        }
    }

    class TownLog : Log, TownClient.IConnectedListener, TownClient.IInitialSyncListener, TownClient.IHadJoinedListener,
        TownClient.IHasLeftListener, TownClient.ISyncUserMoveListener, TownClient.ISyncUserDataListener, TownClient.IDisconnectedListener
    {
        public void OnConnected(long TownNumber) { Add("Connected " + TownNumber); }
        /// <summary>
        /// Users are joined as "id:name" with commas, and an empty town gives an empty list.
        /// </summary>
        public void OnInitialSync(InitialSyncArgument Argument) { Add("InitialSync " + string.Join(",", Argument.Data.Select(user => user.Key + ":" + user.Value.UserData.Name))); }
        public void OnHadJoined(long UserId, TownUserAllData Data) { Add("HadJoined " + UserId + ":" + Data.UserData.Name); }
        public void OnHasLeft(long UserId) { Add("HasLeft " + UserId); }
        public void OnSyncUserMove(long UserId, TownUserMoveData MoveData) { Add($"SyncUserMove {UserId} ({MoveData.TargetPosition.x},{MoveData.TargetPosition.y},{MoveData.TargetPosition.z}) {MoveData.MoveSpeed} {MoveData.ActionNumber}"); }
        /// <summary>
        /// Only the update data's fields are written, not the full user data.
        /// </summary>
        public void OnSyncUserData(long UserId, TownUserData UserData, Dictionary<string, object> UpdateData) { Add("SyncUserData " + UserId + " " + string.Join(",", UpdateData.Select(field => field.Key + "=" + field.Value))); }
        public void OnDisconnected() { Add("Disconnected"); }
    }

    class ChatLog : Log, ChatClient.IInTownChatListener, ChatClient.IInTownChatResponseListener, ChatClient.IHitokotoChatListener,
        ChatClient.IHitokotoChatResponseListener, ChatClient.IPrivateChatListener, ChatClient.IPrivateChatResponseListener,
        ChatClient.IBattleChatPlayerMessageListener, ChatClient.IBattleChatPlayerMessageResponseListener
    {
        public void OnReceivedInTownChat(ReceivedInTownChatArgument Argument) { Add($"InTownChat {Argument.UserId} {Argument.Name} {Argument.Message} {Argument.StampId}"); }
        public void OnReceivedInTownChatResponse(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage) { Add("InTownChatResponse " + Result); }
        public void OnReceivedHitokotoChat(ReceivedHitokotoChatArgument Argument) { Add($"HitokotoChat {Argument.UserId} {Argument.Message} {Argument.SymbolId}"); }
        public void OnReceivedHitokotoChatResponse(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage) { Add("HitokotoChatResponse " + Result); }
        public void OnReceivedPrivateChat(ReceivedPrivateChatArgument Argument) { Add($"PrivateChat {Argument.UserId}>{Argument.TargetUserId} {Argument.Message}"); }
        public void OnReceivedPrivateChatResponse(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage) { Add("PrivateChatResponse " + Result); }
        public void OnReceivedBattleChatPlayerMessage(ReceivedBattleChatPlayerMessageArgument Argument) { Add($"BattleChat {Argument.UserId} {Argument.Name} {Argument.Message}"); }
        public void OnReceivedBattleChatPlayerMessageResponse(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage) { Add("BattleChatResponse " + Result); }
    }

    class RoomLog : Log, BattleWorks.IConnectedListener, BattleWorks.IAddUserListener, BattleWorks.IRemoveUserListener,
        BattleWorks.IYourHostListener, BattleWorks.IDamageListener, BattleWorks.IUpdateEnchantListener,
        BattleWorks.IAddDataDrainGaugeListener, BattleWorks.IAddContributedPointListener, BattleWorks.IChargedDataDrainListener,
        BattleWorks.IInvokeDataDrainListener, BattleWorks.IDataDrainDamageListener
    {
        public void OnConnected() { Add("Connected"); }
        public void OnAddUser(AddUserArgument Argument) { Add("AddUser " + Argument.UserData.UserId); }
        public void OnRemoveUser(RemoveUserArgument Argument) { Add("RemoveUser " + Argument.UserId); }
        public void OnYourHost(YourHostArgument Argument) { Add("YourHost"); }
        public void OnDamage(DamageArgument Argument) { Add($"Damage {Argument.Damege.TargetIdentifier} {Argument.Damege.Damage}"); }
        public void OnUpdateEnchant(UpdateEnchantArgument Argument) { Add("UpdateEnchant " + Argument.UpdateEnchant.TargetIdentifier); }
        public void OnAddDataDrainGauge(AddDataDrainGaugeArgument Argument) { Add($"AddDataDrainGauge {Argument.AddDataDrainGauge.UserId} {Argument.AddDataDrainGauge.DataDrainGauge}"); }
        public void OnAddContributedPoint(AddContributedPointArgument Argument) { Add($"AddContributedPoint {Argument.AddContributedPoint.UserId} {Argument.AddContributedPoint.ContributedPoint}"); }
        /// <summary>
        /// Charged user ids joined by commas, with " first" added when the event is marked as the
        /// first.
        /// </summary>
        public void OnChargedDataDrain(ChargedDataDrainArgument Argument) { Add($"ChargedDataDrain {string.Join(",", Argument.ChargedDataDrain.UserIds)}{(Argument.IsFirst ? " first" : "")}"); }
        public void OnInvokeDataDrain(InvokeDataDrainArgument Argument) { Add("InvokeDataDrain " + string.Join(",", Argument.InvokeDataDrain.UserIds)); }
        /// <summary>
        /// Only the first damage entry of the drain is recorded.
        /// </summary>
        public void OnDataDrainDamage(DataDrainDamageArgument Argument) { Add($"DataDrainDamage {Argument.DataDrainDamage.Damage[0].TargetIdentifier} {Argument.DataDrainDamage.Damage[0].Damage}"); }
    }

    class BattleConnected : BattleClient.IConnectedListener
    {
        /// <summary>
        /// volatile so each poll by RunUntil reads the value the callback last wrote.
        /// </summary>
        public volatile bool Done;
        public void OnConnected() { Done = true; }
    }

    class LoginLog : LoginListener.IEventListener
    {
        public bool Done;
        public void OnLogin(LoginResponse response) { Done = true; }
        /// <summary>
        /// A failed login also ends the wait; the caller does not tell the two apart.
        /// </summary>
        public void OnLoginFailed(string errorCode, LoginResponse response) { Done = true; }
    }

    /// <summary>Records the connector's calls; hands over the user data once Ready.</summary>
    class RoomListener : Log, IMakeRoomListener, IEnterRoomListener
    {
        readonly long userId;
        /// <summary>
        /// Written by the test to release the connector, which reads it through CanGetData.
        /// </summary>
        public bool Ready;
        public long RoomId;

        public RoomListener(long userId) { this.userId = userId; }

        /// <summary>
        /// Keeps the made room's id so the enter call can use it.
        /// </summary>
        public void OnSucceededToGetUrl(RoomMakeResponse Response) { RoomId = Response.RoomId; Add("GotUrl"); }
        public void OnSucceededToGetUrl(RoomEnterResponse Response) { Add("GotUrl"); }
        public void OnFailedToGetUrl(string ResultCode) { Add("FailedToGetUrl " + ResultCode); }
        public void OnSucceededToConnect() { Add("Connected"); }
        public void OnFailedToConnect() { Add("FailedToConnect"); }
        public void OnEndProcess() { Add("EndProcess"); }
        public bool CanGetData() { return Ready; }
        /// <summary>
        /// Only the user id is filled in the data handed to the connector.
        /// </summary>
        public BattleLobbyUserData GetBattleUserData() { return new BattleLobbyUserData { UserId = userId }; }
        public IEnumerable<BattleEnemyData> GetBattleEnemyData() { return new BattleEnemyData[0]; }
    }
}
