using System;
using System.Collections.Generic;
using System.Linq;
using Bellero.Yatagarasu;
using Model;
using Network;
using Next;
using UnityEngine;
using Xunit;

/// <summary>
/// A single battle from the host's setup (a new user's session, the quest's masters committed to
/// the local store, the selected party in the user data) through BattleStartup and the frame loop,
/// against the game server stand-in.
/// </summary>
public sealed class BattleFlowTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();
    readonly gv global;

    public BattleFlowTests()
    {
        global = Host.StartWithDatabase();
        ModelTables.CreateTables(true);
        int port = Host.FreePort();
        server.Start(port);
        GameConfig.Game_Server_Url = "http://127.0.0.1:" + port + "/api.php";
    }

    public void Dispose()
    {
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        server.Stop();
    }

    /// <summary>
    /// Two waves of one enemy each: the start direction, the party's hit points raised by its
    /// abilities, the member's skill used by a tap on its icon, each wave fought out by the auto
    /// battle (wave 2's enemy attacking on its pattern), the next wave phases (wave 2 put in through
    /// the standby and wait phases, opening with the party's cross talk; then no wave left), the
    /// drop chance and the result, whose battle-end request (with the skill used) the server takes
    /// and whose reply opens the result screen; its last tap leaves for home.
    /// </summary>
    [Fact]
    public void ABattleIsFoughtToItsResultAndTheServerTakesItsEnd()
    {
        StartBattle(1000);
        Assert.True(Host.RunUntil(() => PhaseManager.Instance != null && PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Active));
        // The member's support skill (HP+50) and its sword's ability (HP+100) raise the party's hit points.
        Assert.Equal(1150, BattleParty.Instance.Status.HitPoint.MaxValue);
        // With its points full, a tap on the member's skill icon uses its skill, whose damage effect row hits the enemy.
        var member = BattleParty.Instance.PlayerUnits[0];
        member.AddSkillPoint(member.Status.SP.MaxValue);
        PlayerLoop.Frame();
        var enemy = BattleParty.Instance.GetEnemiesWithoutNull().Single();
        int enemyHp = enemy.Status.HP.Value;
        member.SkillIcon.gameObject.SendMessage("OnClick");
        Assert.Equal(enemyHp - 250, enemy.Status.HP.Value);

        var phases = new List<Constant.PhaseType>();
        var acts = new List<string>();
        Assert.True(Host.RunUntil(() =>
        {
            var now = PhaseManager.Instance != null ? PhaseManager.Instance.NowPhaseType : Constant.PhaseType.Initialize;
            var act = enemy.Command.CurrentType + ":" + BattleParty.Instance.Status.HitPoint.Value;
            if (acts.Count == 0 || acts[acts.Count - 1] != act)
            {
                acts.Add(act);
            }
            if (phases.Count == 0 || phases[phases.Count - 1] != now)
            {
                phases.Add(now);
            }
            return now == Constant.PhaseType.Result;
        }));
        Assert.Equal(new[] { Constant.PhaseType.Active, Constant.PhaseType.NextWavePhase, Constant.PhaseType.Active, Constant.PhaseType.NextWavePhase, Constant.PhaseType.DropChancePhase, Constant.PhaseType.Result }, phases);
        // Wave 1's enemy used the skill its action row names (its damage reached the party), attacked for its one cool-down turn, then used it again.
        Assert.Equal("Neutral:1150 NormalSkill:1099 Neutral:1099 NormalAttack:1099 Neutral:1098 NormalSkill:1047", string.Join(" ", acts.Take(6)));
        // Wave 2's enemy came with its resist group and skill rows; it attacked on its pattern and the party took damage.
        var goblin = WaveSetting.Instance.Waves[1].QuestWaveEnemyList[0].Enemy;
        Assert.Equal(0.5f, goblin.ResistGroup.ResistList.Single().BaseAmount);
        Assert.Equal(901, goblin.EnemySkillSet.Single().Id);
        Assert.True(BattleParty.Instance.Status.HitPoint.Value < 1150);
        // The wave 2 opening talk of the party's character, from its cross talk rows.
        Assert.Equal("One more wave!", CharacterCrosstalkCtrl.Instance.GetComponentInChildren<UILabel>(true).text);
        // The party member is known by its character form master.
        Assert.Equal(11, BattleParty.Instance.Units[0].Status.CharacterFormId);
        // The blows dealt show as damage popups made from the HUD's template.
        Assert.Contains(DamagePopupCreator.Instance.GetComponentsInChildren<UiDamagePopup>(true), popup => popup.name == "DamagePopUp(Clone)");

        var screen = UnityEngine.Object.FindObjectOfType<ResultPhaseUiContainer>();
        Assert.True(Host.RunUntil(() => screen.NowStep == ResultPhaseUiContainer.Step.Score));
        var end = server.UserRows(global.UserKey, "single_battle_end").Single();
        Assert.Equal("51/1/2/6/922/1450/100/100", string.Join("/", new[] { "quest_scene_id", "battle_result", "result_rank", "result_score", "rest_hp", "enemy_damage", "base_exp", "exp" }.Select(key => end[key])));
        Assert.Equal("31:1 32:1", string.Join(" ", Entries(end, "enemy").Select(row => row["enemy_id"] + ":" + row["count"])));
        Assert.Equal("31 32", string.Join(" ", Entries(end, "finish_info").Select(row => row["enemy_id"])));
        Assert.Equal("21:1:1", Entries(end, "skill").Select(row => row["skill_id"] + ":" + row["count"] + ":" + row["success_count"]).Single());
        Assert.Equal("101:100:100", Entries(end, "party").Select(row => row["user_character_form_id"] + ":" + row["base_exp"] + ":" + row["exp"]).Single());
        Assert.Equal(2, (int)screen.ResultTotalRank);

        screen.SendMessage("OnClick");
        Assert.Equal(ResultPhaseUiContainer.Step.RewardExp, screen.NowStep);
        Assert.True(Host.RunUntil(() => { screen.SendMessage("OnClick"); return screen.NowStep == ResultPhaseUiContainer.Step.Finished; }));
        screen.SendMessage("OnClick");
        Assert.True(Host.RunUntil(() => Navigator.CurrentScene == "Home"));
    }

    /// <summary>
    /// A full gauge enables the data drain button; its tap spends the gauge, plays the direction
    /// with the user's own character shown, and the battle goes back to the active phase.
    /// </summary>
    [Fact]
    public void AFullDataDrainGaugeIsSpentByTheDirectionOfTheUsersCharacter()
    {
        StartBattle(1000000);
        Assert.True(Host.RunUntil(() => PhaseManager.Instance != null && PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Active));
        var view = UnityEngine.Object.FindObjectOfType<DataDrainView>();
        Assert.True(Host.RunUntil(() => BattleViewData.Instance.DataDrainGauge > 0f));
        Assert.False(view.IsEnableExcute);

        BattleViewData.Instance.DataDrainGauge = BattleViewData.Instance.DataDrainGaugeMax;
        PlayerLoop.Frame();
        Assert.True(view.IsEnableExcute);
        view.transform.Find("ExcuteIcon").gameObject.SendMessage("OnClick");
        Assert.Equal(Constant.PhaseType.DataDrain, PhaseManager.Instance.NowPhaseType);
        Assert.Equal(0f, BattleViewData.Instance.DataDrainGauge);
        Assert.Equal(1, GameScoreSetting.Instance.DataDrainCount);
        var userCharacter = BattleParty.Instance.PlayerUnit.gameObject;
        Assert.True(userCharacter.activeSelf);
        Assert.True(Host.RunUntil(() => PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Active));
        Assert.False(userCharacter.activeSelf);
    }

    /// <summary>
    /// Logs in, commits the masters of wave 1 of a quest scene (wave 2 is masterdata.json's), one enemy of these hit
    /// points whose action uses its skill (cool-down 1 turn), puts one member with an active skill, a support skill
    /// and a sword in the selected party and starts the battle.
    /// </summary>
    void StartBattle(int enemyHp)
    {
        Host.AddResources();
        Login();
        Commit(new Dictionary<string, object>
        {
            { "character_form", Rows(Row("id", "11", "character_id", "1", "name", "Hero", "active_time", "1")) },
            { "skill", Rows(Row("id", "21", "name", "Slash", "category", "0", "use_sp", "3", "sp_recover_pace", "2", "skill_effect_ids", "601"), Row("id", "22", "name", "Bite", "category", "0", "skill_effect_ids", "601")) },
            { "enemy", Rows(Row("id", "31", "name", "Slime", "hp", enemyHp.ToString(), "atk", "10", "def", "0", "active_time", "1", "pattern_group_no", "2")) },
            { "enemy_pattern_sequence", Rows(Row("id", "2", "group_no", "2", "enemy_pattern_id", "2", "priority", "1")) },
            { "enemy_pattern", Rows(Row("id", "2", "enemy_action_id", "2")) },
            { "enemy_action", Rows(Row("id", "2", "script_code", "self.EnemyProperty.ActionType = 2;", "skill_id", "22", "skill_cool_turn", "1")) },
            { "enemy_skill", Rows(Row("id", "2", "enemy_id", "31", "skill_id", "22", "level", "1")) },
            { "quest_wave", Rows(Row("id", "41", "quest_scene_id", "51", "name", "Wave")) },
            { "quest_wave_enemy", Rows(Row("id", "61", "quest_wave_id", "41", "enemy_id", "31", "enemy_base_exp", "40")) },
            { "quest_result_rank", Rows(Row("id", "71", "quest_scene_id", "51", "result_rank", "2", "clear_time", "60", "rengeki_count", "0", "combo_count", "1")) },
        });
        var user = global.UserData;
        user.CharacterFormList = new List<Model.User.CharacterForm> { new Model.User.CharacterForm { Id = 101, CharacterFormId = 11, Level = 1, Hp = 1000, Atk = 200, Def = 50, Speed = 10 } };
        user.SkillList = new List<Model.User.Skill> { new Model.User.Skill { Id = 201, SkillId = 21, UserCharacterFormId = 101, UseFlg = 1, SkillCategory = 0, Level = 1 } };
        // A support skill and a worn sword whose option skill is an ability (masterdata.json's skills 502, 503 and equipment 2003).
        user.SkillList.Add(new Model.User.Skill { Id = 202, SkillId = 502, UserCharacterFormId = 101, UseFlg = 1, SkillCategory = 4, Level = 1 });
        user.EquipmentList = new List<Model.User.Equipment> { new Model.User.Equipment { Id = 301, EquipmentId = 2003, OptionLevel = 1 } };
        user.CharacterFormList[0].WeaponId = 301;
        user.PartyList = new List<Model.User.Party> { new Model.User.Party { Id = 1, CharacterList = new List<Model.User.Party.Character> { new Model.User.Party.Character { position = 1, userCharacterFormId = 101 } } } };
        global.SelectPartyId = 0;
        // The introduction is over (FINAL_TUTORIAL): the party's cross talk speaks.
        user.TutorialStatus = 2;
        global.SelectQuestScene = new Model.Master.ParsedQuestScene { Id = 51, Name = "Field" };
        Navigator.FirstStep(BattleStartup.SceneName);
        new GameObject("BattleStartup").AddComponent<BattleStartup>();
    }

    static List<Dictionary<string, object>> Entries(Dictionary<string, object> body, string key)
    {
        return ((List<object>)body[key]).Cast<Dictionary<string, object>>().ToList();
    }

    /// <summary>A login without a user key makes a new user, with a session, as a first start does.</summary>
    void Login()
    {
        var calls = new Calls();
        global.UserKey = "";
        RequestHelper.Login(calls, false);
        Assert.True(Host.RunUntil(() => calls.Lines.Contains("OnLoginFailed N0101")));
        // The masters of masterdata.json (wave 2 of this quest scene, its enemy's pattern, the party's cross talk, the
        // support skill and the sword), as the title's master update takes them.
        var updated = false;
        RequestHelper.CommonGetMasterUpdateDate(new RequestHelper.Listeners.CommonGetMasterUpdateDate { OnSucceeded = response => updated = true });
        Assert.True(Host.RunUntil(() => updated));
    }

    static void Commit(Dictionary<string, object> tables)
    {
        var committed = false;
        RequestHelper.updateTables(tables, () => committed = true);
        Assert.True(Host.RunUntil(() => committed));
    }

    static List<object> Rows(params Dictionary<string, object>[] rows)
    {
        return rows.Cast<object>().ToList();
    }

    static Dictionary<string, object> Row(params string[] pairs)
    {
        var row = new Dictionary<string, object> { { "delete_flg", "0" }, { "insert_date", "2016-01-01 00:00:00" }, { "update_date", "2016-01-01 00:00:00" } };
        for (int i = 0; i < pairs.Length; i += 2)
        {
            row[pairs[i]] = pairs[i + 1];
        }
        return row;
    }

    class Calls : LoginListener.IEventListener
    {
        public readonly List<string> Lines = new List<string>();
        public void OnLogin(LoginResponse response) { Lines.Add("OnLogin"); }
        public void OnLoginFailed(string errorCode, LoginResponse response) { Lines.Add("OnLoginFailed " + errorCode); }
    }
}
