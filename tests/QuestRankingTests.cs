// Quests and their rankings (banners, boost, my score, ranking rewards, quest order, the
// reward list) against the game server stand-in and the master rows it serves.
using System;
using System.Collections.Generic;
using System.Linq;
using Bellero.Yatagarasu;
using Model.Master;
using Next;
using Next.Quest.Data;
using UnityEngine;
using Xunit;

public sealed class QuestRankingTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();
    readonly gv global;

    public QuestRankingTests()
    {
        Scene.Login(server, "Quest");
        global = UniqueComponent<gv>.Instance;
        global.GlobalFilter = new Scene.Filter();
        global.InvisibleGlobalFilter = new Scene.Filter();
    }

    public void Dispose()
    {
        Scene.End(server);
    }

    /// <summary>
    /// The rewards of a ranking, best ranks first, each with its rank category and what it gives,
    /// named by the master rows (currency by the item that stands for it); no ranking gives none
    /// at once, and reward ids the master lacks give none.
    /// </summary>
    [Fact]
    public void TheRankingRewardsAreAssembledFromTheirMasterRows()
    {
        List<QuestRankingRewardData> rewards = null;
        RankingRewardMasterDataLoader.LoadStart(1, list => rewards = list);
        Assert.True(Host.RunUntil(() => rewards != null));
        Assert.Equal(new long[] { 1, 2 }, rewards.Select(x => x.Reward.TopRankNo));
        Assert.All(rewards, x => Assert.Equal(1, x.RankCategory.Id));
        Assert.Equal(new[] { "Crystal", "Bronze sword" }, rewards[0].DetailList.Select(x => x.Name));
        Assert.Equal(1, rewards[0].DetailList[0].Item.Id);
        Assert.Equal(2001, rewards[0].DetailList[1].Equipment.Id);
        Assert.Equal(new[] { "Crystal" }, rewards[1].DetailList.Select(x => x.Name));
        Assert.Equal(30, rewards[1].DetailList[0].RewardDetail.Count);

        rewards = null;
        RankingRewardMasterDataLoader.LoadStart(0, list => rewards = list);
        Assert.Empty(rewards);

        rewards = null;
        RankingRewardMasterDataLoader.LoadStart(new List<long> { 99 }, list => rewards = list);
        Assert.True(Host.RunUntil(() => rewards != null));
        Assert.Empty(rewards);
    }

    /// <summary>
    /// The reward window takes a ranking's rewards on the server and shows each (its ranks and what
    /// it gives) until closed, then tells its end; a ranking taken before shows nothing.
    /// </summary>
    [Fact]
    public void TheRewardWindowTakesARankingsRewardsOnceAndShowsThem()
    {
        var go = new GameObject("RankingReward");
        go.SetActive(false);
        var window = go.AddComponent<UIQuestRankingRewardWindow>();
        Scene.Wire(window, go);
        go.SetActive(true);
        int ended = 0;
        window.Open(new List<long> { 1 }, () => ended++);
        Assert.True(Host.RunUntil(() => window.IsOpen()));
        Assert.Equal(string.Format(Localization.Get("Label_Arena_Get_RankingReward_Single"), 1), ((UILabel)Scene.Get(window, "messageLabel")).text);
        var item = (UIQuestRankingRewardItem)Scene.Get(window, "questRankingReward");
        Assert.Equal(MenuHelper.GetRewardItemText("Crystal", 5, 100) + "\n" + MenuHelper.GetRewardItemText("Bronze sword", 3, 1), item.GetComponentInChildren<UILabel>().text);
        Assert.Equal(0, ended);
        window.OnClickClose();
        Assert.Equal(1, ended);
        Assert.Equal(0, ((Scene.Filter)global.GlobalFilter).Shown);

        window.Open(new List<long> { 1 }, () => ended++);
        Assert.True(Host.RunUntil(() => ended == 2));
        PlayerLoop.RunFrames(30);
        Assert.False(window.IsOpen());
    }

    /// <summary>
    /// With the user's score in a ranking that is open: the banner shows it with its time left and
    /// leads to the ranking screen, which shows the user's rank, points and rank category; the
    /// boost of the ranking's quest category shows over a boost target.
    /// </summary>
    [Fact]
    public void TheBannerMyScoreAndBoostShowTheUsersOpenRanking()
    {
        // Nothing in the code sets the user's score (the reply that carries it is not in the
        // project): the test sets it.
        global.MyQuestRankingScore = new Model.QuestRankingScore { QuestRankingId = 1, RankCategory = 1, RankNo = 3, Point = 1200 };
        new GameObject("QuestUpdater").AddComponent<QuestUpdater>();
        var bannerObject = new GameObject("RankingBanner");
        bannerObject.SetActive(false);
        var banner = bannerObject.AddComponent<UIQuestRankingBanner>();
        Scene.Set(banner, "tweens", new UITweener[] { Scene.Child<TweenScale>(bannerObject, "Tween") });
        Scene.Wire(banner, bannerObject);
        bannerObject.SetActive(true);
        var shown = (GameObject)Scene.Get(banner, "target");
        Assert.True(Host.RunUntil(() => shown.activeSelf));
        var end = new DateTime(2099, 12, 31, 23, 59, 59);
        Assert.Equal(MenuHelper.GetEventTimeLimit(end), ((UILabel)Scene.Get(banner, "timeLimitLabel")).text);
        banner.OnClickBanner();
        Assert.Equal("QuestRanking", Navigator.CurrentScene);
        Assert.Equal(1, global.SelectQuestRanking.Id);

        var scoreObject = new GameObject("MyScore");
        scoreObject.SetActive(false);
        var score = scoreObject.AddComponent<UIQuestRankingMyScore>();
        Scene.Wire(score, scoreObject);
        scoreObject.SetActive(true);
        PlayerLoop.Frame();
        Assert.Equal(Localization.Format("Label_Quest_Ranking_MyRank", 3), ((UILabel)Scene.Get(score, "myRankLabel")).text);
        Assert.Equal(Localization.Format("Label_Quest_Ranking_MyPoint", 1200), ((UILabel)Scene.Get(score, "myTotalPointLabel")).text);
        Assert.Equal(MenuHelper.GetRankingRankCategoryName(1, true), ((UILabel)Scene.Get(score, "rankCategoryLabel")).text);
        Assert.Equal("Ranks 1 to 100", ((UILabel)Scene.Get(score, "rankRangeLabel")).text);

        var boostObject = new GameObject("Boost");
        boostObject.SetActive(false);
        var boost = boostObject.AddComponent<UIQuestRankingBoostManager>();
        Scene.Wire(boost, boostObject);
        boostObject.SetActive(true);
        new GameObject("QuestItem").AddComponent<UIQuestRankingBoost>();
        var effect = (UILabel)Scene.Get(boost, "boostEffectLabel");
        Assert.True(Host.RunUntil(() => effect.text.Length > 0));
        Assert.Equal(Localization.Get("Label_Quest_Boost_1"), effect.text);
        Assert.True(((GameObject)Scene.Get(boost, "uiParent")).activeSelf);
    }

    /// <summary>
    /// The reward list of a quest: its first-clear reward, and what its scenes may drop, each
    /// marked when the user has dropped it; coins are left out.
    /// </summary>
    [Fact]
    public void TheRewardListShowsTheFirstClearRewardAndTheDropsMarked()
    {
        var go = new GameObject("RewardList");
        go.SetActive(false);
        var list = go.AddComponent<UIRewardList>();
        Scene.Wire(list, go);
        ((GameObject)Scene.Get(list, "scrollView")).AddComponent<UIScrollView>().gameObject.AddComponent<UIPanel>();
        go.SetActive(true);
        var quest = new ParsedQuest { Id = 1, Name = "Forest", AreaName = "North", Category = 1 };
        var scene = new Model.QuestState.QuestScene
        {
            QuestSceneId = 11,
            DropInfoList = new List<Model.QuestState.QuestScene.DropInfo> { new Model.QuestState.QuestScene.DropInfo { type = 3, objectId = 2001 } },
        };
        var state = new Model.QuestState { QuestId = 1, IsClear = 1, QuestSceneList = new List<Model.QuestState.QuestScene> { scene } };
        list.Open(quest, new ParsedQuestCategory { Id = 1, Name = "Plains" }, null, state, false, false);
        Assert.True(Host.RunUntil(() => list.IsOpen() && ((UILabel)Scene.Get(list, "rewardLabel")).text.Length > 0));

        Assert.Equal(MenuHelper.GetRewardItemText("Gasha ticket", 1, 2), ((UILabel)Scene.Get(list, "rewardLabel")).text);
        Assert.Equal("Forest　North", ((UILabel)Scene.Get(list, "questLabel")).text);
        var icons = ((UIGrid)Scene.Get(list, "rewardGrid")).transform.Cast<Transform>().ToArray();
        Assert.Equal(new[] { "Flower", "Bronze sword" }, icons.Select(x => x.GetComponent<UIGiftIcon>().GiftName));
        Assert.Equal(new[] { false, true }, icons.Select(x => x.Find("Dropped").gameObject.activeSelf));
        Assert.Equal(0, ((Scene.Filter)global.InvisibleGlobalFilter).Shown);
        list.OnClickClose();
        Assert.True(Host.RunUntil(() => !list.IsOpen()));
    }
}

/// <summary>The quest screen's parts that need no server: its banners and the order of its quests.</summary>
public sealed class QuestScreenTests : IDisposable
{
    public QuestScreenTests()
    {
        Host.Start();
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
    }

    /// <summary>
    /// Unlocked key quests first, then those with something new, then by order number and id,
    /// both highest first; orders that are all rooms stay in their categories' order.
    /// </summary>
    [Fact]
    public void QuestOrdersSortKeysThenNewThenOrderNumber()
    {
        var categories = new List<QuestCategoryData>
        {
            Category(Order(1, 5, key: false, locked: false, isNew: false), Order(2, 9, key: true, locked: true, isNew: false)),
            Category(Order(3, 1, key: false, locked: false, isNew: true), Order(4, 5, key: false, locked: false, isNew: false), Order(5, 2, key: true, locked: false, isNew: false)),
        };
        Assert.Equal(new long[] { 5, 3, 2, 4, 1 }, categories.GetSortedOrderList().Select(x => x.Quest.Id));

        var rooms = Category(Order(6, 1, key: false, locked: false, isNew: false), Order(7, 9, key: true, locked: false, isNew: true));
        rooms.OrderList.ForEach(x => x.Quest.Category = (long)Constant.Quest.Category.Multi);
        Assert.Equal(new long[] { 6, 7 }, new List<QuestCategoryData> { rooms }.GetSortedOrderList().Select(x => x.Quest.Id));
    }

    /// <summary>
    /// A quest banner opens with its tweens and, once they have played back, hides.
    /// </summary>
    [Fact]
    public void AQuestBannerOpensAndHidesOnceClosed()
    {
        var go = new GameObject("Banner");
        go.SetActive(false);
        var banner = go.AddComponent<UIQuestBanner>();
        var tween = Scene.Child<TweenScale>(go, "Tween");
        tween.duration = 0.1f;
        Scene.Set(banner, "tweens", new UITweener[] { tween });
        Scene.Wire(banner, go);
        go.SetActive(true);
        banner.Set(new QuestCategoryData { QuestCategory = new ParsedQuestCategory { Id = 1, ImageId = "quest_1" } });
        banner.Open();
        Assert.True(Host.RunUntil(() => tween.tweenFactor == 1f));
        Assert.True(go.activeSelf);
        banner.Close();
        Assert.True(banner.IsPlayReverse());
        Assert.True(Host.RunUntil(() => !go.activeSelf));
    }

    static QuestCategoryData Category(params QuestOrderData[] orders)
    {
        return new QuestCategoryData { OrderList = orders.ToList() };
    }

    static QuestOrderData Order(long id, long orderNo, bool key, bool locked, bool isNew)
    {
        return new QuestOrderData
        {
            Quest = new ParsedQuest { Id = id, OrderNo = orderNo, KeyItemId = key ? 1 : 0, Category = 1 },
            State = new Model.QuestState { IsLocked = locked ? 1 : 0, IsNew = isNew ? 1 : 0, QuestSceneList = new List<Model.QuestState.QuestScene>() },
        };
    }
}
