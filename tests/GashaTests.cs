// The gasha screen (UIGasha, its cards and confirm box), the play scene (GashaPlayManager)
// and the gasha windows, against the game server stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using Bellero.Yatagarasu;
using Next;
using UnityEngine;
using Xunit;

public sealed class GashaTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();
    readonly string userKey;
    readonly List<string> errors;

    public GashaTests()
    {
        userKey = Scene.Login(server, "Gasha");
        errors = Scene.Errors();
    }

    public void Dispose()
    {
        Scene.End(server);
    }

    [Fact]
    public void TheScreenListsTheGroupsAndDrawsFreeOrRefusesAPaidDrawWithoutCurrency()
    {
        var masters = new GameObject("GashaMasters").AddComponent<Next.Gasha.Data.Masters>();
        var confirm = Host.Add("Confirm", typeof(UIGashaConfirmBox)).GetComponent<UIGashaConfirmBox>();
        Scene.Wire(confirm, confirm.gameObject);
        var gasha = UIGashaScreen(confirm);

        // Two groups on the unit tab: the friend gasha alone, the two premium gashas in one card.
        var grid = (UIGrid)Scene.Get(gasha, "UnitGrid");
        Assert.True(Host.RunUntil(() => grid.transform.childCount == 2));
        Assert.Equal(new[] { "Friend gasha" }, Draws(grid.transform.GetChild(0)));
        Assert.Equal(new[] { "Premium gasha", "Premium gasha x10" }, Draws(grid.transform.GetChild(1)));
        Assert.Equal(1, UniqueComponent<gv>.Instance.FreeFpGashaList.Id);

        // The friend gasha is free now: the box says so, Yes draws and the play scene opens.
        Scene.Tap(grid.transform.GetChild(0), "Draw0");
        Assert.True(confirm.IsOpen());
        Assert.True(((UILabel)Scene.Get(confirm, "freeConfirm")).enabled);
        Assert.False(((UILabel)Scene.Get(confirm, "gashaCost")).enabled);
        confirm.OnClickYes();
        Assert.True(Host.RunUntil(() => Navigator.CurrentScene == "GashaPlay"));
        Assert.Single(UniqueComponent<gv>.Instance.NewAcquiredData);
        Assert.Equal(1, UniqueComponent<gv>.Instance.SelectedGasha.Id);

        // The premium gasha costs 50 of a currency the new user lacks: the box shows the balance
        // after it, and the server refuses the draw.
        Navigator.GoToPrevious();
        Scene.Tap(grid.transform.GetChild(1), "Draw0");
        Assert.Equal("[4b3000]" + Localization.Format("Label_Gasha_After_Purchase_Item", MenuHelper.GetItemName((long)Constant.ObjectType.TYPE_CURRENCY), -50), ((UILabel)Scene.Get(confirm, "afterPurchaseItem")).text);
        confirm.OnClickYes();
        Assert.True(Host.RunUntil(() => errors.Count > 0));
        Assert.Equal(new[] { "You do not have enough to draw." }, errors);
        Assert.Equal("Gasha", Navigator.CurrentScene);

        // With the currency the paid draw goes through.
        server.SetUserValue(userKey, "currency", 50L);
        Scene.Tap(grid.transform.GetChild(1), "Draw0");
        confirm.OnClickYes();
        Assert.True(Host.RunUntil(() => Navigator.CurrentScene == "GashaPlay"));
        Assert.Equal(2, UniqueComponent<gv>.Instance.SelectedGasha.Id);

        // The shop button opens the shop once the server finds it out of maintenance.
        Navigator.GoToPrevious();
        gasha.OnClick_ShopButton();
        Assert.True(Host.RunUntil(() => Navigator.CurrentScene == "Shop"));
        Assert.Single(errors);
    }

    /// <summary>
    /// Leaving the screen after its list has come but before the master data has loaded: when
    /// the masters load, nothing is started on the screen that is gone.
    /// </summary>
    [Fact]
    public void LeavingBeforeTheMastersHaveLoadedStartsNothingOnTheScreenThatIsGone()
    {
        var logged = new List<string>();
        Application.RegisterLogCallback((text, stackTrace, type) => { if (type != LogType.Log) logged.Add(text); });
        try
        {
            // The masters of the scene, not woken yet: their load has not begun.
            var holder = new GameObject("GashaMasters");
            holder.SetActive(false);
            var masters = holder.AddComponent<Next.Gasha.Data.Masters>();
            Next.Gasha.Data.Masters.Instance = masters;
            var gasha = UIGashaScreen(null);
            Assert.True(Host.RunUntil(() => Scene.Get(gasha, "gashaGetListResponse") != null));
            UnityEngine.Object.Destroy(gasha.gameObject);
            PlayerLoop.Frame();
            holder.SetActive(true);
            Assert.True(Host.RunUntil(() => masters.IsLoaded));
            PlayerLoop.RunFrames(2);
            Assert.Empty(logged);
        }
        finally
        {
            Application.RegisterLogCallback(null);
        }
    }

    /// <summary>
    /// The play scene shows each prize on its stage (equipment or unit) in order; a tap moves on,
    /// skip ends them all and the scene goes back to the gasha screen.
    /// </summary>
    [Fact]
    public void ThePlaySceneShowsEachPrizeOnItsStageInOrderUntilSkipped()
    {
        Navigator.Navigate("GashaPlay");
        var global = UniqueComponent<gv>.Instance;
        global.NewAcquiredData = new Network.AcquiredGashaData(Equipments(2001), Forms(1001, 1001), null);
        global.NewAcquiredGashaIndex = 0;
        var stage = new GameObject("Stage");
        stage.SetActive(false);
        var manager = stage.AddComponent<GashaPlayManager>();
        var unitFlow = Scene.Child<GashaPlayFlow>(stage, "UnitFlow");
        var equipFlow = Scene.Child<GashaPlayFlow>(stage, "EquipFlow");
        Scene.Set(manager, "unitGashaParents", new List<GameObject> { unitFlow.gameObject });
        Scene.Set(manager, "equipGashaParents", new List<GameObject> { equipFlow.gameObject });
        Scene.Set(manager, "unitGashaPlayFlow", unitFlow);
        Scene.Set(manager, "equipGashaPlayFlow", equipFlow);
        Scene.Set(manager, "environmentLightSetter", Scene.Child<EnvironmentLightSetter>(stage, "Light"));
        stage.SetActive(true);
        PlayerLoop.RunFrames(2);

        Assert.True(equipFlow.gameObject.activeSelf);
        Assert.False(unitFlow.gameObject.activeSelf);
        equipFlow.OnClick();
        PlayerLoop.RunFrames(2);
        Assert.Equal(1, global.NewAcquiredGashaIndex);
        Assert.False(equipFlow.gameObject.activeSelf);
        Assert.True(unitFlow.gameObject.activeSelf);
        unitFlow.OnClick();
        PlayerLoop.RunFrames(2);
        Assert.Equal(2, global.NewAcquiredGashaIndex);
        Assert.True(unitFlow.gameObject.activeSelf);
        unitFlow.OnClickSkip();
        Assert.True(Host.RunUntil(() => Navigator.CurrentScene == "Gasha"));
        Assert.False(unitFlow.gameObject.activeSelf);
    }

    /// <summary>
    /// The rates window shows a unit's name, figures and skill lines; the extra-reward window
    /// names each reward from the master rows and reports its end; the review window shows the
    /// prizes, opens a prize's detail and reports the button it was closed with.
    /// </summary>
    [Fact]
    public void TheRatesExtraRewardAndReviewWindowsShowTheirDataAndReportTheirButtons()
    {
        var masters = new GameObject("GashaMasters").AddComponent<Next.Gasha.Data.Masters>();
        Assert.True(Host.RunUntil(() => masters.IsLoaded));

        var info = Window<UIGashaDischargeInfoWindow>("Rates", window =>
        {
            var line = new GameObject("Line");
            Scene.Child<UILabel>(line, "Line1");
            Scene.Child<UILabel>(line, "Line2");
            Scene.Set(window, "lineSkillName", line);
            Scene.Set(window, "line", line);
            Scene.Set(window, "skillCategories", new[] { Constant.SkillCategory.Active, Constant.SkillCategory.Leader });
            var thumbnail = Scene.Child<UIGashaResultThumbnail>(window.gameObject, "Thumbnail");
            Scene.Wire(thumbnail, thumbnail.gameObject);
            Scene.Set(window, "thumbnail", thumbnail);
        });
        info.Open(masters.CharacterForms[1001]);
        Assert.True(info.IsOpen());
        Assert.EndsWith("Aria Lv.1", ((UILabel)Scene.Get(info, "nameLabel")).text);
        Assert.Equal("120", ((UILabel)Scene.Get(info, "hpLabel")).text);
        var lines = ((GameObject)Scene.Get(info, "ListParent")).transform;
        Assert.Equal(2, lines.childCount);
        info.OnClickClose();
        PlayerLoop.RunFrames(2);
        Assert.Equal(0, lines.childCount);

        var extra = Window<UIGashaExtraRewardWindow>("Extra", window =>
        {
            var item = new GameObject("Item").AddComponent<UIGashaExtraRewardItem>();
            Scene.Set(item, "rewardNameLabelList", Enumerable.Range(0, 3).Select(i => Scene.Child<UILabel>(item.gameObject, "Name" + i)).ToList());
            Scene.Set(item, "thumbnailList", Enumerable.Range(0, 3).Select(i => Scene.Child<UIUnitThumbnail>(item.gameObject, "Thumbnail" + i)).ToList());
            Scene.Set(item, "specialSkillIconList", Enumerable.Range(0, 3).Select(i => new GameObject("Icon" + i)).ToList());
            Scene.Set(window, "gashaExtra", item);
        });
        bool finished = false;
        extra.Open(new List<Model.GashaExtraRewardData>
        {
            new Model.GashaExtraRewardData { Caption = "Bonus", Type = (long)Constant.ObjectType.TYPE_ITEM, ObjectId = 20, Count = 2 },
            new Model.GashaExtraRewardData { Caption = "Bonus", Type = (long)Constant.ObjectType.TYPE_EQUIPMENT, ObjectId = 2001, Count = 1 },
            new Model.GashaExtraRewardData { Caption = "Bonus", Type = (long)Constant.ObjectType.TYPE_CHARACTER, ObjectId = 1001, Count = 1 },
        }, () => finished = true);
        var names = (List<UILabel>)Scene.Get(Scene.Get(extra, "gashaExtra"), "rewardNameLabelList");
        Assert.True(Host.RunUntil(() => extra.IsOpen() && names[2].gameObject.activeSelf));
        Assert.Equal(Localization.Format("Label_Gasha_Get_ExtraReward", "Bonus"), ((UILabel)Scene.Get(extra, "messageLabel")).text);
        Assert.Contains("Gasha ticket", names[0].text);
        Assert.Contains("Bronze sword", names[1].text);
        Assert.Contains("Aria", names[2].text);
        extra.Close();
        Assert.True(finished);

        // Two drawn units, not kept yet (as a guaranteed slot makes them): each has its slot.
        var global = UniqueComponent<gv>.Instance;
        global.NewEquipments = new List<Model.User.Equipment>();
        global.NewCharacters = Forms(1001, 1001);
        global.NewCharacters[1].Level = 2;
        global.NewAcquiredData = new Network.AcquiredGashaData(global.NewEquipments, global.NewCharacters, null);
        var holder = new GameObject("Holder").AddComponent<GashaResultDataHolder>();
        var review = Window<UIGashaReviewWindow>("Review", window =>
        {
            Scene.Set(window, "dataHolder", holder);
            Scene.Set(window, "thumbnails", Enumerable.Range(0, 3).Select(i =>
            {
                var slot = Scene.Child<UIGashaResultThumbnail>(window.gameObject, "Slot" + i);
                Scene.Wire(slot, slot.gameObject);
                ((Component)Scene.Get(slot, "thumbnail")).name = "Thumbnail" + i;
                return slot;
            }).ToArray());
        });
        var selected = new List<UIGashaReviewWindow.Selected>();
        review.Open(selected.Add);
        var thumbnails = ((UIGashaResultThumbnail[])Scene.Get(review, "thumbnails")).Select(slot => (UIUnitThumbnail)Scene.Get(slot, "thumbnail")).ToArray();
        Assert.Equal(1001, thumbnails[0].UnitData.Id);
        Assert.Equal(1001, thumbnails[1].UnitData.Id);
        Assert.False(thumbnails[2].gameObject.activeSelf);
        thumbnails[1].OnClick();
        Assert.Equal("UnitDetail", Navigator.CurrentScene);
        Assert.Equal(1001, holder.UnitInfo.MasterId);
        Assert.Equal(2, holder.Level);
        review.OnClickReview();
        Assert.Equal(new[] { UIGashaReviewWindow.Selected.Review }, selected);
        review.Open(selected.Add);
        review.OnBackButtonPressed();
        Assert.Equal(new[] { UIGashaReviewWindow.Selected.Review, UIGashaReviewWindow.Selected.Through }, selected);
    }

    static List<Model.User.Equipment> Equipments(params long[] ids)
    {
        return ids.Select(id => new Model.User.Equipment { EquipmentId = id, Level = 1 }).ToList();
    }

    static List<Model.User.CharacterForm> Forms(params long[] ids)
    {
        return ids.Select(id => new Model.User.CharacterForm { CharacterFormId = id, Level = 1 }).ToList();
    }

    /// <summary>A popup as its scene holds it: the fields set by set, the rest wired, then woken.</summary>
    static T Window<T>(string name, Action<T> set) where T : UIPopupBase
    {
        var go = new GameObject(name);
        go.SetActive(false);
        var window = go.AddComponent<T>();
        set(window);
        Scene.Wire(window, go);
        go.SetActive(true);
        return window;
    }

    static string[] Draws(Transform card)
    {
        return card.GetComponentsInChildren<UILabel>(true).Select(label => label.text).ToArray();
    }

    /// <summary>The gasha screen as its scene holds it: three tabs of scroll views with wrapped grids.</summary>
    static UIGasha UIGashaScreen(UIGashaConfirmBox confirm)
    {
        var screen = new GameObject("Gasha");
        screen.SetActive(false);
        var gasha = screen.AddComponent<UIGasha>();
        var node = new GameObject("Node");
        node.AddComponent<UIGashaNode>();
        var particle = new GameObject("Particle");
        particle.AddComponent<GashaEffectController>();
        Scene.Set(gasha, "nodePrefab", node);
        Scene.Set(gasha, "refParticle", particle);
        Scene.Set(gasha, "gashaConfirmBox", confirm);
        Scene.Set(gasha, "batchObjects", new GameObject[0]);
        Scene.Set(gasha, "gashaTabs", new List<UIGasha.GashaTab>());
        Scene.Wire(gasha, screen);
        foreach (var tab in new[] { "Unit", "Equipment", "Special" })
        {
            ((UIGrid)Scene.Get(gasha, tab + "Grid")).gameObject.AddComponent<UIWrapContent>();
            ((UIScrollView)Scene.Get(gasha, tab + "ScrollView")).gameObject.AddComponent<UIPanel>();
        }
        screen.SetActive(true);
        return gasha;
    }
}
