// The item box (unit and equipment lists with the saved sort and filter, selling),
// the room extension bought with premium currency, and gifts, against the game server stand-in.
using System.Collections.Generic;
using System.Linq;
using Bellero.Yatagarasu;
using Network;
using Next;
using UnityEngine;
using Xunit;

public sealed class ItemBoxTests : System.IDisposable
{
    readonly OrganiseHost game = new OrganiseHost();

    public ItemBoxTests()
    {
        // The player (form 11) is in the party; Bran 12 (level 20), Cleo 13 (5) and Dune 14 (8) are not.
        // Twin blades 22 (rarity 2, level 3) and a bronze sword 23 (rarity 1, level 5) lie unused.
        game.Form(11, 1001, 10);
        game.Form(12, 1002, 20);
        game.Form(13, 1003, 5);
        game.Form(14, 1004, 8);
        // Form 11 goes into the party, so the unit list leaves it out. The first test therefore
        // sees only 12, 14 and 13, ordered by level: 20, 8, 5.
        game.PlayerAndParty(11);
        // The twin blades are level 3 and the bronze sword level 5, so the default level order
        // lists 23 before 22.
        game.Equipment(22, 2002, atk: 40, level: 3);
        game.Equipment(23, 2001, atk: 10, level: 5);
    }

    /// <summary>
    /// xUnit calls this after each test because the class is IDisposable, so the host's state never
    /// carries into the next test.
    /// </summary>
    public void Dispose()
    {
        game.Dispose();
    }

    [Fact]
    public void SellingUnitsAndEquipmentPaysGoldAndPiecesAndTakesThemOffTheLists()
    {
        // The list is built from the logged-in user data, so the login has to come before
        // OpenList.
        game.LogIn();
        var units = OpenList<UIItemBoxUnitList>();
        Assert.Equal(new long[] { 12, 14, 13 }, Shown(units));
        // Selecting works as a tap does: it turns on the thumbnail's UIToggle.
        Select(units, 13);
        Select(units, 14);
        Assert.Equal("2 / 10", ((UILabel)OrganiseHost.Get(units, "SelectedNum")).text);
        // The two units sell for 300, which is exactly the gold the user holds after the sale.
        Assert.Equal("300", ((UILabel)OrganiseHost.Get(units, "TotalCostNum")).text);
        units.OnClick_SellItems();
        var confirm = (UISellConfirm)OrganiseHost.Get(units, "sellConfirm");
        // Dune is rare (3): the warning comes first, then the price.
        Assert.Equal(UIItemBoxListBase.Label_Sell_Confirm_Rare_Include, ((UILabel)OrganiseHost.Get(confirm, "lblMessage")).text);
        // There are two yeses because Dune's rarity puts the warning in front of the price
        // confirmation. The first passes the warning and the second accepts the price.
        confirm.OnClickYes();
        confirm.OnClickYes();
        WaitForResultThenOk();
        // The list rebuilds after the reply, so the test waits until only Bran (12) remains.
        Assert.True(Host.RunUntil(() => Shown(units).Length == 1));
        Assert.Equal(new long[] { 12 }, Shown(units));
        Assert.Equal(300, game.Global.UserData.Gold);
        // Selling the two units pays three character pieces.
        Assert.Equal(3, game.Global.UserData.CharacterFormPiece);

        // Only one item box list stays in the scene, since both lists are built as ItemBox
        // screens.
        Object.Destroy(units.gameObject);
        var equipment = OpenList<UIItemBoxEquipmentList>();
        Select(equipment, 23);
        // The bronze sword has rarity 1, so no rare warning appears and a single yes on the
        // confirm sends the sale.
        equipment.OnClick_SellItems();
        ((UISellConfirm)OrganiseHost.Get(equipment, "sellConfirm")).OnClickYes();
        WaitForResultThenOk();
        Assert.True(Host.RunUntil(() => Shown(equipment).Length == 1));
        // 300 from the units plus 20 for the sword gives 320.
        Assert.Equal(320, game.Global.UserData.Gold);
        Assert.Equal(1, game.Global.UserData.EquipmentPiece);

        game.LogIn();
        // The ids are sorted before comparing because the server's order is not what this test
        // checks.
        Assert.Equal(new long[] { 11, 12 }, game.Global.UserData.CharacterFormList.Select(form => form.Id).OrderBy(id => id));
        Assert.Equal(new long[] { 22 }, game.Global.UserData.EquipmentList.Select(item => item.Id));
    }

    /// <summary>
    /// The equipment list follows the saved choice of the sort panel's toggles: by level (the
    /// first key), by rarity, ascending, and without the twin swords.
    /// </summary>
    [Fact]
    public void TheEquipmentListFollowsTheSortAndFilterChosenOnItsPanel()
    {
        game.LogIn();
        var list = OpenList<UIItemBoxEquipmentList>();
        // With the default sort by level, descending, 23 (level 5) comes before 22 (level 3).
        Assert.Equal(new long[] { 23, 22 }, Shown(list));

        list.OnOpenSortSettingsTap();
        // The toggle is built under SortSetting with its equipOrder field set to Rarity.
        var byRarity = Toggle<CRadio>(list.SortSetting, "equipOrder", OrgSelectManager.eSortOrderBy.Rarity);
        byRarity.GetComponent<UIToggle>().value = true;
        // Setting the UIToggle and then calling OnSelect does what a tap would.
        byRarity.OnSelect();
        // Closing the panel applies the choice and saves it.
        OrganiseHost.Tap(list.onCloseSortSettingsTap);
        // Rarity descending puts 22 (rarity 2) before 23 (rarity 1).
        Assert.True(Host.RunUntil(() => Shown(list).SequenceEqual(new long[] { 22, 23 })));

        list.OnOpenSortSettingsTap();
        var ascending = Toggle<CToggleAscend>(list.SortSetting);
        ascending.GetComponent<UIToggle>().value = true;
        ascending.OnClick();
        OrganiseHost.Tap(list.onCloseSortSettingsTap);
        // Ascending rarity turns the order around, giving 23 then 22.
        Assert.True(Host.RunUntil(() => Shown(list).SequenceEqual(new long[] { 23, 22 })));

        list.OnOpenSortSettingsTap();
        var twinSwords = Toggle<CFilter>(list.SortSetting, "equipFilter", OrgSelectManager.eFilterBy.TwinSword);
        // The twin-sword toggle comes up on, because that type is included before the change.
        Assert.True(twinSwords.GetComponent<UIToggle>().value);
        twinSwords.GetComponent<UIToggle>().value = false;
        twinSwords.OnSelect();
        OrganiseHost.Tap(list.onCloseSortSettingsTap);
        Assert.True(Host.RunUntil(() => Shown(list).SequenceEqual(new long[] { 23 })));

        // A cancelled choice goes back to the one saved before the panel opened.
        list.OnOpenSortSettingsTap();
        twinSwords.GetComponent<UIToggle>().value = true;
        twinSwords.OnSelect();
        list.onCancelSortSettingsTap();
        // The twin-sword bit is still clear, so the re-check made on the cancelled panel was never
        // saved.
        Assert.Equal(0, (int)(SortSettings.equipFilter & OrgSelectManager.eFilterBy.TwinSword));
        // The ascending flag and rarity order saved before the cancel are still in place.
        Assert.True(SortSettings.isEquipAscending);
        Assert.Equal(OrgSelectManager.eSortOrderBy.Rarity, SortSettings.equipSortOrderBy);
    }

    [Fact]
    public void ALongTapOnAnItemShowsItsDetail()
    {
        game.LogIn();
        // A current scene is set first, so the long tap has something to navigate from.
        Navigator.Navigate("CommonItemList");
        var list = OpenList<UIItemBoxEquipmentList>();
        // The long tap targets the twin blades' thumbnail (22).
        list.onLongTap(list.Grid.GetComponentsInChildren<UIITemBoxThumbnailItemCtrl>().First(thumb => thumb.equipInfo.UserId == 22).gameObject);
        Assert.Equal("EquipmentDetail", Navigator.CurrentScene);

        var prefabs = new GameObject("Prefabs");
        // The holder is inactive, so the Hit template never acts as a live object. The screen
        // copies it under posTimes, one copy per hit mark.
        prefabs.SetActive(false);
        var hit = OrganiseHost.Child(prefabs, "Hit");
        hit.AddComponent<UISprite>();
        var skill = new GameObject("Skill").AddComponent<UISkillInformationItem>();
        OrganiseHost.Widgets(skill);
        var keep = new GameObject("Keep").AddComponent<EquipmentKeepButton>();
        // The lock starts on; the screen sets it from the user data before any tap.
        keep.GetComponent<UIToggle>().value = true;
        // The screen's serialized fields are given as name and value pairs, as its scene would set
        // them.
        var detail = OrganiseHost.Screen<EquipmetDetailManager>("EquipmentDetail", "charaPartsLoader", new GameObject("Model").AddComponent<Next.Character.CharacterPartsLoader>(),
            "charaPartsLoader2", new GameObject("Model2").AddComponent<Next.Character.CharacterPartsLoader>(), "skill", skill, "slider", new GameObject("Exp").AddComponent<UISlider>(),
            "btnEquipmentKeep", keep, "Cam3d", new GameObject("Camera3D").AddComponent<Camera>(), "peer", new GameObject("Peer").AddComponent<Peering>(),
            "zoom", new GameObject("Zoom").AddComponent<ZoombyCam>(), "posTimes", new GameObject("Times"), "prefabAttackTimes", hit);
        var name = (UILabel)OrganiseHost.Get(detail, "lblEquipmentName");
        // The detail fills in asynchronously, so the test waits for the name before checking the
        // other labels.
        Assert.True(Host.RunUntil(() => name.text == "Twin blades"));
        // The level label reads the item's level 3 over a maximum of 20.
        Assert.Equal(string.Format(Localization.Get("Label_Org_LevelAndMax"), 3, 20), ((UILabel)OrganiseHost.Get(detail, "lblLevel")).text);
        // The attack value 40 is the one seeded for item 22.
        Assert.Equal("40", ((UILabel)OrganiseHost.Get(detail, "lblAtk")).text);
        Assert.Equal(Localization.Get("Label_Org_Filter_TwinSword"), ((UILabel)OrganiseHost.Get(detail, "lblType")).text);
        // Three hit marks, two of them filled.
        Assert.Equal(new[] { "A_UI_Cｍｎ_Icon_Attack_02", "A_UI_Cｍｎ_Icon_Attack_02", "A_UI_Cｍｎ_Icon_Attack_01" },
            ((GameObject)OrganiseHost.Get(detail, "posTimes")).GetComponentsInChildren<UISprite>().Select(mark => mark.spriteName));
        // The keep toggle is now off, because the screen set it from the user data and reset the
        // value given at creation.
        Assert.False(keep.GetComponent<UIToggle>().value);

        // The lock is kept by the server: it is on in the user data, and still after a new login.
        keep.GetComponent<UIToggle>().value = true;
        // Turning the toggle on sends a request. The flag reaches the user data only after the
        // reply, so the test waits for it.
        Assert.True(Host.RunUntil(() => game.Global.UserData.EquipmentList.Find(x => x.Id == 22).KeepFlg == 1));
        game.LogIn();
        Assert.Equal(1, game.Global.UserData.EquipmentList.Find(x => x.Id == 22).KeepFlg);
    }

    [Fact]
    public void ExtendingTheUnitRoomSpendsPremiumCurrency()
    {
        // The currency is seeded on the server before login, so the user data starts at 120.
        game.Server.SetUserValue(game.UserKey, "currency", 120L);
        game.LogIn();
        // The popup gets three labels for its extension message, and the checks below read the
        // third one.
        var popup = OrganiseHost.Screen<UIMessageBoxSoulOrEquipmentMax>("SoulMax", "extensionMessage", OrganiseHost.Children<UILabel>(new GameObject("Lines"), 3),
            "strengthenOrSellObject", new GameObject("StrengthenOrSell"), "extensionObject", new GameObject("Extension"));
        bool closed = false;
        popup.Open(Constant.ObjectType.TYPE_CHARACTER, 120, 4, 100, () => closed = true);
        // Opening with the character type shows the extension part of the popup.
        Assert.True(((GameObject)OrganiseHost.Get(popup, "extensionObject")).activeSelf);
        Assert.Equal(string.Format(Localization.Get("Label_Popup_Confirm_Extention3"), Localization.Get("Label_Popup_Soul"), 4, 100, 200),
            ((UILabel[])OrganiseHost.Get(popup, "extensionMessage"))[2].text);

        // The yes sends the extension request. WaitForResultThenOk then waits for the result box
        // and dismisses it, and only after that is the close callback expected to have run.
        popup.OnClickYes();
        WaitForResultThenOk();
        Assert.True(closed);
        Assert.Equal(105, game.Global.UserData.MaxValueList[0].MaxCharacterCount);
        // The currency drops from 120 to 70.
        Assert.Equal(70, game.Global.UserData.Currency);
        // After a new login the server still holds the larger room and the lower currency.
        game.LogIn();
        Assert.Equal(105, game.Global.UserData.MaxValueList[0].MaxCharacterCount);
        Assert.Equal(70, game.Global.UserData.Currency);
    }

    [Fact]
    public void TakingAGiftAddsItToTheStatusAndTheHomeBadgeCountsTheRest()
    {
        // There are two seeded gifts: the first ends up in goldLabel as 500 and the second in
        // coinLabel as 30.
        game.Row("gift", "id", 1L, "type", 2L, "object_id", 0L, "count", 500L, "message_id", 0L, "caption", "Welcome", "expire_date", "", "insert_date", "2016-01-01 00:00:00");
        game.Row("gift", "id", 2L, "type", 5L, "object_id", 0L, "count", 30L, "message_id", 0L, "caption", "Welcome", "expire_date", "", "insert_date", "2016-01-01 00:00:00");
        game.LogIn();
        var calls = new Calls();
        var badge = new GameObject("Badge");
        OrganiseHost.Child(badge, "Count").AddComponent<UILabel>();
        var gift = OrganiseHost.Screen<HomeGift>("Gift", "giftObject", new GameObject("GiftButton"), "badgeIconObject", badge);
        var status = OrganiseHost.Screen<UIGiftUserStatus>("Status");
        // The unit count's numerator, 4, matches the four forms seeded in the constructor.
        Assert.Equal(Localization.Format("Label_Fraction", 4, 100), ((UILabel)OrganiseHost.Get(status, "unitLabel")).text);
        PlayerLoop.Frame();

        RequestHelper.HomeEnter(calls);
        // HomeEnter brings back the count of untaken gifts, which the badge shows once Show runs.
        Assert.True(Host.RunUntil(() => calls.Count == 1));
        gift.Show();
        Assert.True(badge.activeSelf);
        // Both gifts are still untaken, so the badge reads 2.
        Assert.Equal("2", badge.GetComponentInChildren<UILabel>().text);

        RequestHelper.TakeGift(calls, "1");
        Assert.True(Host.RunUntil(() => calls.Count == 2));
        status.UpdateUserStatus();
        Assert.Equal("500", ((UILabel)OrganiseHost.Get(status, "goldLabel")).text);

        // Two requests are queued back to back, and a count of 4 means both have answered.
        RequestHelper.TakeGift(calls, "2");
        RequestHelper.HomeEnter(calls);
        Assert.True(Host.RunUntil(() => calls.Count == 4));
        status.UpdateUserStatus();
        Assert.Equal("30", ((UILabel)OrganiseHost.Get(status, "coinLabel")).text);
        gift.Show();
        // With no gifts left, the badge is hidden.
        Assert.False(badge.activeSelf);
        // The callbacks arrive in the same order as the requests were sent.
        Assert.Equal(new[] { "OnHomeEnter", "OnTakeGift", "OnTakeGift", "OnHomeEnter" }, calls.ToArray());

        // A gift taken before is refused: the message says why, and the home screen stays.
        var errors = Scene.Errors();
        RequestHelper.TakeGift(calls, "1");
        Assert.True(Host.RunUntil(() => errors.Count > 0));
        // Extra frames give any scene change time to happen before the test checks that Home stays
        // and that only one message appeared.
        PlayerLoop.RunFrames(5);
        Assert.Equal(new[] { "This gift is no longer in the present box." }, errors);
        Assert.Equal("Home", Navigator.CurrentScene);
    }

    [Fact]
    public void ARefusedSaleKeepsTheGold()
    {
        game.Row("gift", "id", 1L, "type", 2L, "object_id", 0L, "count", 500L, "message_id", 0L, "caption", "Welcome", "expire_date", "", "insert_date", "2016-01-01 00:00:00");
        game.LogIn();
        var calls = new Calls();
        // The gift is not awaited. The sale is queued after it, so a count of 2 below means both
        // have answered.
        RequestHelper.TakeGift(calls, "1");
        // The reply to a sale of equipment the user lacks carries no gold.
        Scene.Errors();
        // The user owns no item with id 99.
        RequestHelper.SellEquipment(calls, "99");
        Assert.True(Host.RunUntil(() => calls.Count == 2));
        Assert.Equal("OnSellEquipmentFailed E1305", calls[1]);
        // The gold is still the 500 from the gift, so the failed sale added nothing.
        Assert.Equal(500, game.Global.UserData.Gold);
    }

    /// <summary>An item box list as its scene holds it; answers once its list is built.</summary>
    T OpenList<T>() where T : UIItemBoxListBase
    {
        // The global menu is created only once, because later lists reuse the existing instance.
        if (UniqueComponent<UIGlobalMenu>.Instance == null) new GameObject("GlobalMenu").AddComponent<UIGlobalMenu>();
        var prefabs = new GameObject("Prefabs");
        // The prefab holder is inactive, so the Page and Item templates stay dormant and are only
        // copied.
        prefabs.SetActive(false);
        var page = OrganiseHost.Child(prefabs, "Page");
        // Each page template has an inner Grid, which is where Shown looks for a page's
        // thumbnails.
        OrganiseHost.Child(page, "Grid").AddComponent<UIGrid>();
        var item = OrganiseHost.Child(prefabs, "Item");
        item.AddComponent<UIITemBoxThumbnailItemCtrl>();
        var view = new GameObject("View");
        view.AddComponent<UIPanel>();
        view.AddComponent<UIScrollView>();
        // This is the visible grid that holds the pages inside the scroll view.
        var grid = OrganiseHost.Child(view, "Grid").AddComponent<UIGrid>();
        grid.gameObject.AddComponent<UICenterOnChild>();
        var hide = new GameObject("Hide").AddComponent<UIGrid>();
        // HideGrid uses custom sorting.
        hide.sorting = UIGrid.Sorting.Custom;
        var sortSetting = new GameObject("SortSetting");
        // The sort panel starts inactive, as it does before OnOpenSortSettingsTap.
        sortSetting.SetActive(false);
        var list = OrganiseHost.Screen<T>("ItemBox", "prefabPage", page, "prefabItem", item, "HideGrid", hide, "Grid", grid, "SortSetting", sortSetting,
            "globalCam", new GameObject("Camera").AddComponent<Camera>(), "sellConfirm", OrganiseHost.Screen<UISellConfirm>("SellConfirm"));
        // The list is returned only once it reports ready and shows at least one thumbnail.
        Assert.True(Host.RunUntil(() => list.bReady && Shown(list).Length > 0));
        return list;
    }

    /// <summary>The user ids of the listed thumbnails, page by page.</summary>
    static long[] Shown(UIItemBoxListBase list)
    {
        // Page entries that are null are skipped. Each thumbnail's user id comes from its
        // equipment info, or from its unit info when there is no equipment info.
        return list.Grid.GetChildList().Where(page => page != null).SelectMany(page => page.Find("Grid").Cast<Transform>())
            .Select(thumb => thumb.GetComponent<UIITemBoxThumbnailItemCtrl>())
            .Select(thumb => thumb.equipInfo != null ? thumb.equipInfo.UserId : thumb.unitInfo.UserId).ToArray();
    }

    static void Select(UIItemBoxListBase list, long userId)
    {
        // This picks the first thumbnail with that user id and turns its toggle on, as a tap
        // would.
        list.Grid.GetComponentsInChildren<UIITemBoxThumbnailItemCtrl>()
            .First(thumb => (thumb.equipInfo != null ? thumb.equipInfo.UserId : thumb.unitInfo.UserId) == userId)
            .GetComponent<UIToggle>().value = true;
    }

    static void WaitForResultThenOk()
    {
        var window = (GameObject)OrganiseHost.Get(UIMessageBox.Instance, "window");
        // The message box window opens when the request's result arrives.
        Assert.True(Host.RunUntil(() => window.activeSelf));
        UIMessageBox.Instance.OnClickOk();
        // Waiting for the box to close keeps the next step from running while it is still open.
        Assert.True(Host.RunUntil(() => !UIMessageBox.Instance.IsOpen()));
    }

    /// <summary>A toggle of the equipment's sort panel (under it, as the panel holds them) with its fields.</summary>
    static T Toggle<T>(GameObject panel, params object[] fields) where T : MonoBehaviour
    {
        var go = OrganiseHost.Child(panel, typeof(T).Name);
        // The object is kept inactive while sortPlace and the given fields are set, and is
        // activated only after that.
        go.SetActive(false);
        go.AddComponent<UIToggle>();
        var script = go.AddComponent<T>();
        OrganiseHost.Set(script, "sortPlace", SortPlace.SelectEquipment);
        OrganiseHost.Set(script, fields);
        go.SetActive(true);
        return script;
    }

    /// <summary>
    /// Each callback is recorded by name, with the error code on failures, so tests can check both
    /// the count and the order of replies.
    /// </summary>
    sealed class Calls : List<string>, HomeEnterListener.IEventListener, TakeGiftListener.IEventListener, SellEquipmentListener.IEventListener
    {
        public void OnHomeEnter(HomeEnterResponse response) { Add("OnHomeEnter"); }
        public void OnHomeEnterFailed(string errorCode) { Add("OnHomeEnterFailed " + errorCode); }
        public void OnTakeGift(TakeGiftResponse response) { Add("OnTakeGift"); }
        public void OnTakeGiftFailed(string errorCode) { Add("OnTakeGiftFailed " + errorCode); }
        public void OnSellEquipment(SellEquipmentResponse response) { Add("OnSellEquipment"); }
        public void OnSellEquipmentFailed(string errorCode, SellEquipmentResponse response) { Add("OnSellEquipmentFailed " + errorCode); }
    }
}
