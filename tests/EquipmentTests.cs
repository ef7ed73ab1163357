// Equipping a party member (ConfirmManager, ConfirmSlotCtrl, DifferEquipCtrl) against
// the game server stand-in, and the stat difference list (DifferenceRec).
using System.Linq;
using Next;
using UnityEngine;
using Xunit;

public sealed class EquipmentTests : System.IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own game host, released
    /// again in Dispose.
    /// </summary>
    readonly OrganiseHost game = new OrganiseHost();

    public EquipmentTests()
    {
        // Bran (form 12, twin swords) wears twin blades 21 (ATK 25); the blades 22 (ATK 40) lie unused.
        game.Form(11, 1001, 10);
        // Form 12 has ATK 60 and wears blades 21 (ATK 25), so its shown ATK is 85; with blades 22
        // (ATK 40) it would be 100.
        game.Form(12, 1002, 20, hp: 300, atk: 60, def: 40, weaponId: 21);
        game.Equipment(21, 2002, atk: 25);
        game.Equipment(22, 2002, atk: 40);
        // The party order puts form 12 in the second slot, so the test reads `slots[1]`.
        game.PlayerAndParty(11, 12);
        // The login comes after all forms and equipment are declared, so the data it delivers
        // holds them.
        game.LogIn();
    }

    public void Dispose()
    {
        game.Dispose();
    }

    [Fact]
    public void RecommendShowsTheDifferenceAndEquipsOnYesAndClothOutUnequips()
    {
        // Each label column has three labels, one per stat row (HP, ATK, DEF in the asserts
        // below), and there are five equipment thumbnails.
        var differ = OrganiseHost.Screen<DifferEquipCtrl>("DifferEquip", "prefabAAISimple", Prefab<ArmedAbilityItemDrawer>(), "Table", new GameObject("Table"),
            "lblBefore", Labels(), "lblAfter", Labels(), "lblSign", Labels(), "lblDiff", Labels(), "thmEquip", Thumbnails());
        ((GameObject)OrganiseHost.Get(differ, "Table")).AddComponent<UITable>();
        differ.gameObject.AddComponent<UIPanel>();
        differ.gameObject.AddComponent<UIScrollView>();
        // The difference screen starts hidden; the recommend tap is what shows it.
        differ.gameObject.SetActive(false);
        var slots = new[] { Slot(), Slot() };
        var manager = OrganiseHost.Screen<ConfirmManager>("ConfirmEquipment", "differEquip", differ, "slots", slots);
        Assert.True(Host.RunUntil(() => manager.bReady));
        Assert.Equal(12, slots[1].unit.UserId);
        Assert.Equal(21, slots[1].thmEquip[0].equipInfo.UserId);

        // The recommendation swaps the worn blades 21 for the stronger blades 22 of the same type.
        slots[1].onRecommendTap();
        Assert.True(differ.gameObject.activeSelf);
        // ATK is the only changed row: 60 + 25 = 85 before, 60 + 40 = 100 after, so the difference
        // is 15.
        Assert.Equal(new[] { "300", "85", "40" }, Texts(differ, "lblBefore"));
        Assert.Equal(new[] { "300", "100", "40" }, Texts(differ, "lblAfter"));
        Assert.Equal(OrganizeDataHolder.GreenColor + "+", Texts(differ, "lblSign")[1]);
        Assert.Equal(OrganizeDataHolder.GreenColor + "15", Texts(differ, "lblDiff")[1]);
        differ.onYesTap();
        Assert.False(differ.gameObject.activeSelf);
        WaitForMessage("Label_Org_EquipEnd");
        // The server-side form now holds blades 22, and the slot thumbnail below is refreshed to
        // match.
        Assert.Equal(22, game.Global.UserData.CharacterFormList.Find(form => form.Id == 12).WeaponId);
        Assert.Equal(22, slots[1].thmEquip[0].equipInfo.UserId);
        // The message box is closed before the next action.
        UIMessageBox.Instance.OnClickOk();

        slots[1].onClothoutTap();
        WaitForMessage("Label_Org_Unequip");
        Assert.Equal(0, game.Global.UserData.CharacterFormList.Find(form => form.Id == 12).WeaponId);
        Assert.Equal(0, slots[1].thmEquip[0].equipInfo.UserId);
        // Logging in again reloads the user data from the server, which shows the unequip was
        // stored there and not only on the client.
        game.LogIn();
        Assert.Equal(0, game.Global.UserData.CharacterFormList.Find(form => form.Id == 12).WeaponId);
    }

    static void WaitForMessage(string key)
    {
        var message = (UILabel)OrganiseHost.Get(UIMessageBox.Instance, "messageLabel");
        // The test waits on the label text, because the message shows up only after the server
        // reply.
        Assert.True(Host.RunUntil(() => message.text == Localization.Get(key)));
    }

    static string[] Texts(Object holder, string field)
    {
        // `OrganiseHost.Get` reads the named field, which holds a `UILabel` array.
        return ((UILabel[])OrganiseHost.Get(holder, field)).Select(label => label.text).ToArray();
    }

    static UILabel[] Labels()
    {
        return OrganiseHost.Children<UILabel>(new GameObject("Labels"), 3);
    }

    static ThumbnailItemCtrl[] Thumbnails()
    {
        return OrganiseHost.Children<ThumbnailItemCtrl>(new GameObject("Thumbnails"), 5);
    }

    /// <summary>A prefab: an object outside the scene (under an inactive one) holding T with its widgets.</summary>
    static GameObject Prefab<T>() where T : Component
    {
        var prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        var prefab = OrganiseHost.Child(prefabs, typeof(T).Name);
        OrganiseHost.Widgets(prefab.AddComponent<T>());
        return prefab;
    }

    /// <summary>A member slot: the unit's picture, name, level and badges, its five equipment thumbnails.</summary>
    static ConfirmSlotCtrl Slot()
    {
        var level = new GameObject("Level");
        // The object stays inactive while `nums` is set, so the component wakes with its sprites
        // already in place.
        level.SetActive(false);
        var glyphs = level.AddComponent<DrawGlyphLevel>();
        OrganiseHost.Set(glyphs, "nums", OrganiseHost.Children<UISprite>(level, 3));
        level.SetActive(true);
        var slot = OrganiseHost.Screen<ConfirmSlotCtrl>("Slot", "ParamCtrl", new GameObject("Param").AddComponent<ParamInfoCtrl>(),
            "sprEquipType", OrganiseHost.Children<UISprite>(new GameObject("EquipTypes"), 5), "glpLevel", glyphs, "thmEquip", Thumbnails());
        slot.gameObject.AddComponent<UISprite>();
        return slot;
    }
}

public class DifferenceRecTests
{
    /// <summary>Only the stats that changed are listed; a side never given counts as 0.</summary>
    [Fact]
    public void DifferenceListsTheChangedStatsOnly()
    {
        var record = new DifferenceRec();
        record.AddBefore("DEF", 40);
        record.AddAfter("DEF", 40);
        record.AddBefore("ATK", 85);
        record.AddAfter("ATK", 100);
        record.AddAfter("HP", 20);
        // `DEF` is missing because it is unchanged. `HP` was never given a before value, so it
        // reads 0.
        Assert.Equal("ATK 85 -> 100\nHP 0 -> 20", record.getDifference());
        record.Clear();
        // After `Clear` the list is empty and the text is the empty string.
        Assert.Equal(string.Empty, record.getDifference());
    }
}
