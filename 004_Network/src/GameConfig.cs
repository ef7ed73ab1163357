using System;

/// <summary>
/// Settings of the game client.
/// </summary>
public static class GameConfig
{
    /// <summary>
    /// Base URL of the game API; every request posts to it plus "/controller/action". Taken from
    /// the environment variable GAME_SERVER_URL, else this machine on port 8080. The start and the
    /// tests point it at the stand-in server by the variable or by setting it. The ".php" part is
    /// what HttpClient cuts local (bundled) replies at.
    /// </summary>
    public static string Game_Server_Url { get; set; } =
        Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:8080/api.php";

    /// <summary>
    /// Base URL of the asset bundles, ending in "/": the manifest bundle and every bundle are
    /// fetched at it plus their name. Taken from the environment variable ASSET_BUNDLE_URL, else
    /// the game server stand-in on this machine (port 8080).
    /// </summary>
    public static string Asset_Bundle_Url { get; set; } =
        Environment.GetEnvironmentVariable("ASSET_BUNDLE_URL") ?? "http://127.0.0.1:8080/assets/";

    /// <summary>Name of the manifest bundle at Asset_Bundle_Url.</summary>
    public const string AssetBundleManifestName = "AssetBundles";

    /// <summary>
    /// Key of the local master-data store, from the environment variable GAME_DB_AUTH_KEY when set.
    /// </summary>
    public static string Db_Auth_Key { get; set; } =
        Environment.GetEnvironmentVariable("GAME_DB_AUTH_KEY") ?? "master-data";

    /// <summary>Key under which LocalSaveData keeps the user id shown on the title screen.</summary>
    public const string UserIdSaveKey = "user_id";
}
