// Asset bundles from the game server stand-in, the system set up by the program's own
// boot step (Boot.AssetBundleInitializer through Booter).
using System;
using System.Collections.Generic;
using System.Reflection;
using Bellero;
using Bellero.Obmelia;
using Boot;
using UnityEngine;
using Xunit;

public class AssetBundleTests : IDisposable
{
    /// <summary>
    /// Started in the constructor and stopped in Dispose. Some tests also stop it early so that
    /// every download fails.
    /// </summary>
    private readonly GameServer.Server server = new GameServer.Server();

    public AssetBundleTests()
    {
        Host.Start();
        int port = Host.FreePort();
        server.Start(port);
        // Bundles are fetched from /assets/ on the port chosen above.
        GameConfig.Asset_Bundle_Url = "http://127.0.0.1:" + port + "/assets/";
        Booter booter = Host.Boot(typeof(AssetBundleInitializer));
        // The boot counts as finished once the Booter has disabled itself, after which the system
        // must report ready.
        Assert.True(Host.RunUntil(() => !booter.enabled));
        Assert.True(Takamagahara.assetBundles.IsReady);
    }

    public void Dispose()
    {
        server.Stop();
    }

    /// <summary>A private field of the asset bundle system.</summary>
    private static T Field<T>(string name)
    {
        // Reads a private field of the one system held by Takamagahara.assetBundles through
        // reflection. A wrong name gives a null FieldInfo, so GetValue then throws.
        return (T)typeof(AssetBundleSystem).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Takamagahara.assetBundles);
    }

    [Fact]
    public void LoadsTheDependencyFirstAndMergesTwoRequestsForOneBundle()
    {
        var succeeded = new List<string>();
        AssetBundle first = null, second = null;
        // "title" and "Title" name one bundle, so both callers get the same object. common's
        // callback is expected to run first even though it was requested last.
        Takamagahara.assetBundles.Load("title", new Continuation<AssetBundle> { OnSucceeded = bundle => { succeeded.Add("title"); first = bundle; } });
        Takamagahara.assetBundles.Load("Title", new Continuation<AssetBundle> { OnSucceeded = bundle => second = bundle });
        Takamagahara.assetBundles.Load("common", new Continuation<AssetBundle> { OnSucceeded = bundle => succeeded.Add("common") });

        Assert.True(Host.RunUntil(() => first != null && second != null));
        Assert.Equal(new[] { "common", "title" }, succeeded);
        Assert.Same(first, second);
        Assert.Equal(new[] { "title" }, first.GetAllAssetNames());
    }

    [Fact]
    public void ACancelledRequestIsReportedAsCancelled()
    {
        bool cancelled = false, done = false, succeeded = false;
        Takamagahara.assetBundles.Load("title", new Continuation<AssetBundle>
        {
            OnSucceeded = bundle => succeeded = true,
            OnCancelled = () => cancelled = true,
            OnDone = () => done = true,
        });
        // The cancel comes before any frame has run. Only OnCancelled and OnDone are expected, and
        // nothing stays in the memory cache.
        Takamagahara.assetBundles.Cancel("title");

        Assert.True(Host.RunUntil(() => done));
        Assert.True(cancelled);
        Assert.False(succeeded);
        Assert.False(Takamagahara.assetBundles.IsMemoryCached("title"));
    }

    [Fact]
    public void ALoadAfterACancelledOneForTheSameBundleStartsAfresh()
    {
        bool cancelled = false;
        AssetBundle loaded = null;
        Takamagahara.assetBundles.Load("title", new Continuation<AssetBundle> { OnCancelled = () => cancelled = true });
        Takamagahara.assetBundles.Cancel("title");
        // This Load comes after the cancel and is expected to finish with a new download rather
        // than end with the cancelled one.
        Takamagahara.assetBundles.Load("title", new Continuation<AssetBundle> { OnSucceeded = bundle => loaded = bundle });

        Assert.True(Host.RunUntil(() => cancelled && loaded != null));
        Assert.True(Takamagahara.assetBundles.IsMemoryCached("title"));
    }

    [Fact]
    public void ABundleTheServerDoesNotHaveReachesOnFailed()
    {
        Exception failure = null;
        bool done = false;
        Takamagahara.assetBundles.Load("missing", new Continuation<AssetBundle> { OnFailed = exception => failure = exception, OnDone = () => done = true });

        Assert.True(Host.RunUntil(() => done));
        // The failure message carries the server's 404 status.
        Assert.Contains("404", failure.Message);
    }

    [Fact]
    public void ABundleWhoseDependencyFailsIsFailedOnceForEachCallerAndLeavesTheSchedule()
    {
        Exception failure = null;
        bool done = false;
        // With the server stopped, the dependency fails as well. Both callers must hear exactly
        // one failure and one done, and neither schedule list may keep an item.
        server.Stop();
        Takamagahara.assetBundles.Load("title", new Continuation<AssetBundle> { OnFailed = exception => failure = exception, OnDone = () => done = true });
        int secondFailures = 0, secondDone = 0;
        Takamagahara.assetBundles.Load("Title", new Continuation<AssetBundle> { OnFailed = exception => secondFailures++, OnDone = () => secondDone++ });

        Assert.True(Host.RunUntil(() => done));
        Assert.NotNull(failure);
        Assert.Equal(1, secondFailures);
        Assert.Equal(1, secondDone);
        Assert.Empty(Field<System.Collections.IList>("preparedScheduleItems"));
        Assert.Empty(Field<System.Collections.IList>("queuedScheduleItems"));
    }

    [Fact]
    public void UpdatingTheManifestAgainAnswersOnlyTheNewCaller()
    {
        int firstAnswers = 0;
        bool secondDone = false;
        // Success and done both count, so a total of 2 shows the first caller got only its own two
        // answers and none from the second update.
        Takamagahara.assetBundles.UpdateAssetBundleManifest(new Hash128(), onSucceeded: () => firstAnswers++, onDone: () => firstAnswers++);
        Assert.True(Host.RunUntil(() => firstAnswers > 0));
        Takamagahara.assetBundles.UpdateAssetBundleManifest(new Hash128(), onDone: () => secondDone = true);

        Assert.True(Host.RunUntil(() => secondDone));
        Assert.Equal(2, firstAnswers);
    }

    [Fact]
    public void AManifestUpdateKeepsTheNewManifestWhenAnEarlierRequesterLeaves()
    {
        var stale = Takamagahara.assetBundles.Manifest;
        var leaving = Host.Add("leaving", typeof(Next.AssetBundlePreLoader)).GetComponent<Next.AssetBundlePreLoader>();
        var staying = Host.Add("staying", typeof(Next.AssetBundlePreLoader)).GetComponent<Next.AssetBundlePreLoader>();
        // Both preloaders ask for a manifest update, and the first is destroyed while they are in
        // flight.
        leaving.DownLoadAssetBundle();
        staying.DownLoadAssetBundle();
        UnityEngine.Object.Destroy(leaving.gameObject);

        Assert.True(Host.RunUntil(() => staying.IsEndLoad()));
        Assert.NotSame(stale, Takamagahara.assetBundles.Manifest);
    }

    [Fact]
    public void AManifestThatCannotBeDownloadedIsFailedAndDone()
    {
        Exception failure = null;
        bool done = false;
        server.Stop();
        Takamagahara.assetBundles.UpdateAssetBundleManifest(new Hash128(), onFailed: exception => failure = exception, onDone: () => done = true);

        Assert.True(Host.RunUntil(() => done));
        Assert.NotNull(failure);
    }

    [Fact]
    public void ABundleReloadedForANewHashLeavesTheMemoryCacheWhenTheReloadIsCancelled()
    {
        bool loaded = false, cancelled = false;
        Takamagahara.assetBundles.Load("common", new Continuation<AssetBundle> { OnDone = () => loaded = true });
        Assert.True(Host.RunUntil(() => loaded));
        // The cached bundle came with an earlier manifest.
        var cached = Field<System.Collections.IDictionary>("memoryCache")["common"];
        // A fresh Hash128 makes the cached entry's hash differ from the manifest's, so the next
        // Load reloads it.
        cached.GetType().GetProperty("Hash").SetValue(cached, new Hash128());
        Takamagahara.assetBundles.Load("common", new Continuation<AssetBundle> { OnCancelled = () => cancelled = true });
        // Cancelling that reload also drops the old entry, so it is no longer cached and Unload
        // has nothing to unload.
        Takamagahara.assetBundles.Cancel("common");

        Assert.True(Host.RunUntil(() => cancelled));
        Assert.False(Takamagahara.assetBundles.IsMemoryCached("common"));
        Assert.False(Takamagahara.assetBundles.Unload("common"));
    }
}
