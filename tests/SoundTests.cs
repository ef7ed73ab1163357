// Sound through BRASALIO.Sound.Manager on the parameter files of 004_Network/Resources,
// played through the engine stand-in's AudioSource.
using System.IO;
using BRASALIO.Sound;
using UnityEngine;
using Xunit;

public class SoundTests
{
    [Fact]
    public void PlaysStopsAndSetsTheVolumeOfTheCommonBank()
    {
        Host.Start();
        // The search path must be added before the bank is loaded.
        Resources.AddSearchPath(Path.Combine(Host.RepositoryRoot(), "004_Network", "Resources"));
        var manager = new GameObject("Sound").AddComponent<Manager>();
        Assert.True(manager.Load("Common"));
        // A failed load ends the wait too, and the next assertion reports it.
        Assert.True(Host.RunUntil(() => manager.IsLoaded("Common") || manager.IsLoadError("Common")));
        Assert.True(manager.IsLoaded("Common"));

        int bgm = manager.PlayBGM("BGM_Battle_Win");
        int se = manager.PlaySE(Manager.DefaultButtonSE);
        Assert.NotEqual(BRASALIO.Sound.Constant.InvalidControlID, bgm);
        Assert.NotEqual(BRASALIO.Sound.Constant.InvalidControlID, se);
        // A cue counts as playing only after a frame has run.
        PlayerLoop.Frame();
        Assert.True(manager.IsPlayingCue(bgm));

        manager.SetSEVolume(0.5f);
        Assert.Equal(0.5f, manager.GetSEVolume());
        manager.Stop(bgm);
        Assert.True(Host.RunUntil(() => !manager.IsPlayingCue(bgm)));
    }
}
