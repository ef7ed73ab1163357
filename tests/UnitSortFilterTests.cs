// The customise unit list (CustomizeList, CustomizeSort, CustomizeSortDrawer) and the
// sort window (UISortWindow, UISortTypeItem, UISortFilterItem).
using System.Collections.Generic;
using System.Linq;
using Next;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks two sort-and-filter paths for unit lists against the same four units in Units. In the
/// first, CustomizeList fills a UIGrid with copies of a template icon in the order CustomizeSort
/// gives. Each change to the weapon filter or sort type is applied by setting FilterFlag and
/// letting two frames run. The second path is UISortWindow, which keeps the user's choice apart
/// from the GridBase it sorts until OnClickSort hands it over. Every test builds its own scene
/// objects through OrganiseHost, and Dispose resets the player loop between tests.
/// </summary>
public sealed class UnitSortFilterTests : System.IDisposable
{
    // Bran (level 50, rarity 1, twin swords), Cleo (30, 5, staff), Aria (30, 3, sword), Dune (10, 5, no weapon type).
    static List<UnitData> Units()
    {
        return new List<UnitData>
        {
            new UnitData { Id = 1, BookNo = 1, IconImageId = "1001", Level = 30, Rarity = 3, WeaponType = 1, AttributeId = 1 },
            new UnitData { Id = 2, BookNo = 2, IconImageId = "1002", Level = 50, Rarity = 1, WeaponType = 2, AttributeId = 2 },
            new UnitData { Id = 3, BookNo = 3, IconImageId = "1003", Level = 30, Rarity = 5, WeaponType = 3, AttributeId = 3 },
            new UnitData { Id = 4, BookNo = 4, IconImageId = "1004", Level = 10, Rarity = 5, WeaponType = 0, AttributeId = 0 },
        };
    }

    public UnitSortFilterTests()
    {
        // Each test starts from a user with an empty party list, so party order only comes from a
        // unit's own AddData.
        Host.Start().UserData = new Model.User { PartyList = new List<Model.User.Party>() };
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
    }

    [Fact]
    public void TheListShowsUnitsByLevelHidesAFilteredWeaponTypeAndResortsByRarity()
    {
        var sort = OrganiseHost.Screen<CustomizeSort>("Sort", "sortTypeArray", new[] { CustomizeSort.SortType.Level, CustomizeSort.SortType.Rarity });
        var view = new GameObject("View");
        view.AddComponent<UIPanel>();
        var scrollView = view.AddComponent<UIScrollView>();
        var grid = OrganiseHost.Child(view, "Grid").AddComponent<UIGrid>();
        var prefabs = new GameObject("Prefabs");
        // The template icon sits under an inactive parent, so it never runs as an entry itself;
        // only the grid's children count as shown units.
        prefabs.SetActive(false);
        var icon = OrganiseHost.Child(prefabs, "Icon");
        OrganiseHost.Widgets(icon.AddComponent<CustomizeIconDrawer>());
        icon.AddComponent<UIDragScrollView>();
        var windowDrawer = OrganiseHost.Screen<CustomizeSortWindowDrawer>("SortWindow", "customizeSort", sort);
        var list = OrganiseHost.Screen<CustomizeList>("List", "viewGrid", grid, "scrollView", scrollView, "unitObjectParts", icon,
            "customizeSort", sort, "customizeSortWindowDrawer", windowDrawer);
        OrganiseHost.Screen<CustomizeSortDrawer>("SortButton", "customizeSort", sort, "customizeList", list, "sortTypeDrawInfo", new[]
        {
            new CustomizeSortDrawer.SortTypeDrawInfo { SortType = CustomizeSort.SortType.Level, LocalizeKey = "Label_Org_Sort_Level" },
            new CustomizeSortDrawer.SortTypeDrawInfo { SortType = CustomizeSort.SortType.Rarity, LocalizeKey = "Label_Org_Sort_Rare" },
        });

        list.Set(Units());
        Assert.True(Host.RunUntil(() => grid.transform.childCount == 4));
        // Level descends and so does the tie-break: units 3 and 1 both have level 30, and 3 comes
        // first because of its higher book number.
        Assert.Equal(new long[] { 2, 3, 1, 4 }, Shown(grid));

        // The twin swords (weapon type 2, slot 1) are left out; a unit without a weapon type stays.
        sort.SetWeaponTypeFilter(1, false);
        sort.FilterFlag = true;
        // The list only re-sorts after FilterFlag is set and frames have run; reading the grid
        // earlier would still show unit 2.
        PlayerLoop.RunFrames(2);
        Assert.Equal(new long[] { 3, 1, 4 }, Shown(grid));

        sort.SortTypeValue = CustomizeSort.SortType.Rarity;
        sort.FilterFlag = true;
        PlayerLoop.RunFrames(2);
        // By rarity, descending: units 4 and 3 both have rarity 5 and keep the higher book number
        // first, then unit 1 with rarity 3; unit 2 stays filtered out.
        Assert.Equal(new long[] { 4, 3, 1 }, Shown(grid));
    }

    [Fact]
    public void ANewUnitListAfterAResortGetsAnIconForEachUnit()
    {
        var sort = OrganiseHost.Screen<CustomizeSort>("Sort", "sortTypeArray", new[] { CustomizeSort.SortType.Level });
        var view = new GameObject("View");
        view.AddComponent<UIPanel>();
        var grid = OrganiseHost.Child(view, "Grid").AddComponent<UIGrid>();
        var prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        var icon = OrganiseHost.Child(prefabs, "Icon");
        OrganiseHost.Widgets(icon.AddComponent<CustomizeIconDrawer>());
        icon.AddComponent<UIDragScrollView>();
        var list = OrganiseHost.Screen<CustomizeList>("List", "viewGrid", grid, "scrollView", view.AddComponent<UIScrollView>(), "unitObjectParts", icon,
            "customizeSort", sort, "customizeSortWindowDrawer", OrganiseHost.Screen<CustomizeSortWindowDrawer>("SortWindow", "customizeSort", sort));
        // Sorting a two-unit list and then setting a four-unit one checks that the grid grows to
        // an icon per unit instead of keeping the earlier count.
        list.Set(Units().Take(2).ToList());
        Assert.True(Host.RunUntil(() => grid.transform.childCount == 2));
        list.ReSortFilterList();
        PlayerLoop.RunFrames(2);

        list.Set(Units());
        Assert.True(Host.RunUntil(() => grid.transform.childCount == 4));
        Assert.Equal(new long[] { 2, 3, 1, 4 }, Shown(grid));
    }

    /// <summary>Ascending by level then book number, party members first when asked; each figure filters on its own.</summary>
    [Fact]
    public void SortAndFilterOrdersAscendingPutsPartyMembersFirstAndFiltersEachFigure()
    {
        var sort = OrganiseHost.Screen<CustomizeSort>("Sort", "sortTypeArray", new[] { CustomizeSort.SortType.Level });
        var units = Units();
        sort.SetDescending(false);
        // Ascending turns the whole order around, tie-break included: level 10, then the two
        // level-30 units by book number 1 before 3, then level 50.
        Assert.Equal(new long[] { 4, 1, 3, 2 }, sort.SortAndFilter(units, false).Select(unit => unit.Id));
        // A party number of 0 still marks unit 3 as a party member, so it goes ahead of the level
        // order when party members come first.
        units[2].AddData[UnitFusionBase.PartyNumberKey] = 0;
        Assert.Equal(new long[] { 3, 4, 1, 2 }, sort.SortAndFilter(units, true).Select(unit => unit.Id));

        sort.SetRarityFilter(4, false);
        // Rarity slot 4 stands for rarity 5 here and removes units 3 and 4. Filter keeps the input
        // order rather than sorting.
        Assert.Equal(new long[] { 1, 2 }, sort.Filter(units).Select(unit => unit.Id));
        sort.SetRarityFilter(4, true);
        sort.SetElementFilter(0, false);
        sort.SetWeaponTypeFilter(2, false);
        // Element slot 0 removes unit 1 (attribute 1) and weapon slot 2 removes unit 3 (weapon
        // type 3). Unit 4 has type 0 and attribute 0, so it matches no slot and stays.
        Assert.Equal(new long[] { 2, 4 }, sort.Filter(units).Select(unit => unit.Id));
    }

    [Fact]
    public void TheSortWindowHandsItsChoiceToTheGridAndShowsItAgain()
    {
        var grid = new GameObject("Grid").AddComponent<GridBase>();
        // The grid starts disabled so that its being enabled afterwards shows OnClickSort reached
        // it.
        grid.enabled = false;
        var prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        var typeItem = OrganiseHost.Child(prefabs, "Type");
        var type = typeItem.AddComponent<UISortTypeItem>();
        OrganiseHost.Widgets(type);
        OrganiseHost.Set(type, "toggle", typeItem.AddComponent<UIToggle>());
        var filterItem = OrganiseHost.Child(prefabs, "Filter");
        var filter = filterItem.AddComponent<UISortFilterItem>();
        OrganiseHost.Widgets(filter);
        OrganiseHost.Set(filter, "toggle", filterItem.AddComponent<UIToggle>());
        var lists = new GameObject("Lists");
        var window = OrganiseHost.Screen<UISortWindow>("SortWindow", "grid", grid, "sortTypeGrid", Grid(lists), "sortFilterGrid1", Grid(lists),
            "sortFilterGrid2", Grid(lists), "sortFilterGrid3", Grid(lists), "sortTypeItem", typeItem, "sortFilterItem", filterItem);

        window.Open();
        Item<UISortTypeItem>(lists, item => item.SortType == GridBase.SortType.Rarity).OnClick();
        var twinSword = Item<UISortFilterItem>(lists, item => item.FilterType == GridBase.FilterType.TwinSword);
        twinSword.IsSelect = false;
        // One order change turns the window's order to ascending, as the grid then receives.
        window.OnClickOrderChange();
        window.OnClickSort();
        Assert.Equal(GridBase.SortType.Rarity, grid.SortInfoData.Type1);
        Assert.Equal(GridBase.OrderType.Ascending, grid.SortInfoData.OrderType1);
        // MultiFilter lists the filters the user switched off, not the ones left on.
        Assert.Equal(new[] { GridBase.FilterType.TwinSword }, grid.SortInfoData.MultiFilter);
        Assert.True(grid.enabled);

        // Changes left without OnClickSort are dropped when the window opens again.
        twinSword.IsSelect = true;
        window.OnClickOrderChange();
        // Open brings back the last applied choice: the filter is deselected again and the second
        // order change is undone, so the label reads ascending.
        window.Open();
        Assert.False(twinSword.IsSelect);
        Assert.Equal(1, lists.GetComponentsInChildren<UISortFilterItem>(true).Count(item => !item.IsSelect));
        Assert.True(Item<UISortTypeItem>(lists, item => item.SortType == GridBase.SortType.Rarity).IsSelect);
        Assert.Equal(Localization.Get("Label_Sort_Order_Ascending"), ((UILabel)OrganiseHost.Get(window, "orderLabel")).text);
    }

    static long[] Shown(UIGrid grid)
    {
        // Reads each grid child's unit Id in the grid's child order, which is the order the list
        // drew them in.
        return grid.GetChildList().Select(child => child.GetComponent<CustomizeIconDrawer>().GetData().Id).ToArray();
    }

    static UIGrid Grid(GameObject parent)
    {
        return OrganiseHost.Child(parent, "Grid").AddComponent<UIGrid>();
    }

    static T Item<T>(GameObject lists, System.Func<T, bool> match) where T : Component
    {
        // Searches inactive children too, because the window builds its items from templates under
        // an inactive parent; First throws if nothing matches.
        return lists.GetComponentsInChildren<T>(true).First(match);
    }
}
