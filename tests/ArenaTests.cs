using System;
using System.Collections.Generic;
using System.Linq;
using Bellero.Yatagarasu;
using Model;
using Network;
using Next;
using Next.Resume;
using Next.Skill;
using UnityEngine;
using Xunit;

/// <summary>
/// The arena: the replay record of a battle (ArenaBattleHistoryParser through MiniJSON), the
/// defence party and its hide settings, the battle history list, the defence bonus window and the
/// end popup of a replay, against the game server stand-in.
/// </summary>
public sealed class ArenaTests : IDisposable
{
    /// <summary>
    /// The gv from Host.StartWithDatabase. The party and history tests read the logged-in user's
    /// data from it, and the replay test writes its selections into it.
    /// </summary>
    readonly gv global;
    /// <summary>
    /// Stays null until LogIn starts a server, which is why Dispose stops it with a
    /// null-conditional call.
    /// </summary>
    GameServer.Server game;

    public ArenaTests()
    {
        // Order matters here: the database host comes first, then the model tables, then the
        // resources, all before any test commits rows or logs in.
        global = Host.StartWithDatabase();
        ModelTables.CreateTables(true);
        Host.AddResources();
    }

    public void Dispose()
    {
        // The ten frames let work the test queued run out before the loop is reset and the server
        // it may still talk to is stopped.
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        game?.Stop();
        // EnemiesBuffer.Instance is shared across tests, and
        // ReplayRecordGivesBackTheBattleStateAfterARoundTrip adds a summon to it, so it is emptied
        // here.
        EnemiesBuffer.Instance.CreatedEnemiesBuffer.Clear();
    }

    /// <summary>Starts the game server stand-in and logs a new user in (with these rows of its data).</summary>
    void LogIn(params (string list, Dictionary<string, object> row)[] userRows)
    {
        // Each LogIn makes a new server and keeps it in the field so that Dispose can stop it.
        game = new GameServer.Server();
        // The port is picked before Start so that the same number can be written into the URL that
        // requests go to.
        int port = Host.FreePort();
        game.Start(port);
        GameConfig.Game_Server_Url = "http://127.0.0.1:" + port + "/api.php";
        // Host.LogIn passes the new user's key to the callback, and each given row is stored under
        // that key in the named list.
        Host.LogIn("Me", userKey =>
        {
            foreach (var (list, row) in userRows)
            {
                game.SetUserRow(userKey, list, row);
            }
        });
    }

    /// <summary>
    /// Party id 2 is marked as the defence party (flag 1), so the hide entry sent first and the one
    /// the popup stores both belong to party 2.
    /// </summary>
    [Fact]
    public void DefencePartyHideSettingsAreSentAndShown()
    {
        LogInWithParty(2, 1);
        // The hide settings the user made before.
        var changed = new HideCalls();
        // The arguments are the party id, the three member flags, then the name and rank flags;
        // the tuple asserted after the first close reads the same three values back.
        RequestHelper.ChangeHideStatus(changed, "2", "0,0,0", "0", "0");
        Assert.True(Host.RunUntil(() => changed.Done));

        // The arena's party screen opens on the defence party (the second).
        var manager = OpenPartyScreen(out var window, out var thumbnails);
        Assert.Equal(1, OrganizeDataHolder.curParty);

        // Its hide settings: the second member is hidden, the names shown, and the server keeps it.
        manager.OnClickHideSetting();
        Assert.True(Host.RunUntil(() => window.IsOpen()));
        Assert.Equal(new[] { false, false, false }, thumbnails.Select(x => x.IsHide));
        // Tapping thumbnail 1 hides the middle member. Closing sends the flags, and the wait
        // covers that round trip until the stored entry reads "0,1,0".
        thumbnails[1].OnClickThumbnail();
        window.OnClickClose();
        Assert.True(Host.RunUntil(() => global.UserData.ArenaHideList[0].PartyMenberHideFlg == "0,1,0" && !window.IsOpen()));
        Assert.Equal((2L, 0L, 0L), (global.UserData.ArenaHideList[0].DefenseUserPartyId, global.UserData.ArenaHideList[0].UserNameHideFlg, global.UserData.ArenaHideList[0].UserRankHideFlg));

        // At most two members are hidden: a third is refused with a warning.
        manager.OnClickHideSetting();
        Assert.True(Host.RunUntil(() => window.IsOpen()));
        // The popup reopens from what was stored, so the middle member shows as hidden again.
        Assert.Equal(new[] { false, true, false }, thumbnails.Select(x => x.IsHide));
        thumbnails[0].OnClickThumbnail();
        thumbnails[2].OnClickThumbnail();
        // Two members are now hidden, first and middle, which is the most allowed.
        Assert.Equal(new[] { true, true, false }, thumbnails.Select(x => x.IsHide));
        // The tap on the third thumbnail brought up a warning box. Answering OK leaves the third
        // member shown.
        Answer("OkButton");
        // Unhiding the middle member frees a place, so the third can then be hidden, which leaves
        // first and last hidden.
        thumbnails[1].OnClickThumbnail();
        thumbnails[2].OnClickThumbnail();
        Assert.Equal(new[] { true, false, true }, thumbnails.Select(x => x.IsHide));
    }

    /// <summary>
    /// Hide settings never stored: the popup opens with every member shown, and closing it stores
    /// them for the defence party, or stores nothing when no party is the defence party.
    /// </summary>
    [Theory]
    [InlineData(1L, 1)]
    [InlineData(0L, 0)]
    public void HideSettingsOpenAndCloseWithNoneStoredBefore(long defensePartyFlg, int stored)
    {
        // With flag 1 the user's only party is the defence party; with 0 there is no defence party
        // at all.
        LogInWithParty(1, defensePartyFlg);
        var manager = OpenPartyScreen(out var window, out var thumbnails);
        manager.OnClickHideSetting();
        Assert.True(Host.RunUntil(() => window.IsOpen()));
        Assert.Equal(new[] { false, false, false }, thumbnails.Select(x => x.IsHide));
        window.OnClickClose();
        // Both conditions are waited for together, because for stored = 0 the count is already
        // right before the window has closed.
        Assert.True(Host.RunUntil(() => !window.IsOpen() && global.UserData.ArenaHideList.Count == stored));
        // With nothing stored this checks no entries. With one entry it checks that all three
        // members were stored as shown.
        Assert.All(global.UserData.ArenaHideList, hide => Assert.Equal("0,0,0", hide.PartyMenberHideFlg));
    }

    [Fact]
    public void ALongTapOnAnEmptyBannerLeavesTheNextOnAUnitOpeningItsDetail()
    {
        LogInWithParty(1, 0);
        var manager = OpenPartyScreen(out _, out _);
        var empty = new GameObject("MainSoul2").AddComponent<CharaBannerCtrl>();
        // Unit info made from 0 is the empty banner. 101 is the first user form that
        // LogInWithParty creates.
        empty.unitInfo = manager.CreateUnitInfo(0);
        var unit = new GameObject("MainSoul1").AddComponent<CharaBannerCtrl>();
        unit.unitInfo = manager.CreateUnitInfo(101);
        Navigator.FirstStep("ArenaParty");
        // The tap on the empty banner must not block the next long tap; only the second tap is
        // expected to open the detail scene.
        manager.onLongTap(empty.gameObject);
        manager.onLongTap(unit.gameObject);
        Assert.Equal("UnitDetail", Navigator.CurrentScene);
    }

    /// <summary>A new user with three units (forms 11 to 13) in the party of this id, marked as the defence party or not.</summary>
    void LogInWithParty(long partyId, long defensePartyFlg)
    {
        // Master forms 11 to 13 go into the database. The user's own forms, stored below, point at
        // them by character_form_id.
        Host.Commit("character_form", Host.Row("id", "11", "character_id", "1", "name", "Knight"), Host.Row("id", "12", "character_id", "2", "name", "Mage"), Host.Row("id", "13", "character_id", "3", "name", "Archer"));
        var members = new List<object>();
        var rows = new List<(string, Dictionary<string, object>)>();
        // For each position i the user form id is 100 + i and the master form is 10 + i. For
        // example, position 2 uses user form 102 of master form 12, at level 1 with 100 hit
        // points.
        for (long i = 1; i <= 3; i++)
        {
            members.Add(new Dictionary<string, object> { { "position", i }, { "user_character_form_id", 100 + i } });
            rows.Add(("character_form", new Dictionary<string, object> { { "id", 100 + i }, { "character_form_id", 10 + i }, { "level", 1L }, { "hp", 100L } }));
        }
        // One party row holds all three members, with leader 1 and the given defence flag.
        rows.Add(("party", new Dictionary<string, object> { { "id", partyId }, { "leader", 1L }, { "defense_party_flg", defensePartyFlg }, { "character", members } }));
        LogIn(rows.ToArray());
    }

    /// <summary>The arena's party screen as its scene holds it, with a hide setting window of three thumbnails, once its party is shown.</summary>
    static ArenaPartyManager OpenPartyScreen(out UIArenaPartyHideSettingWindow window, out List<UIArenaPartyThumbnail> thumbnails)
    {
        // The global menu object sits outside the screen.
        new GameObject("GlobalMenu").AddComponent<UIGlobalMenu>();
        var screen = new GameObject("ArenaParty");
        // An inactive GameObject runs none of its components' Awake or OnEnable, so the manager
        // starts only when the screen is activated below, after every field it reads has been set.
        screen.SetActive(false);
        var manager = screen.AddComponent<ArenaPartyManager>();
        var sum = Host.Child(screen, "Sum").AddComponent<SumParamCtrl>();
        // The sum control and the manager point at each other, and the sum is wired before it is
        // handed to the manager.
        Host.Set(sum, "mgr", manager);
        Host.Set(manager, "sumCtrl", Host.Wire(sum));
        // The skill list sits under SkillView, whose panel and scroll view hold the Skills grid
        // the manager fills. The wait below looks for the child "0" in it.
        var skills = Host.Child(Host.Child(screen, "SkillView"), "Skills");
        skills.transform.parent.gameObject.AddComponent<UIPanel>();
        skills.transform.parent.gameObject.AddComponent<UIScrollView>();
        skills.AddComponent<UICenterOnChild>();
        Host.Set(manager, "gridSkill", skills.AddComponent<UIGrid>());
        Host.Set(manager, "skillScrButton", new[] { Host.Child(screen, "Left").AddComponent<PartyScrollViewButton>(), Host.Child(screen, "Right").AddComponent<PartyScrollViewButton>() });
        // Wiring the manager gives it its slot prefab, which then gets the components each party
        // row carries.
        var slot = Host.Field<GameObject>(Host.Wire(manager), "prefabOrganizeSlot");
        slot.AddComponent<ActivateSlot>();
        Host.Child(slot, "Ctrl").AddComponent<PartyInfoCtrl>();
        // Both out parameters are set from the manager's own hide setting window.
        var hideSetting = window = Host.Field<UIArenaPartyHideSettingWindow>(manager, "hideSettingWindow");
        // Three thumbnails, named Unit0 to Unit2, one for each party member. The list is set into
        // the window before the window itself is wired.
        thumbnails = Enumerable.Range(0, 3).Select(i => Host.Wire(Host.Child(hideSetting.gameObject, "Unit" + i).AddComponent<UIArenaPartyThumbnail>())).ToList();
        Host.Set(window, "unitThumbnails", thumbnails);
        Host.Wire(window);
        screen.SetActive(true);
        // The screen counts as shown once the grid has one party, the first skill entry exists and
        // the manager has stopped updating party info.
        Assert.True(Host.RunUntil(() => manager.PartyGrid.transform.childCount == 1 && skills.transform.Find("0") != null && !Host.Field<bool>(manager, "bUpdatingPartyInfo")));
        return manager;
    }

    [Fact]
    public void HistoryListShowsTheRecordsOfTheSeasonBeingHeld()
    {
        // Both dates use the same format as the master rows and lie one day before and after now.
        string yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"), tomorrow = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
        Host.Commit("arena_season_group", Host.Row("id", "1", "name", "Cup", "display_start_date", yesterday, "display_end_date", tomorrow));
        // Season 3 ended yesterday, while season 4 runs from yesterday to tomorrow. So 4 is the
        // season that holds now, which the HoldingArenaSeason assert checks.
        Host.Commit("arena_season", Host.Row("id", "3", "arena_season_group_id", "1", "start_date", "2016-01-01 00:00:00", "end_date", yesterday),
            Host.Row("id", "4", "arena_season_group_id", "1", "start_date", yesterday, "end_date", tomorrow));
        LogIn();
        var ended = new Calls();
        // The last argument is the replay text that the list item's record is checked for below.
        RequestHelper.ArenaBattleEndBattle(ended, "1", "4", "1", "1", "0", "1", "60", "0", "0", "0", "100", "0", "0", "0", "0", "0",
            new List<SingleBattleEndBattleEnemy>(), "0", "0", "0", new List<SingleBattleEndBattleParty>(), new List<SingleBattleEndBattleSkill>(), new List<SingleBattleEndBattleDrop>(), "10", "replay");
        Assert.True(Host.RunUntil(() => ended.Done));

        // The chat's history button: the season being held is looked up and its records shown.
        Navigator.FirstStep("Town");
        // The chat screen is wired while inactive. Its history child is inactive as well, so the
        // wait below shows that opening is what activates it.
        var screen = new GameObject("ChatArena");
        screen.SetActive(false);
        var history = Host.Wire(Host.Child(screen, "History").AddComponent<ChatArenaHistory>());
        history.gameObject.SetActive(false);
        var chat = screen.AddComponent<ChatArena>();
        Host.Set(chat, "chatArenaHistory", history);
        Host.Wire(chat);
        // The history's item template gets its button component before the screen is activated.
        Host.Wire(Host.Field<GameObject>(history, "refItem").AddComponent<ChatArenaButton>());
        var grid = Host.Field<UIGrid>(history, "grid");
        screen.SetActive(true);
        chat.OnChatHistoryOpenButton();
        // A single row means the one record reported above.
        Assert.True(Host.RunUntil(() => history.gameObject.activeSelf && grid.transform.childCount == 1));
        Assert.Equal(4, global.HoldingArenaSeason.Id);
        var item = grid.transform.GetChild(0);
        Assert.Equal(new[] { "Me", "Attack" }, new[] { "Name", "Result" }.Select(label => item.Find(label).GetComponent<UILabel>().text));
        Assert.Equal("replay", item.GetComponent<UIArenaHistoryItem>().ArenaHistory.ReplayData);

        // Closing it empties the list for the next open.
        chat.OnChatHistoryCloseButton();
        // Unity destroys objects at the end of a frame, so the empty grid is waited for rather
        // than checked at once.
        Assert.True(Host.RunUntil(() => grid.transform.childCount == 0));
        Assert.False(history.gameObject.activeSelf);
    }

    [Fact]
    public void DefenceBonusWindowShowsTheWinsPointsAndTheBonusOfTheRewards()
    {
        // Reward 7 is given at 3 wins and reward 8 at 5 wins, both in season 4, with detail counts
        // of 10 and 5.
        Host.Commit("arena_reward", Host.Row("id", "7", "arena_season_id", "4", "win_count", "3"), Host.Row("id", "8", "arena_season_id", "4", "win_count", "5"));
        Host.Commit("arena_reward_detail", Host.Row("id", "1", "arena_reward_id", "7", "count", "10"), Host.Row("id", "2", "arena_reward_id", "8", "count", "5"));
        var window = new GameObject("DefenseBonus");
        // As with the other screens, the component is added and wired while the object is
        // inactive.
        window.SetActive(false);
        var bonus = Host.Wire(window.AddComponent<UIArenaDefenseBonusWindow>());
        window.SetActive(true);
        int closed = 0;

        // No defence won: nothing to show, the caller goes on.
        bonus.TryOpen(0, 0, new List<long> { 7 }, () => closed++);
        // With zero wins the callback has already run by the time TryOpen returns, with no frame
        // in between, and the window stays closed.
        Assert.Equal(1, closed);
        Assert.False(bonus.IsOpen());

        // Four wins passes reward 7's three wins but falls short of reward 8's five, and the
        // expected bonus label names those 5 wins.
        bonus.TryOpen(4, 120, new List<long> { 7, 8 }, () => closed++);
        var parent = Host.Field<GameObject>(bonus, "bonusPointParent");
        Assert.True(Host.RunUntil(() => parent.activeSelf));
        Func<string, string> label = name => Host.Field<UILabel>(bonus, name).text;
        Assert.Equal(new[] { "4 wins", "120 pt", "5 wins: bonus 15 pt" }, new[] { "defenseWinCountLabel", "defenseArenaPointLabel", "bonusPointLabel" }.Select(label));
        Assert.True(bonus.IsOpen());
        bonus.OnClickClose();
        // Closing calls the callback at once, making two calls in all, while the window's closing
        // still has to be waited for.
        Assert.Equal(2, closed);
        Assert.True(Host.RunUntil(() => !bonus.IsOpen()));
    }

    [Fact]
    public void ReplayEndPopupPausesTheReplayAndEndsItOnYes()
    {
        // The scene is set to Battle first so that the move away after Yes can be seen.
        Navigator.FirstStep("Battle");
        var battle = new GameObject("Battle");
        var time = battle.AddComponent<TimeCtrl>();
        battle.AddComponent<PhaseManager>();
        var popup = battle.AddComponent<ArenaHistoryEndPopup>();
        // One frame lets the added components start before the popup is opened.
        PlayerLoop.Frame();

        popup.OpenPopup();
        // A second open is expected to add no second box. Answer waits until NoButton is gone, and
        // it would not be gone while another box still showed one.
        popup.OpenPopup();
        Assert.True(time.IsPause);
        Answer("NoButton");
        Assert.False(time.IsPause);
        Assert.Equal("Battle", Navigator.CurrentScene);

        popup.OpenPopup();
        Assert.True(time.IsPause);
        Answer("YesButton");
        Assert.False(time.IsPause);
        // Yes also lifts the pause, but unlike No it leaves the Battle scene.
        Assert.NotEqual("Battle", Navigator.CurrentScene);
        Assert.False(UIMessageBox.Instance.IsOpen());
    }

    /// <summary>Clicks a button of the message box shown, once it is shown.</summary>
    static void Answer(string button)
    {
        // GameObject.Find returns only active objects, so the button being found means the box is
        // showing.
        Assert.True(Host.RunUntil(() => GameObject.Find(button) != null));
        // SendMessage calls OnClick on each component of the button that has the method.
        GameObject.Find(button).SendMessage("OnClick");
        // Waiting until the button is gone keeps a later Answer from pressing a button of this
        // same box.
        Assert.True(Host.RunUntil(() => GameObject.Find(button) == null));
    }

    /// <summary>
    /// Listener for the hide status request. A failure throws with its error code, and only a
    /// success sets Done for RunUntil.
    /// </summary>
    class HideCalls : ChangeHideStatusListener.IEventListener
    {
        public bool Done;
        public void OnChangeHideStatus(ChangeHideStatusResponse response) { Done = true; }
        public void OnChangeHideStatusFailed(string errorCode, ChangeHideStatusResponse response) { throw new InvalidOperationException(errorCode); }
    }

    /// <summary>
    /// The same pattern for the arena battle end request.
    /// </summary>
    class Calls : ArenaBattleEndBattleListener.IEventListener
    {
        public bool Done;
        public void OnArenaBattleEndBattle(ArenaBattleEndBattleResponse response) { Done = true; }
        public void OnArenaBattleEndBattleFailed(string errorCode) { throw new InvalidOperationException(errorCode); }
    }

    [Fact]
    public void ReplayRecordGivesBackTheBattleStateAfterARoundTrip()
    {
        // These names, ids and win and loss counts are what the two players' records are checked
        // against. The rival has no friend id, and its record reads back "0".
        global.UserData = new Model.User { Name = "Me", UserId = 1, FriendId = "F1", ArenaScoreList = new List<Model.User.ArenaScore> { new Model.User.ArenaScore { WinCount = 4, LoseCount = 2 } } };
        global.SelectRival = new Model.Rival { UserId = 2, WinCount = 7, LoseCount = 3, UserList = new List<Model.Rival.User> { new Model.Rival.User { Name = "Rival" } } };
        // This selection is cleared after serializing, and the values asserted at the end must
        // come back from Deserialize.
        global.SelectArenaQuestData = new Model.Master.ParsedArenaQuest { Id = 8, QuestId = 9, PartyName = "Team", PartyLevel = 30, EncounterStory = "s", ThumbnailImageList = "t" };
        global.SelectArenaBattleType = 1;
        var battle = new GameObject("Battle");
        var party = battle.AddComponent<ArenaBattleParty>();
        var waves = battle.AddComponent<WaveSetting>();
        var player = Unit<PlayerCtrl>(Status(0, true, 100));
        party.Units.Add(player);
        party.PlayerUnit = player;
        party.SupportUnits.Add(Status(4, true, 101));
        party.EnemyUnits.Add(Unit<EnemyCtrl>(Status(0, false, 200)));
        // The summoned enemy is held only in the shared buffer and comes back as the rival's
        // summon unit.
        EnemiesBuffer.Instance.CreatedEnemiesBuffer.Add(new EnemiesBuffer.Buffer { summonEnemies = { Unit<EnemyCtrl>(Status(1, false, 201)) } });
        var wave = new BattleDataQuestWave { Id = 71, Name = "W1", BossFlag = 1, DirectionId = "d", BgmId = 2, Story = "st" };
        wave.QuestWaveEnemyList.Add(new BattleDataQuestWaveEnemy { Id = 5, EnemyId = 6, Level = 3, Enemy = new BattleDataEnemy { Id = 6, Name = "Slime", Hp = 900, ModelId = "m", ControllerId = "c", Caption = "c", IconImageId = "i" } });
        waves.Waves.Add(wave);
        BattleRandom._BattleSeed.StartSeed = 123;
        BattleRandom._TargetSeed.StartSeed = 456;
        GameScoreSetting.Instance.ClearTimeSecond = 61.5f;
        // A fresh recorder's history, with one attack action added to the first player; its name,
        // amount and time are asserted after the round trip.
        var history = new ResumeData.Recorder().History;
        history.players[0].action.Add(new ResumeData.Action("Attack", "0", "120", "1", "", "", "", "", "", "", "0.5", "1"));

        // The history and the two parties, serialized from the state set up above, are joined into
        // one string, which is then read back.
        string code = ArenaBattleHistoryParser.Common.Serialize(history, ArenaBattleHistoryParser.Character.SerializePlayerParty(), ArenaBattleHistoryParser.Character.SerializeEnemyParty());
        global.SelectArenaQuestData = null;
        var back = ArenaBattleHistoryParser.Common.Deserialize(code);

        var mine = back.players[0];
        AssertSameCharacter(player.Status, mine.party.mainUnit.Single());
        AssertSameCharacter(party.SupportUnits[0], mine.party.supportUnit.Single());
        Assert.Equal(("Me", 1L, "F1", 4L, 2L), (mine.userName, mine.userId, mine.friendId, mine.winCount, mine.loseCount));
        Assert.Equal(new Color(1, 0, 0, 1), mine.playerModel.Data.HairColor);
        Assert.Equal(("Attack", "120", "0.5"), (mine.action.Single().functionName, mine.action.Single().amount, mine.action.Single().time));
        var rival = back.players[1];
        AssertSameCharacter(party.EnemyUnits[0].Status, rival.party.mainUnit.Single());
        AssertSameCharacter(EnemiesBuffer.Instance.CreatedEnemiesBuffer[0].summonEnemies[0].Status, rival.party.summonUnit.Single());
        // The rival's friend id reads back "0" although none was set.
        Assert.Equal(("Rival", 2L, "0", 7L, 3L), (rival.userName, rival.userId, rival.friendId, rival.winCount, rival.loseCount));

        var backWave = back.npcQuest.Single().Data;
        Assert.Equal((71L, "W1", 1, "d", 2, "st"), (backWave.Id, backWave.Name, backWave.BossFlag, backWave.DirectionId, backWave.BgmId, backWave.Story));
        var enemy = backWave.QuestWaveEnemyList.Single();
        Assert.Equal((5L, 6L, 3, "Slime", 900), (enemy.Id, enemy.EnemyId, enemy.Level, enemy.Enemy.Name, enemy.Enemy.Hp));
        // Both seeds, the selected battle type and the clear time survive the round trip.
        Assert.Equal((123, 456, 1, 61.5f), (back.seedNumber, back.seedNumber2, back.selectBattleType, back.battleTime));
        Assert.Equal(("Team", 30L), (global.SelectArenaQuestData.PartyName, global.SelectArenaQuestData.PartyLevel));
    }

    static T Unit<T>(CharacterStatus status) where T : CharacterCtrl
    {
        // The GameObject is named after the status and carries the controller that holds it.
        var unit = new GameObject(status.Name).AddComponent<T>();
        unit.Status = status;
        return unit;
    }

    /// <summary>A character with every recorded group set to values of its own.</summary>
    static CharacterStatus Status(int index, bool isPlayerSide, long formId)
    {
        var status = new CharacterStatus
        {
            Index = index, IsPlayerSide = isPlayerSide, CharacterFormId = formId, CharacterId = formId * 10, WaveEnemyId = isPlayerSide ? 0 : formId + 1,
            Name = "U" + formId, IconImageId = "icon" + formId, Level = 7, Power = 100, Defense = 50, Speed = 9, Recover = 1.5f,
            Element = Constant.Element.Water, Weapon = Constant.WeaponType.Light, BaseType = Constant.BaseModelType.Woman, TurnCount = 3,
            CustomChara = new Next.Character.Information { HairModelID = 3, HairColor = new Color(1, 0, 0, 1) },
            CharacterVoiceList = new List<Model.Master.ParsedCharacterVoice>(),
            SkillAnimations = new Dictionary<string, string> { { "skill", "anim" } },
            NormalSkillData = new BattleDataSkill { Id = 55, Name = "Slash", Level = 3, MaxLevel = 5, Cost = 2, RengekiDuration = 1.5f },
            TakeEnchantCount = new Dictionary<Constant.EnchantType, int> { { Constant.EnchantType.Poison, 2 }, { Constant.EnchantType.Sleep, 1 } },
            ResistGroup = new BattleDataResistGroup(),
            WeaponStatus = new BattleDataEquipment { Id = 31, Name = "Sword", Atk = 40, ModelId = "w", Option = new BattleDataEquipmentOption { Id = 9, EffectValue = 2.5f, Level = 2 } },
        };
        status.HP.MaxValue = 900;
        // HP depends on index, so the support unit at index 4 has 804 and the summon at index 1
        // has 801.
        status.HP.Value = 800 + index;
        status.SP.Value = 2;
        status.ResistGroup.ResistList.Add(new BattleDataResist { Type = Constant.EnchantType.Paralyze, BaseAmount = 0.5f, ReduceAmount = 0.25f });
        // The buff is a component on its own GameObject, added to the status's enchant list, and
        // it is expected back as the record's single buff.
        var buff = new GameObject("Buff").AddComponent<CharacterEnchant>();
        buff.Type = Constant.EnchantType.Speed;
        buff.Time = 3.5f;
        buff.TimeMax = 5f;
        buff.Amount = 1.25f;
        buff.ValueType = Constant.ValueType.Ratio;
        status.Enchants.Add(buff);
        return status;
    }

    /// <summary>
    /// Identity, hit points and stats are compared with expected, but resist, enchant, skill,
    /// weapon, armour and hair are compared with the constants Status sets, so this holds only for
    /// statuses made by Status.
    /// </summary>
    static void AssertSameCharacter(CharacterStatus expected, ResumeData.Character record)
    {
        var actual = record.Data;
        Assert.Equal((expected.Index, expected.IsPlayerSide, expected.CharacterFormId, expected.CharacterId, expected.WaveEnemyId, expected.Name, expected.IconImageId),
            (actual.Index, actual.IsPlayerSide, actual.CharacterFormId, actual.CharacterId, actual.WaveEnemyId, actual.Name, actual.IconImageId));
        Assert.Equal((expected.HP.Value, expected.HP.MaxValue, expected.SP.Value, expected.Level, expected.Power, expected.Defense, expected.Speed, expected.Recover, expected.TurnCount),
            (actual.HP.Value, actual.HP.MaxValue, actual.SP.Value, actual.Level, actual.Power, actual.Defense, actual.Speed, actual.Recover, actual.TurnCount));
        Assert.Equal((expected.Element, expected.Weapon, expected.BaseType), (actual.Element, actual.Weapon, actual.BaseType));
        var resist = actual.ResistGroup.ResistList.Single();
        Assert.Equal((Constant.EnchantType.Paralyze, 0.5f, 0.25f), (resist.Type, resist.BaseAmount, resist.ReduceAmount));
        // Both dictionaries are ordered by key so that their order does not affect the comparison.
        Assert.Equal(expected.TakeEnchantCount.OrderBy(x => x.Key), actual.TakeEnchantCount.OrderBy(x => x.Key));
        var buff = record.Buffs.Single();
        Assert.Equal((Constant.EnchantType.Speed, 3.5f, 5f, 1.25f, Constant.ValueType.Ratio), (buff.Type, buff.Time, buff.TimeMax, buff.Amount, buff.ValueType));
        Assert.Equal((55L, "Slash", 3, 5, 2, 1.5f), (actual.NormalSkillData.Id, actual.NormalSkillData.Name, actual.NormalSkillData.Level, actual.NormalSkillData.MaxLevel, actual.NormalSkillData.Cost, actual.NormalSkillData.RengekiDuration));
        // Status sets no guard skill, and none comes back.
        Assert.Null(actual.GuardSkillData);
        Assert.Equal((31L, "Sword", 40, "w", 9L, 2.5f, 2), (actual.WeaponStatus.Id, actual.WeaponStatus.Name, actual.WeaponStatus.Atk, actual.WeaponStatus.ModelId, actual.WeaponStatus.Option.Id, actual.WeaponStatus.Option.EffectValue, actual.WeaponStatus.Option.Level));
        // No top armour was set, yet the record holds one with id 0.
        Assert.Equal(0, actual.TopArmorStatus.Id);
        Assert.Equal((3, new Color(1, 0, 0, 1)), (actual.CustomChara.HairModelID, actual.CustomChara.HairColor));
        Assert.Equal(expected.SkillAnimations, actual.SkillAnimations);
    }
}
