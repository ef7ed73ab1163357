using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Bellero.Yatagarasu;
using Model;
using Network;
using Next;
using RealtimeCommunication.Battle;
using UnityEngine;
using Xunit;

/// <summary>
/// The co-op battle: the lobby's roster and view, the multi battle started from it (BattleStartup
/// in Multi), what the room's members share in it and its end, against the game server and the
/// realtime server stand-ins. The local game logs in and makes the room through the connector; the
/// other member is a second realtime client in the same room. The realtime clients' static
/// facades speak for one client at a time: the local one, but while the test speaks as the other.
/// </summary>
public sealed class CoopBattleTests : IDisposable
{
    const long OtherId = 999;
    const long QuestSceneId = 1;

    readonly gv global;
    readonly RealtimeServer.Server realtime = new RealtimeServer.Server();
    readonly GameServer.Server game;
    readonly string url;
    GameObject local;
    GameObject other;
    long localId;
    long roomId;

    public CoopBattleTests()
    {
        global = Host.StartWithDatabase();
        ModelTables.CreateTables(true);
        int port = Host.FreePort();
        realtime.Start(port);
        url = "ws://127.0.0.1:" + port;
        game = new GameServer.Server { RealtimeServerUrl = url };
        port = Host.FreePort();
        game.Start(port);
        GameConfig.Game_Server_Url = "http://127.0.0.1:" + port + "/api.php";
        Host.AddResources();
    }

    public void Dispose()
    {
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        realtime.Stop();
        game.Stop();
        BattleStartup.BattleType = Constant.BattleType.Single;
    }

    [Fact]
    public void MembersShareTheirHitsEnchantsDrainGaugeAndContribution()
    {
        var heard = EnterLobby(null);
        BattleStartup.StartMultiBattle();
        StartBattle();
        var party = MultiBattleParty.Instance;
        var enemy = party.EnemyUnits.Single();
        long waveEnemyId = enemy.EnemyProperty.WaveEnemyId;
        Assert.Equal(new[] { localId, OtherId }, party.PartyStatusList.Select(user => user.UserId));

        // The other member's hit comes through the room and is taken off the enemy in Update.
        SpeakAsOther(() => BattleWorks.Methods.Damage(new BattleDamage { TargetType = BattleIdentifierType.Enemy, TargetIdentifier = waveEnemyId, Damage = 120, WorkerType = { BattleIdentifierType.Player }, WorkerIdentifier = { OtherId } }));
        Assert.True(Host.RunUntil(() => enemy.Status.HP.Value == 880));

        // Its enchant on the enemy: the live enemy takes it, and so does its record of that enemy.
        SpeakAsOther(() => MultiBattleEnchantDetector.InfluenceEnemy(enemy, OtherId, Constant.EnchantType.Speed, Constant.ValueType.Ratio, 0.5f, 10f, false));
        var othersEnemy = party.PartyStatusList[1].Enemies.Single(x => x.WaveEnemyId == waveEnemyId);
        Assert.True(Host.RunUntil(() => enemy.Status.IsEnchant(Constant.EnchantType.Speed) && othersEnemy.Enchants.Count == 1));
        Assert.Equal(Constant.EnchantType.Speed, othersEnemy.Enchants[0].Type);

        // A buff on a local unit goes out under the unit's user form id (101); the room hands it
        // back to the record of that member.
        var player = party.Units[0];
        MultiBattleEnchantDetector.InfluenceEnemy(player, player, Constant.EnchantType.Physical, Constant.ValueType.Ratio, 1.2f, 10f, false);
        var member = party.MyPartyStatus.PartyMember.Single();
        Assert.True(Host.RunUntil(() => member.Enchants.Count == 1 && heard.Has("UpdateEnchant Player 101")));
        Assert.Equal(Constant.EnchantType.Physical, member.Enchants[0].Type);

        // Its drain gauge gain (scaled by 100000) and its contribution total.
        SpeakAsOther(() => BattleWorks.Methods.AddDataDrainGauge(new BattleAddDataDrainGauge { UserId = OtherId, DataDrainGauge = 30000 }));
        SpeakAsOther(() => BattleWorks.Methods.AddContributedPoint(new BattleAddContributedPoint { UserId = OtherId, ContributedPoint = 7 }));
        Assert.True(Host.RunUntil(() => Mathf.Abs(BattleViewData.Instance.DataDrainGauge - 0.3f) < 0.0001f && party.PartyStatusList[1].ContributedPoint == 7));

        // A local hit goes to the room and comes back off the enemy; the other member hears the
        // hit, the gauge gain and the contribution (250 of 1000 hit points at rate 5: 5 points).
        enemy.TakeDamage(250, player, Constant.AttackType.None, Constant.AttackRangeType.None, Constant.FinishType.Normal, 0, Constant.DamageMotionType.None);
        Assert.True(Host.RunUntil(() => enemy.Status.HP.Value == 630 && heard.Has($"Damage {waveEnemyId} 250") && heard.Has($"AddContributedPoint {localId} 5") && heard.Has($"AddDataDrainGauge {localId} 2000")));
    }

    [Fact]
    public void LobbyShowsTheMembersStartsTheMultiBattleAndItsEndIsReported()
    {
        MultiPlayerMatchmakingStateView view = null;
        var heard = EnterLobby((lobby, roster) => view = AddLobbyView(lobby, roster));
        // A panel, a name tag (with the title) and a model a member; the other slots stay empty.
        var panels = Host.Field<MatchmakingPlayerInfoEntry[]>(view, "refPlayerInfo");
        var tags = Host.Field<MatchmakingPlayerNameEntry[]>(view, "refPlayerName");
        var anchors = Host.Field<GameObject[]>(view, "refCharacterModelAnchor");
        Func<Component, string, string> label = (entry, name) => entry.transform.Find(name).GetComponent<UILabel>().text;
        Assert.True(Host.RunUntil(() => tags[1].transform.Find("RefName").GetComponent<UILabel>().enabled
            && anchors.Take(2).All(anchor => anchor.GetComponentInChildren<MultiBattleCharacterLoader>().CharacterModel != null)));
        Assert.Equal(new[] { "Me", "Friend" }, panels.Take(2).Select(panel => label(panel, "RefPlayerName")));
        Assert.Equal(new[] { "Friend", "Rookie" }, new[] { label(tags[1], "RefName"), label(tags[1], "RefTitle") });
        Assert.False(panels[2].gameObject.activeSelf);
        Assert.Null(anchors[2].GetComponentInChildren<MultiBattleCharacterLoader>());

        // The host starts the battle: both members go to it, this one into BattleStartup's co-op
        // battle of the lobby's members.
        view.OnBattleStart();
        Assert.True(Host.RunUntil(() => GameObject.Find("YesButton") != null));
        GameObject.Find("YesButton").SendMessage("OnClick");
        Assert.True(Host.RunUntil(() => heard.Has("ToBattle") && Navigator.CurrentScene == BattleStartup.SceneName));
        Assert.Equal(Constant.BattleType.Multi, BattleStartup.BattleType);
        StartBattle();
        Assert.Equal(new[] { localId, OtherId }, Enumerable.Range(0, 2).Select(i => MultiPlayerMatchmakeData.GetBattleUserData(i).UserId));
        Assert.NotNull(MultiBattleParty.Instance.GetUserPlayerModel(OtherId));

        // The result phase reports its end, for the room made, to the game server's multi battle
        // end, the room is left and the result screen shows.
        PhaseManager.Instance.ChangePhase(Constant.PhaseType.Result);
        var screen = UnityEngine.Object.FindObjectOfType<ResultPhaseUiContainer>();
        Assert.True(Host.RunUntil(() => screen.NowStep == ResultPhaseUiContainer.Step.Score && !BattleClient.Methods.IsConnecting()));
        Assert.Equal(roomId.ToString(), game.UserRows(global.UserKey, "multi_battle_end").Single()["room_id"].ToString());
    }

    [Fact]
    public void AllMembersHaveWonOnlyWhenEachHasReportedItsWin()
    {
        EnterLobby(null);
        var heard = new RoomLog();
        BattleWorks.Methods.AddCallbackTarget(heard);
        SpeakAsOther(() => { BattleWorks.Methods.BattleWin(60); BattleWorks.Methods.BattleWin(60); });
        Assert.True(Host.RunUntil(() => heard.Count($"BattleWin {OtherId}") == 2));
        Assert.False(MultiPlayerMatchmakeData.IsAllUserBattleWin());

        BattleWorks.Methods.BattleWin(60);
        Assert.True(Host.RunUntil(() => heard.Has($"BattleWin {localId}")));
        Assert.True(MultiPlayerMatchmakeData.IsAllUserBattleWin());
    }

    /// <summary>
    /// The lobby's view as the scene wires it: a player info panel and a name tag a member, the
    /// model anchors, the model loader and the camera, with the asset bundles ready.
    /// </summary>
    static MultiPlayerMatchmakingStateView AddLobbyView(GameObject lobby, MultiPlayerMatchmakeData roster)
    {
        // The members' models come from the asset bundles.
        Scene.BootAssetBundles();
        var slots = Enumerable.Range(0, Constant.MultiBattlePartyNumMax);
        Host.Child(lobby, "Camera").AddComponent<Camera>();
        var loader = Host.Child(lobby, "ModelLoader");
        loader.AddComponent<MultiBattleCharacterLoader>();
        var view = lobby.AddComponent<MultiPlayerMatchmakingStateView>();
        Host.Set(view, "refPlayerInfo", slots.Select(i => Host.Wire(Host.Child(lobby, "PlayerInfo" + i).AddComponent<MatchmakingPlayerInfoEntry>())).ToArray());
        Host.Set(view, "refPlayerName", slots.Select(i => Host.Wire(Host.Child(lobby, "PlayerName" + i).AddComponent<MatchmakingPlayerNameEntry>())).ToArray());
        Host.Set(view, "refCharacterModelAnchor", slots.Select(i => Host.Child(lobby, "ModelAnchor" + i)).ToArray());
        Host.Set(view, "refModelLoader", loader);
        Host.Set(view, "refMatchmakeData", roster);
        return view;
    }

    /// <summary>
    /// Logs in, makes the room through the connector, shows the lobby (its roster, and the view
    /// when one is given, with the other member entering; the roster takes the local user first).
    /// Answers what the other member hears.
    /// </summary>
    RoomLog EnterLobby(Action<GameObject, MultiPlayerMatchmakeData> addView)
    {
        Host.Commit("character_form", Host.Row("id", "11", "character_id", "1", "name", "Knight", "hp", "500", "atk", "50", "def", "20"));
        Host.Commit("enemy", Host.Row("id", "6", "name", "Slime", "hp", "1000", "atk", "10", "def", "5"));
        Host.Commit("quest_wave", Host.Row("id", "71", "quest_scene_id", QuestSceneId.ToString(), "name", "W1", "boss_flg", "0"));
        Host.Commit("quest_wave_enemy", Host.Row("id", "5", "quest_wave_id", "71", "enemy_id", "6", "enemy_level", "1"));
        Host.Commit("title", Host.Row("id", "3", "name", "Rookie"));
        Host.Commit("skill", Host.Row("id", "41", "name", "Slash", "category", "0", "use_sp", "3", "max_level", "5"));
        Host.LogIn("Me");
        localId = global.UserData.UserId;
        Host.Add("Connector", typeof(Cipher), typeof(BattleWorks).Assembly.GetType("RealtimeCommunication.Battle.BattleConnector"));
        local = Host.Add("Local", typeof(BattleClient), typeof(BattleWorks));
        var make = new RoomListener(Member(localId, "Me"));
        RealtimeCommunication.Battle.Methods.MakeRoom(make, QuestSceneId, 0, false, "", 1, 500, 10, 10, "");
        Assert.True(Host.RunUntil(() => make.Done));
        roomId = make.RoomId;
        Navigator.FirstStep("MultiBattleLobby");

        var lobby = new GameObject("Lobby");
        lobby.SetActive(false);
        var roster = lobby.AddComponent<MultiPlayerMatchmakeData>();
        addView?.Invoke(lobby, roster);
        lobby.SetActive(true);
        Assert.True(Host.RunUntil(() => MultiPlayerMatchmakeData.IsInitialized));

        var heard = new RoomLog();
        other = Host.Add("Other", typeof(BattleClient), typeof(BattleWorks));
        BattleWorks.Methods.AddCallbackTarget(heard);
        var connected = new Connected();
        BattleClient.Methods.AddCallbackTarget(connected);
        BattleClient.Methods.Connect(url + "/battle", OtherId, "1.0.0", "session", make.RoomId);
        Assert.True(Host.RunUntil(() => connected.Done));
        BattleClient.Methods.JoinRoom(Member(OtherId, "Friend"));
        SpeakAs(local);
        Assert.True(Host.RunUntil(() => MultiPlayerMatchmakeData.GetMatchmakedCount() == 2));
        Assert.Equal(new[] { localId, OtherId }, Enumerable.Range(0, 2).Select(i => MultiPlayerMatchmakeData.GetUserData(i).UserId));
        Assert.True(MultiPlayerMatchmakeData.IsHost);
        return heard;
    }

    /// <summary>
    /// What the battle scene holds: BattleStartup, here in a co-op battle of the selected quest
    /// scene (one wave with one enemy of 1000 hit points) and the user's party of one; the lobby
    /// scene is left.
    /// </summary>
    void StartBattle()
    {
        global.UserData.CharacterFormList = new List<Model.User.CharacterForm> { new Model.User.CharacterForm { Id = 101, CharacterFormId = 11, Level = 1, Hp = 500, Atk = 50, Def = 20 } };
        global.UserData.PartyList[0].CharacterList = new List<Model.User.Party.Character> { new Model.User.Party.Character { position = 1, userCharacterFormId = 101 } };
        global.UserData.SkillList = new List<Model.User.Skill> { new Model.User.Skill { Id = 1, SkillId = 41, UserCharacterFormId = 101, UseFlg = 1, SkillCategory = (long)Constant.SkillCategory.Active, Level = 1 } };
        global.SelectPartyId = 0;
        global.SelectQuestScene = new Model.Master.ParsedQuestScene { Id = QuestSceneId, Name = "Quest" };

        UnityEngine.Object.Destroy(GameObject.Find("Lobby"));
        new GameObject("BattleStartup").AddComponent<BattleStartup>();
        Assert.True(Host.RunUntil(() => PhaseManager.Instance != null && PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Active
            && MultiBattleParty.Instance.PartyStatusList.Count == 2 && MultiBattleParty.Instance.PartyStatusList[0].Enemies.Count == 1));
    }

    /// <summary>Points the realtime clients' static facades at this client's components.</summary>
    static void SpeakAs(GameObject client)
    {
        typeof(BattleClient).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, client.GetComponent<BattleClient>());
        typeof(BattleWorks).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, client.GetComponent<BattleWorks>());
    }

    void SpeakAsOther(Action send)
    {
        SpeakAs(other);
        send();
        SpeakAs(local);
    }

    static BattleLobbyUserData Member(long userId, string name)
    {
        var member = new BattleLobbyUserData { UserId = userId, Name = name, TitleId = 3, CharacterFormId = 11, Hp = 500, TotalDefense = 20 };
        member.Party.Add(new BattleLobbyCharacterFormData { CharacterFormId = 11, Level = 1, Position = 1 });
        return member;
    }

    class RoomLog : BattleWorks.IDamageListener, BattleWorks.IAddDataDrainGaugeListener, BattleWorks.IAddContributedPointListener, BattleWorks.IToBattleListener, BattleWorks.IUpdateEnchantListener,
        BattleWorks.IBattleWinListener
    {
        readonly List<string> lines = new List<string>();

        public bool Has(string line)
        {
            lock (lines) return lines.Contains(line);
        }

        public int Count(string line)
        {
            lock (lines) return lines.Count(each => each == line);
        }

        void Add(string line)
        {
            lock (lines) lines.Add(line);
        }

        public void OnDamage(DamageArgument Argument) { Add($"Damage {Argument.Damege.TargetIdentifier} {Argument.Damege.Damage}"); }
        public void OnAddDataDrainGauge(AddDataDrainGaugeArgument Argument) { Add($"AddDataDrainGauge {Argument.AddDataDrainGauge.UserId} {Argument.AddDataDrainGauge.DataDrainGauge}"); }
        public void OnAddContributedPoint(AddContributedPointArgument Argument) { Add($"AddContributedPoint {Argument.AddContributedPoint.UserId} {Argument.AddContributedPoint.ContributedPoint}"); }
        public void OnUpdateEnchant(UpdateEnchantArgument Argument) { Add($"UpdateEnchant {Argument.UpdateEnchant.TargetType} {Argument.UpdateEnchant.TargetIdentifier}"); }
        public void OnToBattle(ToBattleArgument Argument) { Add("ToBattle"); }
        public void OnBattleWin(BattleWinArgument Argument) { Add("BattleWin " + Argument.UserId); }
    }

    class Connected : BattleClient.IConnectedListener
    {
        public volatile bool Done;
        public void OnConnected() { Done = true; }
    }

    /// <summary>The lobby's room making: the local member's data once asked.</summary>
    class RoomListener : IMakeRoomListener
    {
        readonly BattleLobbyUserData member;
        public long RoomId;
        public bool Done;

        public RoomListener(BattleLobbyUserData member) { this.member = member; }

        public void OnSucceededToGetUrl(RoomMakeResponse Response) { RoomId = Response.RoomId; }
        public void OnFailedToGetUrl(string ResultCode) { Done = true; }
        public void OnSucceededToConnect() { }
        public void OnFailedToConnect() { Done = true; }
        public void OnEndProcess() { Done = true; }
        public bool CanGetData() { return true; }
        public BattleLobbyUserData GetBattleUserData() { return member; }
        public IEnumerable<BattleEnemyData> GetBattleEnemyData() { return new BattleEnemyData[0]; }
    }
}
