// The title screen and its login flow (UITitle, LoginFlow, UIInheritingWindow, the game's
// error UI Next.ErrorHelper) on GameObjects as the scene holds them, against the game server
// stand-in; SequentialLoaderList; the shared message box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Bellero.Yatagarasu;
using Model;
using Network;
using Next;
using Next.Android;
using Next.LoginFlow;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so every test gets its own server, port and log list
/// from the constructor and has them torn down by Dispose.
/// </summary>
public sealed class TitleAndLoginTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();
    /// <summary>The steps the login flow logs ("LoginFlow: ..."), as the start prints them.</summary>
    readonly List<string> steps = new List<string>();
    /// <summary>
    /// NewDevice sets this to the object from Host.StartWithDatabase. A second NewDevice call
    /// replaces it, so the checks after that call read the second device's user data and key.
    /// </summary>
    gv global;

    /// <summary>
    /// The server is started and the URL set before any test builds a title, so every login request
    /// goes to this local server.
    /// </summary>
    public TitleAndLoginTests()
    {
        Host.AddResources();
        int port = Host.FreePort();
        server.Start(port);
        GameConfig.Game_Server_Url = "http://127.0.0.1:" + port + "/api.php";
    }

    public void Dispose()
    {
        // Ten frames run before the player loop is reset and the server stopped, so work the test
        // left running still gets frames while the server answers.
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        server.Stop();
    }

    [Fact]
    public void TitleShowsTheVersionLogsANewUserInToHomeWithItsIdThenTheSameUserAgain()
    {
        var title = NewDevice();
        PlayerLoop.Frame();
        Assert.Equal("Ver. " + NativePlugins.VersionInformation.ApplicationVersion, Label(title, "appVersionLabel"));
        // Before any login has finished, the ID label is empty.
        Assert.Equal("", Label(title, "userIdLabel"));

        // A new user registers once the terms of use are accepted.
        UIUsePolicyWindow usePolicy = null;
        // The lambda assigns the window it finds, so the window that is open when the wait ends is
        // the one tapped next.
        Assert.True(Host.RunUntil(() => (usePolicy = UnityEngine.Object.FindObjectOfType<UIUsePolicyWindow>()) != null && usePolicy.IsOpen()));
        usePolicy.OnTapUseStart();
        Assert.True(Host.RunUntil(() => steps.Contains("LoginFlow: home entered")));
        PlayerLoop.Frame();
        // A new user logs in, registers, then logs in again before the masters are updated.
        Assert.Equal(new[] { "login", "register", "login", "master update", "home enter", "home entered" }, Steps());
        string friendId = global.UserData.FriendId;
        Assert.Equal("ID: " + friendId, Label(title, "userIdLabel"));
        Assert.Equal("Alice", global.UserData.Name);
        Assert.Equal("Home", Navigator.CurrentScene);
        Assert.NotEqual(0, MasterUpdateRows());

        // The next start on this device logs in with the kept user key: no terms, no registration.
        UnityEngine.Object.Destroy(title.gameObject);
        // Clearing the in-memory key makes the next title read the key kept in the local store,
        // which test three checks under LoginFlow.UserKeySaveKey.
        global.UserKey = "";
        steps.Clear();
        // NewTitle is called without NewDevice, so the database, the store and global stay those
        // of the first start.
        NewTitle();
        Assert.True(Host.RunUntil(() => steps.Contains("LoginFlow: home entered")));
        Assert.Equal(new[] { "login", "master update", "home enter", "home entered" }, Steps());
        Assert.Equal(friendId, global.UserData.FriendId);
    }

    [Fact]
    public void CacheClearAsksYesNoAndDropsTheMastersOnlyOnYesThenLogsInAgain()
    {
        var title = NewDevice();
        EnterHome(title);
        int rows = MasterUpdateRows();
        int constants = Database.Instance.count("constant_property", false, null);
        Assert.NotEqual(0, constants);

        title.OnTapCacheClear();
        Assert.True(title.IsShowingCacheClear);
        UIMessageBox.Instance.OnClickNo();
        Assert.True(Host.RunUntil(() => !UIMessageBox.Instance.IsOpen()));
        Assert.False(title.IsShowingCacheClear);
        // On No the flow logs no cache clear step, and the next assertion shows the master rows
        // are kept.
        Assert.DoesNotContain("LoginFlow: cache clear", steps);
        Assert.Equal(rows, MasterUpdateRows());

        // On Yes the master tables are recreated empty before the login that refills them.
        int rowsAtRelogin = -1;
        steps.Clear();
        // This callback replaces the one set in NewDevice. It still fills steps for Steps(), and
        // it also sums both tables' rows at the moment the login step is logged.
        Application.RegisterLogCallback((text, stackTrace, type) =>
        {
            steps.Add(text);
            if (text == "LoginFlow: login")
            {
                rowsAtRelogin = MasterUpdateRows() + Database.Instance.count("constant_property", false, null);
            }
        });
        title.OnTapCacheClear();
        UIMessageBox.Instance.OnClickYes();
        Assert.True(Host.RunUntil(() => steps.Contains("LoginFlow: home entered")));
        Assert.Equal(new[] { "cache clear", "login", "master update", "home enter", "home entered" }, Steps());
        // Zero means both tables were empty when the relogin started. The next two assertions show
        // the login then refilled them to their earlier counts.
        Assert.Equal(0, rowsAtRelogin);
        Assert.Equal(rows, MasterUpdateRows());
        Assert.Equal(constants, Database.Instance.count("constant_property", false, null));
    }

    [Fact]
    public void AccountTransferMovesTheDeviceToTheAccountAndAWrongPasswordKeepsItsUser()
    {
        // The first device's user is the account to be moved to. Its friend id is the ID entered
        // in the transfer.
        EnterHome(NewDevice());
        string accountId = global.UserData.FriendId;
        var issued = new TransferPassword();
        RequestHelper.IssueTransferPassword(issued);
        // Password is set by either callback, so the wait ends on failure too, with "failed " and
        // the code.
        Assert.True(Host.RunUntil(() => issued.Password != null));

        var title = NewDevice();
        EnterHome(title);
        string userKey = global.UserKey;
        string deviceId = global.UserData.FriendId;

        // The stand-in answers E1001: the result_code master's message is shown with OK.
        Transfer(title, accountId, "wrong");
        Assert.True(Host.RunUntil(() => UIMessageBox.Instance.IsOpen()));
        Assert.Equal("The ID or the password is wrong.", GameObject.Find("Message").GetComponent<UILabel>().text);
        UIMessageBox.Instance.OnClickOk();
        Assert.True(Host.RunUntil(() => !UIMessageBox.Instance.IsOpen()));
        // A failed transfer keeps the second device's user key and ID label.
        Assert.Equal(userKey, global.UserKey);
        Assert.Equal("ID: " + deviceId, Label(title, "userIdLabel"));

        steps.Clear();
        Transfer(title, accountId, issued.Password);
        Assert.True(Host.RunUntil(() => steps.Contains("LoginFlow: home entered")));
        PlayerLoop.Frame();
        Assert.Equal("ID: " + accountId, Label(title, "userIdLabel"));
        Assert.Equal(accountId, global.UserData.FriendId);
        // After the transfer, the key in memory and the key saved in the local store are the same.
        Assert.Equal(global.UserKey, LocalSaveData.Instance.GetString(LoginFlow.UserKeySaveKey));
    }

    [Fact]
    public void MaintenanceAtLoginShowsTheMaintenanceWindowAndItsCloseReturnsToTitle()
    {
        var moves = new List<string>();
        // Only the destination of each transition is recorded.
        Navigator.StartTransitionEventHandler recordMove = (from, to) => moves.Add(to);
        Navigator.StartTransition += recordMove;
        try
        {
            NewDevice();
            // The key is set right after NewDevice, before any frame runs, so the title's first
            // login uses it.
            global.UserKey = "error-N0099";
            UICommonMaintenanceWindow window = null;
            Assert.True(Host.RunUntil(() => (window = UnityEngine.Object.FindObjectOfType<UICommonMaintenanceWindow>()) != null && window.IsOpen()));
            // While the window is open, no transition has started. Only its close asks for the
            // title.
            Assert.Empty(moves);
            window.OnClickClose();
            Assert.Equal(new[] { "Title" }, moves);
        }
        finally
        {
            // The handler is removed in finally, so a failed assertion doesn't leave it on the
            // static event.
            Navigator.StartTransition -= recordMove;
        }
    }

    [Fact]
    public void SequentialLoaderListRunsItsLoadersOneAfterAnotherWithSummedProgress()
    {
        var runner = Host.Start();
        var log = new List<string>();
        var list = new SequentialLoaderList { new StepLoader("a", 3, log), new StepLoader("b", 2, log) };
        ILoader loader = list;
        // The callback logs Count/MaxCount at each change. With loaders of 3 and 2 steps, MaxCount
        // is 5. Loader a gives 1/5 to 3/5, then b gives 4/5 and 5/5.
        runner.StartCoroutine(loader.Load(() => log.Add(loader.Count + "/" + loader.MaxCount)));
        Assert.True(Host.RunUntil(() => log.Contains("b end")));

        Assert.Equal(new[] { "a start", "1/5", "2/5", "3/5", "a end", "b start", "4/5", "5/5", "b end" }, log);
        // The list is empty after loading, yet Count and MaxCount stay 5, so the totals outlive
        // the loaders.
        Assert.Empty(list);
        Assert.Equal(5, loader.Count);
        Assert.Equal(5, loader.MaxCount);
    }

    /// <summary>
    /// A device with an empty local store: the global objects, the game's error UI set on
    /// ErrorHandlerHelper as the inspector does, and the title scene.
    /// </summary>
    UITitle NewDevice()
    {
        global = Host.StartWithDatabase();
        steps.Clear();
        // Every log line is recorded. Steps() later keeps only those starting with "LoginFlow: ".
        Application.RegisterLogCallback((text, stackTrace, type) => steps.Add(text));
        ModelTables.CreateTables(true);
        global.gameObject.AddComponent<UIMaintenanceWindow>();
        // Reflection sets the private "helper" field of the ErrorHandlerHelper instance to an
        // ErrorHelper, the way the inspector does.
        typeof(ErrorHandlerHelper).GetField("helper", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(UniqueComponent<ErrorHandlerHelper>.Instance, global.gameObject.AddComponent<ErrorHelper>());
        return NewTitle();
    }

    /// <summary>The title scene: UITitle with its LoginFlow, whose registerProfile the inspector fills.</summary>
    static UITitle NewTitle()
    {
        // Label and Transfer find children by path from this object, so the names given here have
        // to match.
        var title = new GameObject("Title");
        var flow = new GameObject("loginFlow");
        flow.transform.SetParent(title.transform, false);
        // The name "Alice" is the one test one expects after registration.
        flow.AddComponent<LoginFlow>().registerProfile = new LoginFlow.RegisterProfile
        {
            name = "Alice", gender = "1", faceId = "1", hairId = "1", hairColorId = "1",
            eyeColorId = "1", skinColorId = "1", bodySize = "1", characterFormId = "1", naviCharacterId = "1",
        };
        return title.AddComponent<UITitle>();
    }

    /// <summary>Runs the title's login to home enter, accepting the terms of use for a new user.</summary>
    void EnterHome(UITitle title)
    {
        // The flag makes sure the terms are accepted only once, since the predicate runs on every
        // frame until home is entered.
        bool accepted = false;
        Assert.True(Host.RunUntil(() =>
        {
            var usePolicy = UnityEngine.Object.FindObjectOfType<UIUsePolicyWindow>();
            if (!accepted && usePolicy != null && usePolicy.IsOpen())
            {
                usePolicy.OnTapUseStart();
                accepted = true;
            }
            return steps.Contains("LoginFlow: home entered");
        }));
        // One more frame runs before returning, as in test one before it reads the ID label.
        PlayerLoop.Frame();
    }

    static void Transfer(UITitle title, string id, string password)
    {
        // The window's inputs are filled only after OnTapInheriting, and OnClickDecision sends the
        // request.
        title.OnTapInheriting();
        title.transform.Find("inheritingWindow/idInput").GetComponent<UIInput>().value = id;
        title.transform.Find("inheritingWindow/passwardInput").GetComponent<UIInput>().value = password;
        title.transform.Find("inheritingWindow").GetComponent<UIInheritingWindow>().OnClickDecision();
    }

    string[] Steps()
    {
        // For example, "LoginFlow: home enter" becomes "home enter". Lines without the prefix are
        // dropped.
        return steps.Where(step => step.StartsWith("LoginFlow: ")).Select(step => step.Substring("LoginFlow: ".Length)).ToArray();
    }

    static string Label(UITitle title, string name)
    {
        return title.transform.Find(name).GetComponent<UILabel>().text;
    }

    static int MasterUpdateRows()
    {
        return Database.Instance.count(MasterUpdater.DatabaseTableName, false, null);
    }

    class TransferPassword : IssueTransferPasswordListener.IEventListener
    {
        public string Password;

        public void OnIssueTransferPassword(IssueTransferPasswordResponse response) { Password = response.Password; }

        /// <summary>
        /// A failure also sets Password, so waits on it finish with a readable code.
        /// </summary>
        public void OnIssueTransferPasswordFailed(string errorCode) { Password = "failed " + errorCode; }
    }

    /// <summary>Counts to its steps, one a frame, logging its start, end and each progress callback.</summary>
    class StepLoader : ILoader
    {
        readonly string name;
        readonly List<string> log;

        public StepLoader(string name, int steps, List<string> log)
        {
            this.name = name;
            MaxCount = steps;
            this.log = log;
        }

        public int Count { get; private set; }

        public int MaxCount { get; }

        /// <summary>
        /// The yield comes before each increment, so each step takes one frame and the callback
        /// sees the new Count. With MaxCount 0, only start and end are logged.
        /// </summary>
        public IEnumerator Load(Action onCountHasChanged)
        {
            log.Add(name + " start");
            while (Count < MaxCount)
            {
                yield return null;
                Count++;
                onCountHasChanged();
            }
            log.Add(name + " end");
        }
    }
}
