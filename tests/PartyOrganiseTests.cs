// The party organise screen (PartyManager on OrganizeManager) against the game server stand-in.
using System.Linq;
using Bellero.Yatagarasu;
using Next;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets its own OrganiseHost. The constructor fills it with four character forms, a
/// one-member party and a leader skill, then logs in and opens the party screen.
/// </summary>
public sealed class PartyOrganiseTests : System.IDisposable
{
    readonly OrganiseHost game = new OrganiseHost();

    public PartyOrganiseTests()
    {
        // The player on form 11 (Aria) with its leader skill; units 12 (Bran), 13 (Cleo) and 14 (Dune).
        game.Form(11, 1001, 10);
        // Forms 12 to 14 get distinct stats, and the recommend test depends on them. Form 12
        // (300/60/40) outranks form 14 (120/30/20), which outranks form 13 (90/15/10).
        game.Form(12, 1002, 20, hp: 300, atk: 60, def: 40);
        game.Form(13, 1003, 5, hp: 90, atk: 15, def: 10);
        game.Form(14, 1004, 8, hp: 120, atk: 30, def: 20);
        game.PlayerAndParty(11);
        // Ties skill 501 to form 11 as its leader skill (leader_skill_flg 1). The first test reads
        // its label in the skill grid.
        game.Row("skill", "id", 1L, "skill_id", 501L, "special_skill_id", 0L, "user_character_id", 11L, "user_character_form_id", 11L,
            "use_flg", 1L, "skill_category", 1L, "leader_skill_flg", 1L, "level", 1L, "exp", 0L);
        game.LogIn();
        Navigator.Navigate("PartyOrganization");
        // isDirtyList is static, so it is cleared here; otherwise one test's dirty flag would
        // carry into the next.
        OrganizeManager.isDirtyList.Clear();
    }

    public void Dispose()
    {
        game.Dispose();
    }

    [Fact]
    public void MembersSetOnTheScreenAreSentAndTheLeaderSkillIsShown()
    {
        var manager = OpenScreen(out var gridSkill);
        var item = gridSkill.transform.Find("0").GetComponent<UISkillInformationItem>();
        var info = (UISkillInformationItem.SkillInformation)OrganiseHost.Get(item, "skillInfo");
        Assert.Equal("Brave lead", info.skillLabel.text);

        // The last argument is the slot position. Members sorts by position, so 12 lands at index
        // 1 and 13 at index 5 of the expected array.
        manager.setMemberToParty(0, manager.getCharacterForm(12), 1);
        manager.setMemberToParty(0, manager.getCharacterForm(13), 5);
        // The dirty flag for party 0 is set by hand. After leaving, the assert at the next step
        // finds it false again.
        OrganizeManager.isDirtyList[0] = true;
        UniqueComponent<UIGlobalMenu>.Instance.OnClickDetailButton(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_MAIN_BUTTON);
        Assert.True(Host.RunUntil(() => game.Scenes.Contains("Town")));
        Assert.False(OrganizeManager.isDirtyList[0]);

        // Logging in again refreshes the user data, so Members reads the party as the server kept
        // it.
        game.LogIn();
        // Eight slots: the player's form stays at position 0, and empty slots read 0.
        Assert.Equal(new long[] { 11, 12, 0, 0, 0, 13, 0, 0 }, Members());
    }

    /// <summary>A party the server refuses (a unit it does not know): leaving still goes on to the town.</summary>
    [Fact]
    public void APartyTheServerRefusesStillLeavesTheScreen()
    {
        OpenScreen(out _);
        // The error list is taken before the refused request, so the count below covers only this
        // test.
        var errors = Scene.Errors();
        // Form id 99 does not exist, so the server refuses the party when the screen sends it.
        game.Global.UserData.PartyList[0].CharacterList[1].userCharacterFormId = 99;
        OrganizeManager.isDirtyList[0] = true;
        UniqueComponent<UIGlobalMenu>.Instance.OnClickDetailButton(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_MAIN_BUTTON);
        Assert.True(Host.RunUntil(() => game.Scenes.Contains("Town")));
        // Exactly one error is recorded, and the navigation to the town still happened.
        Assert.Single(errors);
    }

    [Fact]
    public void RecommendFillsThePartyStrongestFirstAndDissolveKeepsOnlyThePlayer()
    {
        var manager = OpenScreen(out _);
        manager.onRecommendTap();
        // Recommend asks for confirmation first; answering Yes starts the organise request.
        UIMessageBox.Instance.OnClickYes();
        var message = (UILabel)OrganiseHost.Get(UIMessageBox.Instance, "messageLabel");
        Assert.True(Host.RunUntil(() => message.text == Localization.Get("Label_Org_OrgEnd")));
        // Positions 1 to 3 are filled in stat order (12, 14, 13), while the player's own form 11
        // stays at position 0.
        Assert.Equal(new long[] { 11, 12, 14, 13, 0, 0, 0, 0 }, Members());
        game.LogIn();
        Assert.Equal(new long[] { 11, 12, 14, 13, 0, 0, 0, 0 }, Members());

        // Answering the dissolve prompt keeps only form 11 and marks party 0 dirty, without
        // sending anything yet.
        manager.reactDissolutionParty(UIMessageBox.Selected.Yes);
        Assert.Equal(new long[] { 11, 0, 0, 0, 0, 0, 0, 0 }, Members());
        Assert.True(OrganizeManager.isDirtyList[0]);
    }

    /// <summary>A recommended party the server refuses (a party it does not know): the recommend still ends.</summary>
    [Fact]
    public void ARecommendTheServerRefusesStillEnds()
    {
        var manager = OpenScreen(out _);
        var errors = Scene.Errors();
        // Party id 99 is unknown to the server, so the recommended party is refused.
        game.Global.UserData.PartyList[0].Id = 99;
        manager.onRecommendTap();
        UIMessageBox.Instance.OnClickYes();
        var message = (UILabel)OrganiseHost.Get(UIMessageBox.Instance, "messageLabel");
        Assert.True(Host.RunUntil(() => message.text == Localization.Get("Label_Org_OrgEnd")));
        // Two errors are recorded, and the end message still appears.
        Assert.Equal(2, errors.Count);
    }

    [Fact]
    public void ALongTapOnAnEmptyBannerLeavesTheNextOnAUnitOpeningItsDetail()
    {
        var manager = OpenScreen(out _);
        var empty = new GameObject("MainSoul2").AddComponent<CharaBannerCtrl>();
        // A unit info made from form id 0 stands for an empty slot.
        empty.unitInfo = manager.CreateUnitInfo(0);
        var unit = new GameObject("MainSoul1").AddComponent<CharaBannerCtrl>();
        unit.unitInfo = manager.CreateUnitInfo(11);
        manager.onLongTap(empty.gameObject);
        // The long tap on the empty banner must not block this second one, which opens the unit
        // detail scene.
        manager.onLongTap(unit.gameObject);
        Assert.True(Host.RunUntil(() => game.Scenes.Contains("UnitDetail")));
    }

    /// <summary>One party's total power: the totals at once, the reference lists in it once they have loaded.</summary>
    [Fact]
    public void TotalPowerOfOnePartyHoldsItsReferenceListsOnceLoaded()
    {
        // The totals are ready as soon as the call returns. The master lists inside it fill in
        // later, hence the wait.
        var power = Next.Quest.Data.PartyTotalPower.GetTotalPower(game.Global.UserData.PartyList[0]);
        // Form 11's stats alone make up these totals, since the party holds only form 11.
        Assert.Equal((100L, 10, 10), (power.Hp, power.TotalAttack, power.TotalDefense));
        Assert.True(Host.RunUntil(() => power.masterPartyCharacterForm != null && power.masterPartyCharacter != null));
        // The loaded master list holds one form, 1001, the master form given to form 11 in the
        // constructor.
        Assert.Equal(1001, power.masterPartyCharacterForm.Single().Id);
    }

    long[] Members()
    {
        // Party 0's members ordered by slot position, so the array index matches the position.
        return game.Global.UserData.PartyList[0].CharacterList.OrderBy(c => c.position).Select(c => c.userCharacterFormId).ToArray();
    }

    /// <summary>The party screen as its scene holds it; answers once the slots and the skill grid are built.</summary>
    PartyManager OpenScreen(out UIGrid gridSkill)
    {
        // The global menu must exist before the tests press its main button to leave the screen.
        new GameObject("GlobalMenu").AddComponent<UIGlobalMenu>();
        var prefabs = new GameObject("Prefabs");
        // The template parent stays inactive, so the skill and slot templates' components do not
        // wake while they are only prefabs.
        prefabs.SetActive(false);
        var skill = new GameObject("Skill");
        skill.transform.SetParent(prefabs.transform, false);
        OrganiseHost.Widgets(skill.AddComponent<UISkillInformationItem>());
        var slot = new GameObject("Slot");
        slot.transform.SetParent(prefabs.transform, false);
        slot.AddComponent<ActivateSlot>();
        OrganiseHost.Child(slot, "Ctrl").AddComponent<PartyInfoCtrl>();
        OrganiseHost.Child(slot, "MainSoul1").AddComponent<CharaBannerCtrl>();

        var partyGrid = View("PartyView").AddComponent<UIGrid>();
        partyGrid.gameObject.AddComponent<UICenterOnChild>();
        gridSkill = View("SkillView").AddComponent<UIGrid>();
        gridSkill.gameObject.AddComponent<UICenterOnChild>();
        var pages = new[] { new GameObject("Next").AddComponent<PartyScrollViewButton>(), new GameObject("Previous").AddComponent<PartyScrollViewButton>() };
        // Screen takes name and value pairs that fill the manager's serialized fields with the
        // objects built above.
        var manager = OrganiseHost.Screen<PartyManager>("PartyOrganization", "PartyGrid", partyGrid, "gridSkill", gridSkill, "PrefabSkill", skill,
            "prefabOrganizeSlot", slot, "sumCtrl", OrganiseHost.Screen<SumParamCtrl>("Sum"), "skillScrButton", pages);
        // Copied to a local because a lambda cannot capture an out parameter.
        var grid = gridSkill;
        // The screen is ready once the skill grid has its first item, named "0", and the party
        // info update has ended.
        Assert.True(Host.RunUntil(() => grid.transform.Find("0") != null && !(bool)OrganiseHost.Get(manager, "bUpdatingPartyInfo")));
        return manager;
    }

    /// <summary>
    /// Panel and scroll view sit on the parent; the grid is returned from the child "Grid" beneath
    /// them.
    /// </summary>
    static GameObject View(string name)
    {
        var view = new GameObject(name);
        view.AddComponent<UIPanel>();
        view.AddComponent<UIScrollView>();
        return OrganiseHost.Child(view, "Grid");
    }
}
