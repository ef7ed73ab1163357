// Optional tutorials (OptionalTutorial against the game server stand-in) and the
// scripted ones (TutorialCommand, the Theater script engine).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Network;
using Next;
using Next.TheaterScript;
using Next.Tutorial;
using UnityEngine;
using Xunit;

public sealed class TutorialTests : IDisposable
{
    GameServer.Server server;
    gv global;

    public TutorialTests()
    {
        global = Host.Start();
        Host.AddResources();
    }

    public void Dispose()
    {
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        server?.Stop();
        ShopTutorial._IsDone = false;
    }

    /// <summary>
    /// The shop tutorial of a user past the introduction: its master row is fetched, the popup
    /// shown until closed, then TutorialTakeProvision marks it read. A second one, with the topic
    /// read, hides itself with no popup.
    /// </summary>
    [Fact]
    public void OptionalTutorialShowsItsPopupOnceThenIsSkipped()
    {
        LogIn(2);
        var shop = Host.Add("Shop", typeof(ShopTutorial));
        Assert.True(Host.RunUntil(() => UnityEngine.Object.FindObjectOfType<UITutorialPopup>()?.IsOpen() == true));
        var popup = UnityEngine.Object.FindObjectOfType<UITutorialPopup>();
        Assert.True(shop.activeSelf);
        popup.transform.Find("CloseButton").gameObject.SendMessage("OnClick");
        Assert.True(Host.RunUntil(() => !shop.activeSelf));
        Assert.Equal('1', global.UserData.TutorialInfoList[(int)Constant.OptionalTutorial.Topic.Shop - 1]);
        Assert.True(ShopTutorial._IsDone);

        ShopTutorial._IsDone = false;
        var again = Host.Add("Shop", typeof(ShopTutorial));
        Assert.True(Host.RunUntil(() => !again.activeSelf));
        Assert.Null(UnityEngine.Object.FindObjectOfType<UITutorialPopup>());
        Assert.True(ShopTutorial._IsDone);
    }

    /// <summary>
    /// The quest choice step of the introduction: the guide's script plays on a theater, a tap a
    /// line; then all but the panel is darkened, and the tap on the single quest button records
    /// the topic as done before the button's own handler runs.
    /// </summary>
    [Fact]
    public void ScriptedTutorialPlaysItsScriptThenWaitsForTheButton()
    {
        LogIn(1, (long)Constant.IntroductionTutorial.Topic.QuestChoice);
        new GameObject("GlobalMenu").AddComponent<UIGlobalMenu>();
        var button = new GameObject("SingleQuest");
        button.AddComponent<UIWidget>();
        var singleQuest = button.AddComponent<UIButton>();
        long progressSeenByButton = -1;
        EventDelegate.Add(singleQuest.onClick, () => progressSeenByButton = global.UserData.TutorialProgress);
        var panel = new GameObject("Panel").AddComponent<UIPanel>();
        var template = new GameObject("Theater");
        template.SetActive(false);

        var tutorialObject = new GameObject("QuestChoiceTutorial");
        tutorialObject.SetActive(false);
        var tutorial = tutorialObject.AddComponent(typeof(Theater).Assembly.GetType("Next.Tutorial.QuestChoiceTutorial"));
        Host.Set(tutorial, "singleQuestButton", singleQuest);
        Host.Set(tutorial, "panelForBlackout", panel);
        Host.Set(tutorial, "originalEngine", template.AddComponent<Theater>());
        Host.Set(tutorial, "mainScript", Script("Message('Choose a quest'); Message('Go alone');"));
        tutorialObject.SetActive(true);

        Assert.True(Host.RunUntil(() => UnityEngine.Object.FindObjectOfType<Theater>() != null));
        var theater = UnityEngine.Object.FindObjectOfType<Theater>();
        var label = theater.transform.Find("Message").GetComponent<UILabel>();
        Assert.True(Host.RunUntil(() => label.text == "Choose a quest"));
        Assert.True(UniqueComponent<UIGlobalMenu>.Instance.IsLockButton);
        PlayerLoop.RunFrames(3);
        Assert.Equal("Choose a quest", label.text);
        theater.gameObject.SendMessage("OnClick");
        Assert.True(Host.RunUntil(() => label.text == "Go alone"));
        theater.gameObject.SendMessage("OnClick");
        Assert.True(Host.RunUntil(() => TutorialSystem.Instance.FocusTarget == panel.transform));

        button.SendMessage("OnClick");
        Assert.Null(TutorialSystem.Instance.FocusTarget);
        Assert.True(Host.RunUntil(() => progressSeenByButton != -1));
        Assert.Equal((long)Constant.IntroductionTutorial.Topic.TutorialBattle, progressSeenByButton);
        Assert.False(UniqueComponent<UIGlobalMenu>.Instance.IsLockButton);

        // The introduction has moved past the topic: another one switches itself off.
        var late = new GameObject("QuestChoiceTutorial");
        late.SetActive(false);
        late.AddComponent(tutorial.GetType());
        late.SetActive(true);
        PlayerLoop.Frame();
        Assert.False(late.activeSelf);
    }

    /// <summary>
    /// The assistant choice lesson: once its script yields, the first assistant's button is
    /// guided; the tap on it unlocks the menu and records the topic as read.
    /// </summary>
    [Fact]
    public void AssistantChoiceTutorialEndsOnTheTapAndIsRecordedRead()
    {
        LogIn(2);
        new GameObject("GlobalMenu").AddComponent<UIGlobalMenu>();
        var scroll = new GameObject("Assistants").AddComponent<UIPanel>().gameObject.AddComponent<UIScrollView>();
        var item = Host.Child(scroll.gameObject, "Assistant").AddComponent<UIAssistantItem>();
        Host.Child(item.gameObject, "Leader").AddComponent<UITexture>().gameObject.AddComponent<BoxCollider2D>();
        var button = Host.Child(item.gameObject, "Button");
        button.AddComponent<UIWidget>();
        button.AddComponent<UIButton>();
        var input = new GameObject("GuideDialogueInput");
        input.AddComponent<UIGuideDialogueInput>();

        var tutorialObject = new GameObject("SingleQuestAssistantChoiceTutorial");
        tutorialObject.SetActive(false);
        var tutorial = tutorialObject.AddComponent(typeof(Theater).Assembly.GetType("Next.Tutorial.SingleQuestAssistantChoiceTutorial"));
        Host.Set(tutorial, "targetScrollView", scroll);
        Host.Set(tutorial, "panelForBlackout", new GameObject("Panel").AddComponent<UIPanel>());
        Host.Set(tutorial, "refGuideDialogueInput", input);
        Host.Set(tutorial, "refRoot", new GameObject("Root"));
        Host.Set(tutorial, "mainScript", Script("Yield();"));
        tutorialObject.SetActive(true);

        Assert.True(Host.RunUntil(() => TutorialSystem.Instance.FocusTarget == item.transform));
        Assert.True(UniqueComponent<UIGlobalMenu>.Instance.IsLockButton);
        button.SendMessage("OnClick");
        Assert.True(Host.RunUntil(() => !tutorialObject.activeSelf));
        Assert.False(UniqueComponent<UIGlobalMenu>.Instance.IsLockButton);
        Assert.Equal('1', global.UserData.TutorialInfoList[(int)Constant.OptionalTutorial.Topic.SingleQuest - 1]);
    }

    /// <summary>
    /// The script path most tutorials take: the script text queues its commands on the engine,
    /// CommandQueueUpdater runs them one a frame; a message waits until read, a Yield() until
    /// the game's Return.
    /// </summary>
    [Fact]
    public void ScriptQueueStopsAtEachMessageAndYieldUntilTheGameGoesOn()
    {
        var queue = new Next.TheaterScript.Engine.CommandQueue();
        var engine = new Jint.JintEngine();
        var shown = new List<string>();
        var done = new List<string>();
        bool read = false;
        int yields = 0, returns = 0;
        var yielder = Next.TheaterScript.Commands.Yield.Create(engine, queue, () => yields++, () => returns++);
        Next.TheaterScript.Commands.Output.Register(engine, queue, "Message", () => read, text => { read = false; shown.Add(text); });
        engine.Run("Message('a'); Yield(); for (var i = 0; i < 2; i++) { Message('b' + i); }");
        var log = new Log();
        new GameObject("Tutorial").AddComponent<UIWidget>().StartCoroutine(Next.TheaterScript.Engine.CommandQueueUpdater.Processing(
            queue, command => command.Execute(), command => done.Add(command.GetType().Name), log));

        PlayerLoop.RunFrames(3);
        Assert.Equal(new[] { "a" }, shown);
        read = true;
        Assert.True(Host.RunUntil(() => yielder.IsYielded));
        PlayerLoop.RunFrames(3);
        Assert.Equal(new[] { "a" }, shown);
        Assert.Equal(1, yields);
        yielder.Return();
        Assert.True(Host.RunUntil(() => shown.Count == 2));
        Assert.Equal(1, returns);
        read = true;
        Assert.True(Host.RunUntil(() => shown.Count == 3));
        Assert.True(queue.IsRunning);
        read = true;
        Assert.True(Host.RunUntil(() => !queue.IsRunning));
        Assert.Equal(new[] { "a", "b0", "b1" }, shown);
        Assert.Equal(new[] { "a", "b0", "b1" }, log.Lines);
        Assert.Equal(new[] { "Output", "Yield", "Output", "Output" }, done);
    }

    class Log : Next.TheaterScript.Events.ILogHandler
    {
        public readonly List<string> Lines = new List<string>();
        public void OnLog(string log, Color? color = null) { Lines.Add(log); }
    }

    /// <summary>A script asset, as the scene hands one to a tutorial (a text file in a resource folder).</summary>
    static TextAsset Script(string text)
    {
        string folder = Path.Combine(Path.GetTempPath(), "scripts-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, Path.GetFileName(folder) + ".txt"), text);
        Resources.AddSearchPath(folder);
        return Resources.Load<TextAsset>(Path.GetFileName(folder));
    }

    /// <summary>Starts the game server stand-in; registers and logs in a new user whose introduction stands at the given status.</summary>
    void LogIn(long tutorialStatus, long tutorialProgress = 0)
    {
        global = Host.StartWithDatabase();
        Model.ModelTables.CreateTables(true);
        server = new GameServer.Server();
        int port = Host.FreePort();
        server.Start(port);
        GameConfig.Game_Server_Url = "http://127.0.0.1:" + port + "/api.php";
        var calls = new Calls();
        global.UserKey = "";
        RequestHelper.Login(calls, false);
        Assert.True(Host.RunUntil(() => calls.Done));
        RequestHelper.Register(calls, "Alice", "1", "2", "3", "4", "5", "6", "7", "8", "9");
        Assert.True(Host.RunUntil(() => calls.Registered));
        server.SetUserValue(global.UserKey, "tutorial_status", tutorialStatus);
        server.SetUserValue(global.UserKey, "tutorial_progress", tutorialProgress);
        calls.Done = false;
        RequestHelper.Login(calls, false);
        Assert.True(Host.RunUntil(() => calls.Done));
        Assert.Equal(tutorialStatus, global.UserData.TutorialStatus);
    }

    class Calls : LoginListener.IEventListener, RegisterListener.IEventListener
    {
        public bool Done;
        public bool Registered;
        public void OnLogin(LoginResponse response) { Done = true; }
        public void OnLoginFailed(string errorCode, LoginResponse response) { Done = true; }
        public void OnRegister(RegisterResponse response) { Registered = true; }
        public void OnRegisterFailed(string errorCode) { }
    }
}
