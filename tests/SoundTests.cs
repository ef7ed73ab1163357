// Sound through BRASALIO.Sound.Manager on the parameter files of 004_Network/Resources,
// played through the engine stand-in's AudioSource.
using System.IO;
using System.Linq;
using BRASALIO.Sound;
using UnityEngine;
using Xunit;

public class SoundTests
{
    [Fact]
    public void PlaysStopsAndSetsTheVolumeOfTheCommonBank()
    {
        Host.Start();
        Resources.AddSearchPath(Path.Combine(Host.RepositoryRoot(), "004_Network", "Resources"));
        var manager = new GameObject("Sound").AddComponent<Manager>();
        Assert.True(manager.Load("Common"));
        Assert.True(Host.RunUntil(() => manager.IsLoaded("Common") || manager.IsLoadError("Common")));
        Assert.True(manager.IsLoaded("Common"));

        int bgm = manager.PlayBGM("BGM_Battle_Win");
        int se = manager.PlaySE(Manager.DefaultButtonSE);
        Assert.NotEqual(BRASALIO.Sound.Constant.InvalidControlID, bgm);
        Assert.NotEqual(BRASALIO.Sound.Constant.InvalidControlID, se);
        PlayerLoop.Frame();
        Assert.True(manager.IsPlayingCue(bgm));

        manager.SetSEVolume(0.5f);
        Assert.Equal(0.5f, manager.GetSEVolume());
        manager.Stop(bgm);
        Assert.True(Host.RunUntil(() => !manager.IsPlayingCue(bgm)));
    }

    /// <summary>
    /// A cue key ending in the suffix marker, played by that key with nothing after it, plays its
    /// clips by their plain names.
    /// </summary>
    [Fact]
    public void ACueKeyEndingInTheSuffixMarkerPlaysWithoutASuffix()
    {
        var manager = StartWithCues("Suffixed[SUFFIX],1,BGM_Battle_Win,0,1,false,false,0,1,500,-1,-1,0,128,false,4,0,false,1,0,1,0,0,0,-1,1,0,0,false");
        int cue = manager.Play("Suffixed" + BRASALIO.Sound.Constant.SUFFIX);
        PlayerLoop.Frame();
        Assert.True(manager.IsPlayingCue(cue));
    }

    /// <summary>
    /// A cue of two clips played in turn, once and looping, started with a suffix plays its second
    /// clip by the suffix too. As the stand-in's clips end at once, the loop flag keeps the first
    /// clip sounding for a frame, so the cue is playing, and then the second one once started.
    /// </summary>
    [Fact]
    public void ASuffixedCuePlaysItsLaterClipsByTheSuffix()
    {
        var manager = StartWithCues(
            "Suffixed_Once[SUFFIX],2,BGM_Battle_,BGM_Battle_,4,1,false,false,0,1,500,0,-1,0,128,false,4,0,false,1,0,1,0,0,0,-1,1,0,0,false",
            "Suffixed_Loop[SUFFIX],2,BGM_Battle_,BGM_Battle_,4,1,false,false,0,1,500,-1,-1,0,128,false,4,0,false,1,0,1,0,0,0,-1,1,0,0,false");
        foreach (string cueName in new[] { "Suffixed_Once", "Suffixed_Loop" })
        {
            Assert.NotEqual(BRASALIO.Sound.Constant.InvalidControlID, manager.Play(cueName + BRASALIO.Sound.Constant.SUFFIX + "Win"));
            AudioSource[] clips = GameObject.Find(cueName + BRASALIO.Sound.Constant.SUFFIX).GetComponents<AudioSource>();
            clips[0].loop = true;
            PlayerLoop.Frame();
            clips[0].loop = false;
            clips[1].loop = true;
            Assert.True(Host.RunUntil(() => clips[1].isPlaying));
        }
    }

    /// <summary>
    /// A release-mode stop ends a looping cue at the end of its loop: one of several clips looping
    /// endlessly (brought to playing by a pause and resume, as the stand-in's clips end at once),
    /// a BGM of an intro and an endless loop, and one clip looping three times.
    /// </summary>
    [Fact]
    public void AReleaseStopEndsALoopingCue()
    {
        var manager = StartWithCues(
            "Release_Clips,2,BGM_Battle_Win,SE_Cmn_Button_Default,0,1,false,false,0,1,500,-1,0,0,128,true,4,0,false,1,0,1,0,0,0,-1,1,0,0,false",
            "Release_Bgm,2,SE_Cmn_Button_Default,BGM_Battle_Win,3,1,false,false,0,1,500,-1,0,0,128,false,4,0,false,1,0,1,0,0,0,-1,1,0,0,false",
            "Release_Three,1,BGM_Battle_Win,0,1,false,false,0,1,500,3,0,0,128,false,4,0,false,1,0,1,0,0,0,-1,1,0,0,false");
        int[] cues = { manager.Play("Release_Clips"), manager.Play("Release_Bgm"), manager.Play("Release_Three") };
        manager.Pause();
        manager.Resume();
        PlayerLoop.RunFrames(3);
        Assert.All(cues, cue => Assert.True(manager.IsPlayingCue(cue)));

        foreach (int cue in cues)
        {
            manager.Stop(cue);
        }
        Assert.True(Host.RunUntil(() => !cues.Any(manager.IsPlayingCue)));
    }

    /// <summary>
    /// A cue stopped at once and then resumed, or paused and resumed, before its stop is done
    /// still ends.
    /// </summary>
    [Fact]
    public void AResumeDoesNotBringBackAStoppingCue()
    {
        var manager = StartWithCues("Pausable_Loop,1,BGM_Battle_Win,0,1,false,false,0,1,500,-1,-1,0,128,true,4,0,false,1,0,1,0,0,0,-1,1,0,0,false");
        foreach (bool pause in new[] { false, true })
        {
            int loop = manager.Play("Pausable_Loop");
            PlayerLoop.Frame();
            Assert.True(manager.IsPlayingCue(loop));
            manager.Stop(loop);
            if (pause)
            {
                manager.Pause();
            }
            manager.Resume();
            Assert.True(Host.RunUntil(() => !manager.IsPlayingCue(loop) && GameObject.Find("Pausable_Loop") == null));
        }
    }

    /// <summary>
    /// A cue that ends under an echo that never decays (decay ratio 1) still stops, rather than
    /// hanging the frame in the estimate of the echo tail (brought to playing by a pause and
    /// resume, as the stand-in's clips end at once).
    /// </summary>
    [Fact]
    public void ACueUnderAnEchoWithoutDecayStops()
    {
        var manager = StartWithCues("Echo_Shot,1,SE_Cmn_Button_Default,0,1,false,false,0,1,500,0,-1,0,128,true,4,0,false,1,0,1,0,0,0,-1,1,0,0,false");
        int se = manager.Play("Echo_Shot");
        GameObject.Find("Echo_Shot").AddComponent<AudioEchoFilter>().decayRatio = 1f;
        manager.Pause();
        manager.Resume();
        Assert.True(System.Threading.Tasks.Task.Run(() => Host.RunUntil(() => !manager.IsPlayingCue(se))).Wait(20000));
    }

    /// <summary>
    /// A cue played at half volume with a fade-in ends its fade at the same half volume as the
    /// cue played at half volume without one.
    /// </summary>
    [Fact]
    public void AFadeInEndsAtTheCallersVolume()
    {
        var manager = StartWithCues(
            "Plain_Loop,1,BGM_Battle_Win,0,1,false,false,0,1,500,-1,-1,0,128,false,4,0,false,1,0,1,0,0,0,-1,1,0,0,false",
            "Faded_Loop,1,BGM_Battle_Win,0,1,false,false,0,1,500,-1,-1,0,128,false,4,0,false,1,0,1,0,0,0,-1,1,0,0,false");
        manager.Play("Plain_Loop", null, 0.5f);
        manager.Play("Faded_Loop", null, 0.5f, fadeInTime: 0.1f);
        PlayerLoop.RunFrames(30);
        Assert.Equal(GameObject.Find("Plain_Loop").GetComponent<AudioSource>().volume, GameObject.Find("Faded_Loop").GetComponent<AudioSource>().volume);
    }

    /// <summary>
    /// A sound manager over the parameter files of 004_Network/Resources with these cue rows in
    /// place of the cue file, its common bank loaded.
    /// </summary>
    static Manager StartWithCues(params string[] cues)
    {
        Host.Start();
        var resources = Path.Combine(Host.RepositoryRoot(), "004_Network", "Resources");
        Resources.AddSearchPath(resources);
        var folder = Path.Combine(Path.GetTempPath(), "SoundTests");
        var parameters = Path.Combine(folder, "Sound", "TestParameters");
        Directory.CreateDirectory(parameters);
        foreach (var file in Directory.GetFiles(Path.Combine(resources, "Sound", "Parameters")))
        {
            File.Copy(file, Path.Combine(parameters, Path.GetFileName(file)), true);
        }
        File.WriteAllText(Path.Combine(parameters, "cue.csv"), string.Join("\n", cues));
        Resources.AddSearchPath(folder);

        var go = new GameObject("Sound");
        go.SetActive(false);
        var manager = go.AddComponent<Manager>();
        manager.ParameterFolder = "Sound/TestParameters/";
        go.SetActive(true);
        Assert.True(manager.Load("Common"));
        Assert.True(Host.RunUntil(() => manager.IsLoaded("Common")));
        return manager;
    }
}
