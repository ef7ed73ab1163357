using System;
using System.Collections.Generic;
using Model;
using Network;
using Next;
using RealtimeCommunication.Town;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the home and town tests: the game server stand-in, whose towns are on the realtime
/// stand-in, and a user registered and logged in through the client's own requests, with the
/// player, player model and character form rows a look is built from (the equipment rows 2101-2104
/// of masterdata.json).
/// </summary>
public abstract class SignedInUser : IDisposable
{
    protected readonly gv Global;
    protected readonly GameServer.Server Game = new GameServer.Server();
    readonly RealtimeServer.Server realtime = new RealtimeServer.Server();

    protected SignedInUser()
    {
        Global = Host.StartWithDatabase();
        // The resource folders the start registers (the sound's cue parameters, the localization).
        Host.AddResources();
        ModelTables.CreateTables(true);
        int realtimePort = Host.FreePort();
        realtime.Start(realtimePort);
        RealtimeUrl = "ws://127.0.0.1:" + realtimePort;
        Game.RealtimeServerUrl = RealtimeUrl;
        int port = Host.FreePort();
        Game.Start(port);
        GameConfig.Game_Server_Url = "http://127.0.0.1:" + port + "/api.php";
        // The town state of the device is static.
        LocalData.data.TownMode = LocalData.UserData.TownType.Home;
        LocalData.data.RoomName = string.Empty;
        LocalData.data.PlayerID = 0;
        Placement.ApiBusy = false;
        Town2.SetTownDetailModeFlag(false);
        Town2.SetSelectedPlayerId(0);
        SignIn();
    }

    protected string RealtimeUrl { get; }

    public void Dispose()
    {
        // Lets queued database work end before the reset.
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        Game.Stop();
        realtime.Stop();
    }

    /// <summary>Sets a serialized field of a scene script (declared on it or a base), as the scene does.</summary>
    protected static void Wire(object script, string field, object value)
    {
        Host.Set(script, field, value);
    }

    /// <summary>A finger taps the screen where the camera shows this point, as the input plugin raises it.</summary>
    protected static void TapOn(Camera camera, Vector3 point)
    {
        IT_Gesture.ShortTapForTest(camera.WorldToScreenPoint(point));
    }

    void SignIn()
    {
        var login = new Login();
        Global.UserKey = "";
        RequestHelper.Login(login, false);
        Assert.True(Host.RunUntil(() => login.Code == "N0101"));
        RequestHelper.Register(login, "Alice", "1", "2", "3", "4", "5", "6", "7", "1001", "9");
        Assert.True(Host.RunUntil(() => login.Code == "registered"));
        // In place of the registered player row (which has no id), with the model and unit below.
        Game.SetUserRow(Global.UserKey, "player", new Dictionary<string, object> { { "gender", 1L }, { "user_character_form_id", 1L }, { "user_player_character_model_id", 1L } });
        Game.SetUserRow(Global.UserKey, "player_model", new Dictionary<string, object>
        {
            { "id", 1L }, { "base_type", 1L }, { "character_form_id", 1001L }, { "hair_model_id", 2101L }, { "face_model_id", 2102L }, { "top_armor_id", 2103L }, { "bottom_armor_id", 2104L },
        });
        Game.SetUserRow(Global.UserKey, "character_form", new Dictionary<string, object> { { "id", 1L }, { "character_form_id", 1001L }, { "level", 1L } });
        // The introduction is over (the tutorial status FINAL_TUTORIAL).
        Game.SetUserValue(Global.UserKey, "tutorial_status", 2L);
        RequestHelper.Login(login, false);
        Assert.True(Host.RunUntil(() => login.Code == "S0000"));
    }

    class Login : LoginListener.IEventListener, RegisterListener.IEventListener
    {
        public string Code;
        public void OnLogin(LoginResponse response) { Code = "S0000"; }
        public void OnLoginFailed(string errorCode, LoginResponse response) { Code = errorCode; }
        public void OnRegister(RegisterResponse response) { Code = "registered"; }
        public void OnRegisterFailed(string errorCode) { Code = errorCode; }
    }
}

/// <summary>The town scene (Town2 and the users' figures) for a signed-in user.</summary>
public abstract class TownScene : SignedInUser
{
    protected Town2 Town;
    protected TownCharacterViewer Viewer;
    protected RealtimePlayerAllControl Players;
    protected GameObject OneTapChat;

    /// <summary>
    /// The town scene as it is held: the global menu, the command receiver and the character viewer,
    /// the cameras, then the town and its users' figures (a copy of an inactive template each),
    /// wired while inactive and then activated; runs until the town is ready.
    /// </summary>
    protected void OpenTown()
    {
        new GameObject("GlobalMenu").AddComponent<UIGlobalMenu>();
        Viewer = new GameObject("Viewer").AddComponent<TownCharacterViewer>();
        Wire(new GameObject("CommandReceive").AddComponent<CommandReceive>(), "viewer", Viewer);
        new GameObject("Cameras").AddComponent<TownCamera2>();
        var template = new GameObject("PlayerTemplate");
        template.SetActive(false);
        template.AddComponent<RealtimePlayerControl>();

        var root = new GameObject("Town");
        root.SetActive(false);
        Town = root.AddComponent<Town2>();
        Wire(Town, "TownCamera", root.AddComponent<TownCamera>());
        Wire(Town, "TownCharacterViewerComponent", Viewer);
        Wire(Town, "townUnitCreate", root.AddComponent<TownUnitCreate>());
        OneTapChat = new GameObject("OneTapChat");
        OneTapChat.SetActive(false);
        Wire(Town, "oneTapChat", OneTapChat);
        var players = new GameObject("Players");
        players.SetActive(false);
        Players = players.AddComponent<RealtimePlayerAllControl>();
        Wire(Players, "town", Town);
        Wire(Players, "realtimePlayerObject", template.GetComponent<RealtimePlayerControl>());
        Wire(Players, "sightDistance", 100f);
        root.SetActive(true);
        players.SetActive(true);

        Assert.True(Host.RunUntil(() => Town.ReadyFlag && OwnFigure != null && TownClient.Methods.IsUpdatable()));
    }

    protected RealtimePlayerControl OwnFigure
    {
        get { return Players.GetRealtimePlayerControl(Global.UserData.UserId.ToString()); }
    }
}
