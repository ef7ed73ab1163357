// The start of the game on the engine stand-in: it does the host's part (Unity's, in the game)
// and no more. It sets the settings, registers the resource folders, puts on GameObjects what the
// Boot/Initializer prefab would carry, creates the boot GameObject with Boot.Booter and the
// program's initializers, and runs the frame loop until Booter disables itself. Then it puts the
// title scene's objects on GameObjects (UITitle and its LoginFlow) and runs frames until home
// enter has answered. The login's user key stays in the local store under persistentDataPath,
// so the next run logs in as the same user.
//   Start [--with-servers | GAME_SERVER_URL [ASSET_BUNDLE_URL]]
// --with-servers starts the game and realtime server stand-ins on free loopback ports; else the
// URLs come from the arguments or the environment (GAME_SERVER_URL, ASSET_BUNDLE_URL). The game
// server stand-in keeps its users in a temp file, as the game's server keeps its accounts.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

using Bellero;
using Boot;
using UnityEngine;

namespace Start
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			GameServer.Server gameServer = null;
			RealtimeServer.Server realtimeServer = null;
			if (args.Contains("--with-servers"))
			{
				int realtimePort = FreePort();
				realtimeServer = new RealtimeServer.Server();
				realtimeServer.Start(realtimePort);
				int gamePort = FreePort();
				gameServer = new GameServer.Server
				{
					RealtimeServerUrl = "ws://127.0.0.1:" + realtimePort,
					UsersFile = Path.Combine(Path.GetTempPath(), "GameServerStandIn", "users.json"),
				};
				gameServer.Start(gamePort);
				GameConfig.Game_Server_Url = "http://127.0.0.1:" + gamePort + "/api.php";
				GameConfig.Asset_Bundle_Url = "http://127.0.0.1:" + gamePort + "/assets/";
				Console.WriteLine("started the game server stand-in on port " + gamePort + " (users kept in " + gameServer.UsersFile + ") and the realtime server stand-in on port " + realtimePort);
			}
			else if (args.Length > 0)
			{
				GameConfig.Game_Server_Url = args[0];
				if (args.Length > 1)
				{
					GameConfig.Asset_Bundle_Url = args[1];
				}
			}
			Console.WriteLine("game server: " + GameConfig.Game_Server_Url);
			Console.WriteLine("asset bundles: " + GameConfig.Asset_Bundle_Url + GameConfig.AssetBundleManifestName);

			string root = RepositoryRoot();
			foreach (string part in new[] { "004_Network", "003_Next" })
			{
				Resources.AddSearchPath(Path.Combine(root, part, "Resources"));
				Console.WriteLine("resource folder: " + Path.Combine(root, part, "Resources"));
			}

			// What the Boot/Initializer prefab carries; Booter finds this object by its name and
			// keeps it under the GlobalObjectStore.
			var initializer = new GameObject("Initializer");
			foreach (Type type in new[] { typeof(gv), typeof(Network.ResponseHandlerHelper), typeof(Network.ErrorHandlerHelper), typeof(Network.MasterUpdater), typeof(Network.MasterLinkage), typeof(LocalSaveData), typeof(Cipher), typeof(Next.ErrorHelper), typeof(Next.UIMaintenanceWindow) })
			{
				initializer.AddComponent(type);
			}
			// The game's error UI, set on ErrorHandlerHelper as the inspector does.
			typeof(Network.ErrorHandlerHelper).GetField("helper", BindingFlags.Instance | BindingFlags.NonPublic)
				.SetValue(initializer.GetComponent<Network.ErrorHandlerHelper>(), initializer.GetComponent<Next.ErrorHelper>());
			Console.WriteLine("Initializer object: " + string.Join(", ", initializer.GetComponents<Component>().Select(c => c.GetType().Name)));

			// Set up inactive, as a scene holds it, so Booter wakes with its initializers in place.
			var boot = new GameObject("Boot");
			boot.SetActive(false);
			Booter booter = boot.AddComponent<Booter>();
			Component[] initializers = { boot.AddComponent<DatabaseInitializer>(), boot.AddComponent<AssetBundleInitializer>() };
			typeof(Booter).GetField("InitializionComponents", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(booter, initializers);
			Console.WriteLine("boot: " + string.Join(", ", initializers.Select(c => c.GetType().Name)));
			boot.SetActive(true);

			bool booted = PlayerLoop.RunUntil(() => !booter.enabled, 3000);
			Console.WriteLine(booted ? "boot done after " + Time.frameCount + " frames" : "boot did not finish in " + Time.frameCount + " frames");
			Console.WriteLine("local store " + Path.Combine(Application.persistentDataPath, Database.DatabaseName) + ": " + Database.Instance.getTables(false, null).Count() + " tables");
			Console.WriteLine(Takamagahara.assetBundles.IsReady
				? "asset bundle manifest: " + string.Join(", ", Takamagahara.assetBundles.Manifest.GetAllAssetBundles())
				: "asset bundle manifest: not loaded");

			bool entered = booted && Title.Run();

			if (gameServer != null)
			{
				gameServer.Stop();
				realtimeServer.Stop();
			}
			return entered ? 0 : 1;
		}

		private static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>The folder holding Game.slnx, above the program's own folder.</summary>
		private static string RepositoryRoot()
		{
			var directory = new DirectoryInfo(AppContext.BaseDirectory);
			while (!File.Exists(Path.Combine(directory.FullName, "Game.slnx")))
			{
				directory = directory.Parent;
			}
			return directory.FullName;
		}
	}
}
