// The tests' host: what Unity and the game's scene give the scripts (the frame loop and the global
// components on GameObjects), and free loopback ports for the stand-in servers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Net.Sockets;
using Network;
using UnityEngine;
using Xunit;

// The engine stand-in is static: tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    /// <summary>
    /// The engine stand-in keeps persistentDataPath (the local database file) under the temp
    /// folder, which other test runs share: this run takes a temp folder of its own, removed at exit.
    /// </summary>
    static Host()
    {
        string temp = Path.Combine(Path.GetTempPath(), "GameTests-" + Environment.ProcessId);
        Directory.CreateDirectory(temp);
        Environment.SetEnvironmentVariable("TMPDIR", temp);
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(temp, true);
    }

    /// <summary>
    /// Clears the engine stand-in and the navigator's (static) history, and puts the global
    /// components on a GameObject, as the scene does: gv (with its ViewerManager),
    /// ErrorHandlerHelper, ResponseHandlerHelper, MasterUpdater.
    /// </summary>
    public static gv Start()
    {
        PlayerLoop.Reset();
        // The game's statics live as long as the process: as in a new one, no scene has been
        // entered and no request has returned to the title yet.
        while (Bellero.Yatagarasu.Navigator.History.Any())
        {
            Bellero.Yatagarasu.Navigator.RemoveFirst();
        }
        typeof(DefaultHttpRequest).GetField("reloginTimingLoginCount", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0UL);
        // A request an earlier test left queued would wait for the processor the reset stopped.
        var queue = typeof(DefaultHttpRequest).Assembly.GetType("Network.RequestQueue").GetField("queue", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        queue.GetType().GetMethod("Clear").Invoke(queue, null);
        var global = new GameObject("Global");
        global.AddComponent<ErrorHandlerHelper>();
        global.AddComponent<ResponseHandlerHelper>();
        global.AddComponent<MasterUpdater>();
        return global.AddComponent<gv>();
    }

    /// <summary>
    /// Start, plus the rest of what the scene gives the API client and the master store (Cipher,
    /// GlobalObjectStore, MasterLinkage, LocalSaveData), over an empty local database file.
    /// </summary>
    public static gv StartWithDatabase()
    {
        var global = Start();
        Database.Instance.delete();
        var store = new GameObject("GlobalObjectStore");
        store.AddComponent<GlobalObjectStore>();
        store.AddComponent<Cipher>();
        store.AddComponent<MasterLinkage>();
        store.AddComponent<LocalSaveData>();
        return global;
    }

    /// <summary>A GameObject with these scripts, after one frame, so their Start has run.</summary>
    public static GameObject Add(string name, params Type[] scripts)
    {
        var go = new GameObject(name);
        foreach (var script in scripts)
        {
            go.AddComponent(script);
        }
        PlayerLoop.Frame();
        return go;
    }

    /// <summary>Runs frames until done holds, for at most about ten seconds.</summary>
    public static bool RunUntil(Func<bool> done)
    {
        return PlayerLoop.RunUntil(done, 10000);
    }

    /// <summary>
    /// A boot GameObject with Booter and these initializers in its InitializionComponents, set
    /// while the object is inactive, as the scene holds it; Booter wakes and starts on activation.
    /// </summary>
    public static global::Boot.Booter Boot(params Type[] initializers)
    {
        var boot = new GameObject("Boot");
        boot.SetActive(false);
        var booter = boot.AddComponent<global::Boot.Booter>();
        typeof(global::Boot.Booter).GetField("InitializionComponents", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(booter, initializers.Select(type => boot.AddComponent(type)).ToArray());
        boot.SetActive(true);
        return booter;
    }

    /// <summary>The parts' own resource folders (sound parameters, Localization), as the start registers them.</summary>
    public static void AddResources()
    {
        foreach (string part in new[] { "004_Network", "003_Next" })
        {
            Resources.AddSearchPath(Path.Combine(RepositoryRoot(), part, "Resources"));
        }
    }

    /// <summary>The folder holding Game.slnx, above the tests' own folder.</summary>
    public static string RepositoryRoot()
    {
        var directory = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(directory.FullName, "Game.slnx")))
        {
            directory = directory.Parent;
        }
        return directory.FullName;
    }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// A new user, registered and logged in to the game server stand-in through the client's own
    /// requests (the masters are updated on the way); beforeLogin gets the new user's key first.
    /// </summary>
    public static void LogIn(string name, Action<string> beforeLogin = null)
    {
        var login = new LoginCalls();
        UniqueComponent<gv>.Instance.UserKey = "";
        RequestHelper.Login(login, false, new RequestOption.SuppressErrorHandling());
        Assert.True(RunUntil(() => login.Done));
        login.Done = false;
        RequestHelper.Register(login, name, "1", "2", "3", "4", "5", "6", "7", "8", "9");
        Assert.True(RunUntil(() => login.Done));
        login.Done = false;
        beforeLogin?.Invoke(UniqueComponent<gv>.Instance.UserKey);
        RequestHelper.Login(login, false);
        Assert.True(RunUntil(() => login.Done));
    }

    /// <summary>Commits master rows to the local store (before the masters are loaded).</summary>
    public static void Commit(string table, params Dictionary<string, object>[] rows)
    {
        var committed = false;
        RequestHelper.updateTables(new Dictionary<string, object> { { table, rows.Cast<object>().ToList() } }, () => committed = true);
        Assert.True(RunUntil(() => committed));
    }

    /// <summary>A master row as the server sends it (every value a string): column, value, column, value...</summary>
    public static Dictionary<string, object> Row(params string[] pairs)
    {
        var row = new Dictionary<string, object> { { "delete_flg", "0" }, { "insert_date", "2016-01-01 00:00:00" }, { "update_date", "2016-01-01 00:00:00" } };
        for (int i = 0; i < pairs.Length; i += 2)
        {
            row[pairs[i]] = pairs[i + 1];
        }
        return row;
    }

    public static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    /// <summary>Sets a serialized field, as the scene does.</summary>
    public static void Set(object target, string field, object value)
    {
        FindField(target.GetType(), field).SetValue(target, value);
    }

    public static T Field<T>(object target, string field)
    {
        return (T)FindField(target.GetType(), field).GetValue(target);
    }

    /// <summary>
    /// Wires a component's unset serialized (public or SerializeField) component and GameObject
    /// fields, its base classes' too, as a scene would: each to a child of its own, named after
    /// the field.
    /// </summary>
    public static T Wire<T>(T component) where T : Component
    {
        for (var type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
        {
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                if (!(field.IsPublic || field.IsDefined(typeof(SerializeField))) || (field.GetValue(component) as UnityEngine.Object) != null)
                {
                    continue;
                }
                if (field.FieldType == typeof(GameObject))
                {
                    field.SetValue(component, Child(component.gameObject, field.Name));
                }
                else if (typeof(Component).IsAssignableFrom(field.FieldType))
                {
                    field.SetValue(component, Child(component.gameObject, field.Name).AddComponent(field.FieldType));
                }
            }
        }
        return component;
    }

    static FieldInfo FindField(Type type, string field)
    {
        for (; type != null; type = type.BaseType)
        {
            var found = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (found != null)
            {
                return found;
            }
        }
        throw new MissingFieldException(field);
    }

    class LoginCalls : LoginListener.IEventListener, RegisterListener.IEventListener
    {
        public bool Done;
        public void OnLogin(LoginResponse response) { Done = true; }
        public void OnLoginFailed(string errorCode, LoginResponse response) { Done = true; }
        public void OnRegister(RegisterResponse response) { Done = true; }
        public void OnRegisterFailed(string errorCode) { Done = true; }
    }
}
