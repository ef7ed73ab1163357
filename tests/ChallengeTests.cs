// The challenge tiers (Challenge, UIChallengeWindow) and the achievement list row
// (AchivementItemCtrl) against the game server stand-in.
using System;
using System.Linq;
using Next;
using Next.Achievement.Challenge;
using UnityEngine;
using Xunit;

public sealed class ChallengeTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();
    readonly string userKey;

    public ChallengeTests()
    {
        userKey = Scene.Login(server, "Home");
    }

    public void Dispose()
    {
        Scene.End(server);
    }

    /// <summary>
    /// The button opens the window on the server's tiers: the first tier, whose achievements are
    /// all reached, shows full progress, its tasks and its reward ready; taking it shows what was
    /// got, and on OK the window moves on to the second tier and the button's owner learns of it.
    /// </summary>
    [Fact]
    public void TheWindowShowsTheTiersProgressAndTakesAReachedTiersReward()
    {
        server.ClearAchievement(userKey, 101);
        server.ClearAchievement(userKey, 102);
        var root = new GameObject("ChallengeRoot");
        root.SetActive(false);
        var challenge = root.AddComponent<Challenge>();
        var window = ChallengeWindow();
        Scene.Set(challenge, "challengeWindow", window);
        Scene.Wire(challenge, challenge.gameObject);
        challenge.gameObject.SetActive(true);
        var button = (GameObject)Scene.Get(challenge, "challengeButton");
        Assert.False(button.activeSelf);

        challenge.OnClick_OpenChallengeWindow();
        Assert.True(Host.RunUntil(() => window.IsOpen() && Nodes(window).Length == 4));
        var progress = Scene.Get(window, "progress");
        Assert.Equal(1, (int)Scene.Get(progress, "currentLv"));
        Assert.Equal(0.3f, ((UISlider)Scene.Get(progress, "sliderForProgress")).value);
        Assert.Equal(new[] { "Clear a quest", "Draw a gasha", "Clear ten quests", "Win in the arena" }, Nodes(window));
        var tier1 = Scene.Get(window, "rewardLv1");
        Assert.True(((UISprite)Scene.Get(tier1, "spriteForBadge")).gameObject.activeSelf);
        Assert.False(((UISprite)Scene.Get(Scene.Get(window, "rewardLv2"), "spriteForBadge")).gameObject.activeSelf);
        var itemName = (UILabel)Scene.Get(tier1, "labelForItemName");
        Assert.True(Host.RunUntil(() => itemName.text.Length > 0));

        window.OnClick_Get(1);
        var got = (UIChallengeRewardGot)Scene.Get(window, "rewardGot");
        Assert.True(Host.RunUntil(() => got.IsOpen()));
        Assert.Equal(MenuHelper.GetItemCountText(MenuHelper.GetItemName((long)Constant.ObjectType.TYPE_CURRENCY), 5, 30), ((UILabel)Scene.Get(got, "labelForRewardItemName")).text);
        got.OnClick_Close();
        PlayerLoop.Frame();
        Assert.Equal(2, (int)Scene.Get(progress, "currentLv"));
        Assert.Equal(0.3f, ((UISlider)Scene.Get(progress, "sliderForProgress")).value);
        Assert.True(((UISprite)Scene.Get(tier1, "spriteForReceipt")).gameObject.activeSelf);
        Assert.True(button.activeSelf);
        Assert.False(((GameObject)Scene.Get(challenge, "challengeButtonBadge")).activeSelf);

        // The tier is taken: the server refuses it again.
        var errors = Scene.Errors();
        window.OnClick_Get(1);
        Assert.True(Host.RunUntil(() => errors.Count == 1));
        Assert.Equal("This reward has been taken already.", errors[0]);

        window.OnClick_Close();
        Assert.True(Host.RunUntil(() => !((GameObject)Scene.Get(challenge, "windowRoot")).activeSelf));
    }

    /// <summary>
    /// A row of a reached achievement claims its reward: the server gives it, the user data holds
    /// the gold at once, a message names it, and after OK the list is fetched again and shows it taken.
    /// </summary>
    [Fact]
    public void AnAchievementRowClaimsItsRewardAndTheListIsRenewed()
    {
        server.ClearAchievement(userKey, 102);
        var row = new GameObject("Row");
        row.SetActive(false);
        var item = row.AddComponent<AchivementItemCtrl>();
        Scene.Wire(item, row);
        row.SetActive(true);
        var manager = Host.Add("Achievements", typeof(AchievementManager)).GetComponent<AchievementManager>();
        Assert.True(Host.RunUntil(() => manager.AchievementList != null));
        var reached = manager.AchievementList.First(x => x.Id == 102);
        Assert.Equal(1, reached.ClearFlg);
        Assert.Equal(0, reached.RewardFlg);

        Model.Master.ParsedAchievement master = null;
        Network.RequestHelper.GetParsedAchievementListVer2(new Network.RequestHelper.Listeners.Achievement { OnGot = list => master = list[0] }, new long[] { 102 });
        Assert.True(Host.RunUntil(() => master != null));
        var reward = new Model.Master.ParsedAchievementReward { Type = (long)Constant.ObjectType.TYPE_GOLD, Count = 500 };
        item.setMgr(manager);
        item.setInfo(master, reward, reached);
        var receive = (UIButton)Scene.Get(item, "btnReceive");
        Assert.True(receive.isEnabled);
        Assert.Equal(manager.RewardCaption(reward), ((UILabel)Scene.Get(item, "lblReward")).text);

        long gold = UniqueComponent<gv>.Instance.UserData.Gold;
        item.onReceiveTap();
        Assert.Equal(string.Format(Localization.Get("Label_Achv_GetMsg"), manager.RewardCaption(reward)), Scene.Message());
        Assert.Equal(gold + 500, UniqueComponent<gv>.Instance.UserData.Gold);
        Scene.Ok();
        Assert.True(Host.RunUntil(() => manager.AchievementList.First(x => x.Id == 102).RewardFlg == 1));
    }

    static string[] Nodes(UIChallengeWindow window)
    {
        var root = (Transform)Scene.Get(Scene.Get(window, "contentList"), "nodeRoot");
        return root.GetComponentsInChildren<UIChallengeContentNode>().Select(node => ((UILabel)Scene.Get(node, "labelForContent")).text).ToArray();
    }

    /// <summary>The window as its scene holds it: the tiers' marks on the bar at 0.3, 0.6 and 1, a node template, its popup for what was got.</summary>
    static UIChallengeWindow ChallengeWindow()
    {
        var go = new GameObject("ChallengeWindow");
        go.SetActive(false);
        var window = go.AddComponent<UIChallengeWindow>();
        Scene.Wire(window, go);
        var progress = Scene.Get(window, "progress");
        Scene.Set(Scene.Get(progress, "lv1Params"), "maxValue", 0.3f);
        Scene.Set(Scene.Get(progress, "lv2Params"), "maxValue", 0.6f);
        Scene.Set(Scene.Get(progress, "lv3Params"), "maxValue", 1f);
        var contentList = Scene.Get(window, "contentList");
        ((UIScrollView)Scene.Get(contentList, "scrollView")).gameObject.AddComponent<UIPanel>();
        var node = (UIChallengeContentNode)Scene.Get(contentList, "node");
        node.gameObject.AddComponent<UIWidget>();
        node.gameObject.SetActive(false);
        Scene.Wire(node, node.gameObject);
        Scene.Wire(Scene.Get(window, "rewardGot"), ((Component)Scene.Get(window, "rewardGot")).gameObject);
        foreach (var tier in new[] { "rewardLv1", "rewardLv2", "rewardLv3" })
        {
            var thumbnail = (Component)Scene.Get(Scene.Get(window, tier), "thumbnail");
            Scene.Wire(thumbnail, thumbnail.gameObject);
        }
        go.SetActive(true);
        return window;
    }
}
