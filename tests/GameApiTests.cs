using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using Network;
using UnityEngine;
using Xunit;

/// <summary>
/// The game API client (RequestHelper -> HttpClient -> listener) against the game server stand-in
/// on a free loopback port, with the local master store in the SQLite file.
/// </summary>
public sealed class GameApiTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();
    readonly gv global;
    readonly Calls calls = new Calls();

    public GameApiTests()
    {
        global = Host.StartWithDatabase();
        ModelTables.CreateTables(true);
        int port = Host.FreePort();
        server.Start(port);
        GameConfig.Game_Server_Url = "http://127.0.0.1:" + port + "/api.php";
    }

    public void Dispose()
    {
        // Lets queued database work end before the reset.
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        server.Stop();
    }

    /// <summary>
    /// Register -> login -> select save data -> home enter. OnLogin needs a registered user, so the
    /// login job (reply delivered, gv.UserData filled, the server's session sent next) is checked
    /// along this flow.
    /// </summary>
    [Fact]
    public void LoginFlowUpdatesMastersAndDeliversEachReply()
    {
        global.UserKey = "";
        RequestHelper.Login(calls, false);
        Assert.True(Host.RunUntil(() => calls.Has("OnLoginFailed N0101")));
        string userKey = global.UserKey;
        Assert.False(string.IsNullOrEmpty(userKey));
        string newUserSession = global.SessionId;

        // The stand-in accepts only a session it issued.
        RequestHelper.Register(calls, "Alice", "1", "2", "3", "4", "5", "6", "7", "8", "9");
        Assert.True(Host.RunUntil(() => calls.Has("OnRegister")));

        RequestHelper.Login(calls, false);
        Assert.True(Host.RunUntil(() => calls.Has("OnLogin")));
        Assert.Equal("Alice", global.UserData.Name);
        Assert.Equal(userKey, global.UserKey);
        Assert.NotEqual(newUserSession, global.SessionId);
        // The server's master_update_date was newer than the (empty) store: the rows were fetched,
        // committed and merged before OnLogin.
        var served = (List<object>)((Dictionary<string, object>)MiniJSON.Json.Deserialize(System.IO.File.ReadAllText(System.IO.Path.Combine(AppContext.BaseDirectory, "masterdata.json"))))["constant_property"];
        Assert.Equal(served.Count, ReadConstantProperties().Count);
        Assert.Equal("0.5", Tables.ConstantProperty.Instance.GetString("SUPPORT_MEMBER_PARAMETER_RATE"));

        RequestHelper.SelectSaveData(calls, userKey, "0");
        Assert.True(Host.RunUntil(() => calls.Has("OnSelectSaveData")));
        Assert.Equal("Alice", global.UserData.Name);

        RequestHelper.HomeEnter(calls, "12");
        Assert.True(Host.RunUntil(() => calls.Has("OnHomeEnter")));
        Assert.Equal("12", LocalSaveData.Instance.GetString(HomeEnterResponse.CheckInfoNoKeyName));
        Assert.Equal(10, global.UserData.ParameterList[0].Wp);

        // Dates unchanged since the last update: nothing is fetched again.
        Database.Instance.execute(UnityLibs.SqlBuilder.truncate("constant_property"), Database.LockType.None);
        RequestHelper.Login(calls, false);
        Assert.True(Host.RunUntil(() => calls.Count("OnLogin") == 2));
        Assert.Empty(ReadConstantProperties());
        Assert.Equal(new string[0], calls.Lines.Where(line => line.Contains("Failed") && line != "OnLoginFailed N0101"));
    }

    [Fact]
    public void ErrorCodesGoThroughTheErrorHandlerToReturnToTitleOrRetry()
    {
        var popups = Scene.Errors();

        // Not in the result_code master: the fixed handling of E0020 returns to the title.
        global.UserKey = "error-E0020";
        RequestHelper.Login(calls, false);
        Assert.True(Host.RunUntil(() => calls.Has("OnLoginFailed E0020")));
        Assert.Equal(new[] { "Error_Not_Found_UserData", "ReturnTitle" }, popups);

        // An N code is passed on without a popup.
        global.UserKey = "";
        RequestHelper.Login(calls, false);
        Assert.True(Host.RunUntil(() => calls.Has("OnLoginFailed N0101")));

        // HTTP 503 reads as E9999: after OK the same request is sent again and succeeds.
        server.FailNext("/login/register");
        RequestHelper.Register(calls, "Bob", "1", "2", "3", "4", "5", "6", "7", "8", "9");
        Assert.True(Host.RunUntil(() => calls.Has("OnRegister")));
        Assert.Equal(new[] { "Error_Not_Found_UserData", "ReturnTitle", "Error_Network_Connection_Failed" }, popups);
        Assert.Equal(new[] { "OnLoginFailed E0020", "OnLoginFailed N0101", "OnRegister" }, calls.Lines);
    }

    [Fact]
    public void TheCipherGivesBackAMessageWithoutItsZeroPadding()
    {
        // The other side encrypts with the key this side decrypts with: AES-128 ECB, zero padded.
        var aes = System.Security.Cryptography.Aes.Create();
        aes.Key = System.Text.Encoding.UTF8.GetBytes("Key for decoding");
        var message = Convert.ToBase64String(aes.EncryptEcb(System.Text.Encoding.UTF8.GetBytes("{\"result_code\":\"0\"}"), System.Security.Cryptography.PaddingMode.Zeros));

        Assert.Equal("{\"result_code\":\"0\"}", Cipher.Instance.Crypt.decrypt(message));
    }

    List<Model.Master.ConstantProperty> ReadConstantProperties()
    {
        List<Model.Master.ConstantProperty> rows = null;
        RequestHelper.GetConstantPropertyList(new ConstantPropertyReader { OnGot = list => rows = list }, null);
        Assert.True(Host.RunUntil(() => rows != null));
        return rows;
    }

    class Log
    {
        readonly List<string> lines = new List<string>();

        protected void Add(string line) { lines.Add(line); }

        public bool Has(string line) { return lines.Contains(line); }

        public int Count(string line) { return lines.Count(each => each == line); }

        public string[] Lines { get { return lines.ToArray(); } }
    }

    class Calls : Log, LoginListener.IEventListener, RegisterListener.IEventListener, SelectSaveDataListener.IEventListener, HomeEnterListener.IEventListener
    {
        public void OnLogin(LoginResponse response) { Add("OnLogin"); }
        public void OnLoginFailed(string errorCode, LoginResponse response) { Add("OnLoginFailed " + errorCode); }
        public void OnRegister(RegisterResponse response) { Add("OnRegister"); }
        public void OnRegisterFailed(string errorCode) { Add("OnRegisterFailed " + errorCode); }
        public void OnSelectSaveData(SelectSaveDataResponse response) { Add("OnSelectSaveData"); }
        public void OnSelectSaveDataFailed(string errorCode) { Add("OnSelectSaveDataFailed " + errorCode); }
        public void OnHomeEnter(HomeEnterResponse response) { Add("OnHomeEnter"); }
        public void OnHomeEnterFailed(string errorCode) { Add("OnHomeEnterFailed " + errorCode); }
    }

    class ConstantPropertyReader : IGetConstantPropertyListListener
    {
        public Action<List<Model.Master.ConstantProperty>> OnGot;

        public void OnGetConstantPropertyList(List<Model.Master.ConstantProperty> list) { OnGot(list); }
    }
}
