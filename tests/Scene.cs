// What a scene file gives the screens' scripts in the tests: their serialized fields (set by
// reflection, or made as child objects), and a registered, logged-in user on the game server stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Network;
using UnityEngine;
using Xunit;

static class Scene
{
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>
    /// Host.StartWithDatabase with the game's resources (the texts), the server on a free port, a registered user logged in (its key
    /// returned), scene loads that load nothing, and the first scene. prepare, when given, sets
    /// the new user's rows on the server before the login that reads them.
    /// </summary>
    public static string Login(GameServer.Server server, string firstScene, Action<string> prepare = null)
    {
        var global = Host.StartWithDatabase();
        Host.AddResources();
        Model.ModelTables.CreateTables(true);
        int port = Host.FreePort();
        server.Start(port);
        GameConfig.Game_Server_Url = "http://127.0.0.1:" + port + "/api.php";
        var calls = new Calls();
        global.UserKey = "";
        RequestHelper.Login(calls, false);
        Assert.True(Host.RunUntil(() => calls.Lines.Contains("OnLoginFailed N0101")));
        RequestHelper.Register(calls, "Alice", "1", "2", "3", "4", "5", "6", "7", "8", "9");
        Assert.True(Host.RunUntil(() => calls.Lines.Contains("OnRegister")));
        if (prepare != null)
        {
            prepare(global.UserKey);
        }
        RequestHelper.Login(calls, false);
        Assert.True(Host.RunUntil(() => calls.Lines.Contains("OnLogin")));
        Bellero.Yatagarasu.Navigator.LoadSceneFunc = (from, to) => LoadNothing();
        ClearHistory();
        Bellero.Yatagarasu.Navigator.FirstStep(firstScene);
        return global.UserKey;
    }

    /// <summary>The asset bundles of the server stand-in, set up by the program's own boot step.</summary>
    public static void BootAssetBundles()
    {
        GameConfig.Asset_Bundle_Url = GameConfig.Game_Server_Url.Replace("/api.php", "/assets/");
        var booter = Host.Boot(typeof(Boot.AssetBundleInitializer));
        Assert.True(Host.RunUntil(() => !booter.enabled));
    }

    /// <summary>Lets queued work end, then stops the engine stand-in and the server.</summary>
    public static void End(GameServer.Server server)
    {
        PlayerLoop.RunFrames(10);
        Bellero.Yatagarasu.Navigator.LoadSceneFunc = null;
        ClearHistory();
        PlayerLoop.Reset();
        server.Stop();
    }

    public static void Set(object target, string field, object value)
    {
        Host.Set(target, field, value);
    }

    public static object Get(object target, string field)
    {
        return Host.Field<object>(target, field);
    }

    /// <summary>A child object of parent holding a T.</summary>
    public static T Child<T>(GameObject parent, string name) where T : Component
    {
        return Host.Child(parent, name).AddComponent<T>();
    }

    /// <summary>
    /// Each serialized field (public or [SerializeField]) of target left empty (an object, a component, or a [Serializable]
    /// part whose fields are wired in turn) gets a child of owner made for it, named after it.
    /// Fields of the components made are left empty: a test wires those it needs.
    /// </summary>
    public static void Wire(object target, GameObject owner, int depth = 0)
    {
        for (var type = target.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
        {
            foreach (var field in type.GetFields(Fields | BindingFlags.DeclaredOnly))
            {
                bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
                if (!serialized || field.IsInitOnly || field.GetValue(target) != null)
                {
                    continue;
                }
                if (field.FieldType == typeof(GameObject))
                {
                    var go = new GameObject(field.Name);
                    go.transform.SetParent(owner.transform, false);
                    field.SetValue(target, go);
                }
                else if (typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract)
                {
                    var component = Child(owner, field.Name, field.FieldType);
                    if (component is UIButton)
                    {
                        // A button is tapped through its collider and tinted through its widget.
                        component.gameObject.AddComponent<BoxCollider2D>();
                        component.gameObject.AddComponent<UISprite>();
                    }
                    else if (component is TweenAlpha)
                    {
                        component.gameObject.AddComponent<UIWidget>();
                    }
                    else if (component is TweenFOV)
                    {
                        component.gameObject.AddComponent<Camera>();
                    }
                    field.SetValue(target, component);
                }
                else if (depth < 3 && field.FieldType.IsClass && field.FieldType.IsDefined(typeof(SerializableAttribute), false)
                    && field.FieldType.Namespace != "System" && !field.FieldType.IsGenericType && field.FieldType.GetConstructor(Type.EmptyTypes) != null)
                {
                    var part = Activator.CreateInstance(field.FieldType);
                    field.SetValue(target, part);
                    Wire(part, owner, depth + 1);
                }
            }
        }
    }

    /// <summary>Sends OnClick to the child object of that name, as a tap on it does.</summary>
    public static void Tap(Component root, string name)
    {
        foreach (var transform in root.GetComponentsInChildren<Transform>(true))
        {
            if (transform.name == name)
            {
                transform.gameObject.SendMessage("OnClick");
                return;
            }
        }
        throw new ArgumentException("no child " + name);
    }

    /// <summary>The error UI the scene gives ErrorHandlerHelper: it records each popup's message and answers OK.</summary>
    public static List<string> Errors()
    {
        var popups = new GameObject("ErrorHelper").AddComponent<Popups>();
        Set(UniqueComponent<ErrorHandlerHelper>.Instance, "helper", popups);
        return popups.Lines;
    }

    /// <summary>The text of the message the shared message box shows, after the frames it takes to open; null when none.</summary>
    public static string Message()
    {
        Host.RunUntil(() => Next.UIMessageBox.Instance.IsOpen());
        var box = Next.UIMessageBox.Instance;
        return box.IsOpen() ? ((UILabel)Get(box, "messageLabel")).text : null;
    }

    /// <summary>Taps the message box's OK button and waits until the box has closed.</summary>
    public static void Ok()
    {
        var box = Next.UIMessageBox.Instance;
        Tap(box, "OkButton");
        Assert.True(Host.RunUntil(() => !box.IsOpen()));
    }

    static Component Child(GameObject owner, string name, Type type)
    {
        return Host.Child(owner, name).AddComponent(type);
    }

    static void ClearHistory()
    {
        while (System.Linq.Enumerable.Any(Bellero.Yatagarasu.Navigator.History))
        {
            Bellero.Yatagarasu.Navigator.RemoveLast();
        }
    }

    static IEnumerator LoadNothing()
    {
        yield return null;
    }

    /// <summary>A filter the scene puts over the screen while it waits (gv's viewers): how many times it is up.</summary>
    public class Filter : Utils.IViewer
    {
        public int Shown;
        public void Show() { Shown++; }
        public void Hide() { Shown--; }
        public void SetPosition(int x, int y) { }
        public void SetDefaultPosition() { }
    }

    class Popups : MonoBehaviour, ErrorHandlerHelper.IErrorHelper
    {
        public readonly List<string> Lines = new List<string>();
        public void ShowErrorAtOKOnly(string Caption, string Message, Action Handler, Func<bool> IsCancel) { Lines.Add(Message); Handler(); }
        public void ShowMaintenancePopup(Model.MaintenanceInfo MaintenanceInfo, Action Handler, Func<bool> IsCancel) { Lines.Add("Maintenance"); Handler(); }
        public Action GetReturnTitleAction() { return () => Lines.Add("ReturnTitle"); }
        public Action GetReturnHomeAction() { return () => Lines.Add("ReturnHome"); }
        public Action GetUpdateApplicationAction() { return () => Lines.Add("UpdateApplication"); }
    }

    class Calls : LoginListener.IEventListener, RegisterListener.IEventListener
    {
        public readonly List<string> Lines = new List<string>();
        public void OnLogin(LoginResponse response) { Lines.Add("OnLogin"); }
        public void OnLoginFailed(string errorCode, LoginResponse response) { Lines.Add("OnLoginFailed " + errorCode); }
        public void OnRegister(RegisterResponse response) { Lines.Add("OnRegister"); }
        public void OnRegisterFailed(string errorCode) { Lines.Add("OnRegisterFailed " + errorCode); }
    }
}
