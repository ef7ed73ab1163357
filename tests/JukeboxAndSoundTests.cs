// The sound facade of the game (SoundInitializer's banks, MenuBGMController, the static
// Sound over SoundManager) and the jukebox (Jukebox, JukeboxList, JukeboxLabel, JukeboxSound),
// on the sound parameter files of 004_Network/Resources and the engine stand-in's audio.
using System;
using System.Linq;
using Bellero.Yatagarasu;
using Next;
using UnityEngine;
using Xunit;

public sealed class JukeboxAndSoundTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();

    public void Dispose()
    {
        Scene.End(server);
    }

    /// <summary>
    /// The jukebox lists the tracks of the master rows (highest order first), each with its BGM
    /// bank loaded; a track's button plays it through the sound facade and shows its title, the
    /// button again stops it, and closing goes back with the town BGM.
    /// </summary>
    [Fact]
    public void TheJukeboxListsTheTracksAndPlaysAndStopsOne()
    {
        var jukebox = OpenJukebox();
        var list = (JukeboxList)Scene.Get(jukebox, "jukeboxList");

        Assert.Equal(new[] { "Victory", "Town theme" }, Enumerable.Range(0, list.GetListCount()).Select(i => ((UILabel)Scene.Get(list.GetList(i), "bgmName")).text));
        Assert.True(Sound.IsLoadedBGM(3) && Sound.IsLoadedBGM(2));
        Assert.False(((GameObject)Scene.Get(jukebox, "bootCollider")).activeSelf);

        var victory = list.GetList(0);
        var sound = (JukeboxSound)Scene.Get(jukebox, "jukeboxSound");
        ((UIToggle)Scene.Get(victory, "toggleObj")).value = true;
        victory.OnTapButton();
        Assert.True(Host.RunUntil(() => sound.IsPlaying()));
        Assert.Equal(3, sound.CueName);
        Assert.Equal("Victory", ((UILabel)Scene.Get(jukebox, "playTitle")).text);
        Assert.Contains("bgm_0000003", Playing());

        ((UIToggle)Scene.Get(victory, "toggleObj")).value = false;
        victory.OnTapButton();
        Assert.True(Host.RunUntil(() => !sound.Busy && !sound.IsPlaying()));
        Assert.Equal(string.Empty, ((UILabel)Scene.Get(jukebox, "playTitle")).text);
        PlayerLoop.RunFrames(30);
        Assert.False(sound.IsPlaying());

        jukebox.OnTapCloseButton();
        Assert.Equal("Town", Navigator.CurrentScene);
        Assert.True(Host.RunUntil(() => Playing().Contains("bgm_0000002")));
        // The scene is left: its labels let their banks go while the sound engine stays.
        UnityEngine.Object.Destroy(jukebox.gameObject);
        PlayerLoop.Frame();
    }

    /// <summary>
    /// A track switched to from another and then stopped: the stop ends, and the track buttons
    /// are unlocked again (their colliders hidden).
    /// </summary>
    [Fact]
    public void StoppingATrackSwitchedToUnlocksTheButtons()
    {
        var jukebox = OpenJukebox();
        var list = (JukeboxList)Scene.Get(jukebox, "jukeboxList");
        var sound = (JukeboxSound)Scene.Get(jukebox, "jukeboxSound");
        var victory = list.GetList(0);
        var town = list.GetList(1);
        ((UIToggle)Scene.Get(victory, "toggleObj")).value = true;
        victory.OnTapButton();
        Assert.True(Host.RunUntil(() => sound.IsPlaying() && sound.CueName == 3));
        ((UIToggle)Scene.Get(town, "toggleObj")).value = true;
        town.OnTapButton();
        Assert.True(Host.RunUntil(() => !sound.Busy && sound.IsPlaying() && sound.CueName == 2));

        ((UIToggle)Scene.Get(town, "toggleObj")).value = false;
        town.OnTapButton();
        Assert.True(Host.RunUntil(() => !sound.Busy));
        Assert.False(sound.IsPlaying());
        Assert.All(new[] { victory, town }, label => Assert.False(((GameObject)Scene.Get(label, "colliderObj")).activeSelf));
    }

    /// <summary>
    /// A track whose bank has gone cannot play: its tap does not lock the buttons for good, and
    /// the list goes on to the next track.
    /// </summary>
    [Fact]
    public void ATrackThatCannotPlayLetsTheListGoOn()
    {
        var jukebox = OpenJukebox();
        var list = (JukeboxList)Scene.Get(jukebox, "jukeboxList");
        var sound = (JukeboxSound)Scene.Get(jukebox, "jukeboxSound");
        var victory = list.GetList(0);
        Sound.Unload((string)Scene.Get(victory, "bankName") ?? "Battle");
        Assert.True(Host.RunUntil(() => !Sound.IsLoadedBGM(3)));

        ((UIToggle)Scene.Get(victory, "toggleObj")).value = true;
        victory.OnTapButton();
        Assert.True(Host.RunUntil(() => !sound.Busy && sound.IsPlaying() && sound.CueName == 2));
    }

    /// <summary>The jukebox screen as its scene holds it, opened from the town and ready.</summary>
    Jukebox OpenJukebox()
    {
        Scene.Login(server, "Town");
        Navigator.Navigate("Jukebox");
        Scene.BootAssetBundles();
        var initializer = new GameObject("Sound").AddComponent<SoundInitializer>();
        var common = initializer.IsLoadedCommonData();
        Assert.True(Host.RunUntil(() => !common.MoveNext()));

        var go = new GameObject("Jukebox");
        go.SetActive(false);
        var jukebox = go.AddComponent<Jukebox>();
        var list = Scene.Child<JukeboxList>(go, "List");
        var label = Scene.Child<JukeboxLabel>(go, "LabelTemplate");
        label.gameObject.SetActive(false);
        Scene.Set(label, "jukeboxMain", jukebox);
        Scene.Wire(label, label.gameObject);
        ((GameObject)Scene.Get(label, "colliderObj")).AddComponent<UISprite>();
        Scene.Set(list, "soundLabelObject", label);
        Scene.Wire(list, list.gameObject);
        ((UIScrollView)Scene.Get(list, "soundScrollView")).gameObject.AddComponent<UIPanel>();
        Scene.Set(jukebox, "jukeboxList", list);
        Scene.Set(jukebox, "jukeboxSound", Scene.Child<JukeboxSound>(go, "Sound"));
        Scene.Wire(jukebox, go);
        go.SetActive(true);
        Assert.True(Host.RunUntil(() => (bool)Scene.Get(jukebox, "readyFlag")));
        return jukebox;
    }

    /// <summary>The clips the sound engine's audio sources are playing.</summary>
    public static string[] Playing()
    {
        return GameObject.Find("SoundRootObject").GetComponentsInChildren<AudioSource>(true).Where(source => source.isPlaying && source.clip != null).Select(source => source.clip.name).ToArray();
    }
}

public sealed class SoundFacadeTests : IDisposable
{
    public void Dispose()
    {
        PlayerLoop.Reset();
    }

    /// <summary>
    /// The initializer loads the startup, common, town and battle banks (the common data waited
    /// for); the menu controller then plays the home BGM, and a change fades it out.
    /// </summary>
    [Fact]
    public void TheInitializerLoadsTheBanksAndTheMenuControllerPlaysTheHomeBgm()
    {
        Host.Start();
        Resources.AddSearchPath(System.IO.Path.Combine(Host.RepositoryRoot(), "004_Network", "Resources"));
        var initializer = new GameObject("Sound").AddComponent<SoundInitializer>();
        var common = initializer.IsLoadedCommonData();
        Assert.True(Host.RunUntil(() => !common.MoveNext()));
        Assert.True(Sound.IsLoaded("Startup") && Sound.IsLoaded("Common"));
        Assert.True(Host.RunUntil(() => Sound.IsLoaded("Town") && Sound.IsLoaded("Battle")));

        var menu = Host.Add("Menu", typeof(MenuBGMController)).GetComponent<MenuBGMController>();
        Assert.True(Host.RunUntil(() => JukeboxAndSoundTests.Playing().Contains("BGM_Home")));
        menu.Change(Constant.Sound.BGMMenu.Home);
        Assert.True(Host.RunUntil(() => !JukeboxAndSoundTests.Playing().Contains("BGM_Home")));
    }

}
