// The tests' host: what Unity and the game's scene give the scripts (the frame loop and the global
// components on GameObjects), and free loopback ports for the stand-in servers.
using System;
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
}
