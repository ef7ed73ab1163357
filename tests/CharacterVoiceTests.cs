// Character voices (CharacterVoicePlayer through the Sound facade, the voice bundles of
// the game server stand-in) and the battle cross-talk (CharacterCrosstalkCtrl's balloon,
// BattleNaviCharacter's balloon texts).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Boot;
using Model;
using Model.Master;
using Next;
using Next.CharacterVoice;
using UnityEngine;
using Xunit;
using Timing = Constant.CharacterVoice.Timing;

/// <summary>
/// Checks character voices played through the Sound facade from voice bundles served by a local
/// game server, and battle cross-talk: the order in which CharacterCrosstalkCtrl shows lines in its
/// balloon, and which texts BattleNaviCharacter queues. The constructor starts the database and the
/// server, points the asset address at it, creates the tables, adds the network Resources folder to
/// the search path, and sets the user's tutorial status to the final step. The cross-talk tests
/// commit a constant enabling cross-talk and wait for MasterLinkage to load before they add the
/// battle singletons and units. Dispose settles frames, resets the loop and stops the server.
/// </summary>
public sealed class CharacterVoiceTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();
    readonly gv global;

    public CharacterVoiceTests()
    {
        global = Host.StartWithDatabase();
        int port = Host.FreePort();
        server.Start(port);
        GameConfig.Asset_Bundle_Url = "http://127.0.0.1:" + port + "/assets/";
        ModelTables.CreateTables(true);
        Resources.AddSearchPath(Path.Combine(Host.RepositoryRoot(), "004_Network", "Resources"));
        global.UserData = new Model.User { TutorialStatus = (long)UserInfo.TutorialStatusCode.FINAL_TUTORIAL };
    }

    public void Dispose()
    {
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        server.Stop();
    }

    /// <summary>The clips of the sound engine's audio sources (one a cue played).</summary>
    static string[] Playing()
    {
        // The clip names follow child order, so a cue played later appears later in the expected
        // arrays.
        return UnityEngine.Object.FindObjectOfType<BRASALIO.Sound.Engine>().GetComponentsInChildren<AudioSource>()
            .Select(source => source.clip.name).ToArray();
    }

    [Fact]
    public void PlaysTheLineOfTheTimingThroughTheSoundFacade()
    {
        var booter = Host.Boot(typeof(AssetBundleInitializer));
        Assert.True(Host.RunUntil(() => !booter.enabled));
        // The voices of set 100030000 loaded as the game loads them: the win line and attack line 1.
        string bank = Next.Sound.Load(new[] { "100030033", "100030001" }.Select(Constant.CharacterVoice.ConvertId2AssetPath).ToArray());
        // The wait ends on a load error as well as on success, and the next assert then reports
        // which one happened.
        Assert.True(Host.RunUntil(() => Next.Sound.IsLoaded(bank) || Next.Sound.IsLoadError(bank)));
        Assert.True(Next.Sound.IsLoaded(bank));

        var character = new GameObject("Character");
        var voices = new List<ParsedCharacterVoice>
        {
            new ParsedCharacterVoice { Timing = (long)Timing.BattleBattleLose, VoiceId = "100030035" },
            new ParsedCharacterVoice { Timing = (long)Timing.BattleBattleWin, VoiceId = "100030033" },
        };
        // The win line is the voice list's row of that timing.
        Assert.NotEqual(BRASALIO.Sound.Constant.InvalidControlID, CharacterVoicePlayer.PlayVoice(voices, 100030000, character, Timing.BattleBattleWin));
        Assert.Equal(new[] { "voice_00100030033" }, Playing());

        // An attack says one of the set's two attack lines that is loaded; no damage line is.
        Assert.NotEqual(BRASALIO.Sound.Constant.InvalidControlID, CharacterVoicePlayer.PlayVoice(voices, 100030000, character, Timing.BattleAttack));
        // The set's damage line was never loaded, so the call is expected to return 0 and add no
        // audio source.
        Assert.Equal(0, CharacterVoicePlayer.PlayVoice(voices, 100030000, character, Timing.BattleDamage));
        // The attack is expected to play 100030001, the only attack line that is loaded, after the
        // win line.
        Assert.Equal(new[] { "voice_00100030033", "voice_00100030001" }, Playing());
    }

    static CharacterCrosstalkMessageSet Line(long talker, Constant.CrossTalkTiming timing, long trigger, long priority, string message)
    {
        // In these tests, a trigger of 0 marks an opening line, and any other value names the
        // character being answered.
        return new CharacterCrosstalkMessageSet
        {
            talkCharacterId = talker,
            crosstalk = new CharacterCrosstalkMessageSet.Crosstalk { MessageId = message, Priority = priority },
            condition = new CharacterCrosstalkMessageSet.Condition { Timing = timing, TriggerCharacterId = trigger },
        };
    }

    static PlayerCtrl Unit(long characterId, bool playerSide)
    {
        var unit = new GameObject("Unit" + characterId).AddComponent<PlayerCtrl>();
        unit.Status = new CharacterStatus { CharacterId = characterId, IsPlayerSide = playerSide };
        // Adds the unit to BattleParty.Instance, so the battle singletons must be created before
        // any unit.
        BattleParty.Instance.Units.Add(unit);
        return unit;
    }

    [Fact]
    public void ACrossTalkOpensWithTheFirstLineOfHighestPriorityThenItsReplies()
    {
        MasterRows.Commit(new Dictionary<string, object>
        {
            { "constant_property", MasterRows.Of(new Dictionary<string, object> { { "id", "1" }, { "name", "ENABLE_CHARACTER_CROSSTALK" }, { "value", "1" } }) },
        });
        bool loaded = false;
        UniqueComponent<Network.MasterLinkage>.Instance.Load(() => loaded = true);
        Assert.True(Host.RunUntil(() => loaded));
        Host.Add("Battle", typeof(BattleUtility), typeof(BattleParty), typeof(BattleOptionSetting), typeof(PhaseManager));
        Unit(101, true);
        Unit(102, true);
        Unit(103, false);
        var wave = Constant.CrossTalkTiming.NormalWaveStart;
        // Only the player units 101 and 102 are passed in, so the enemy's priority 9 line is left
        // out, and the boss line fails on timing. That leaves B's priority 5 over A's 1, followed
        // by A's reply to 102.
        BattleUtility.Instance.Crosstalk.CrosstalkSetList.AddRange(new[]
        {
            Line(101, wave, 0, 1, "A opens"),
            Line(102, wave, 0, 5, "B opens"),
            Line(103, wave, 0, 9, "the enemy opens"),
            Line(102, Constant.CrossTalkTiming.BossWaveStart, 0, 10, "B opens at a boss"),
            Line(101, wave, 102, 1, "A answers B"),
        });
        var talk = Host.Add("Crosstalk", typeof(CharacterCrosstalkCtrl)).GetComponent<CharacterCrosstalkCtrl>();
        var balloon = talk.transform.Find("Balloon");
        var text = balloon.Find("Text").GetComponent<UILabel>();

        talk.StartCoroutine(talk.TalkStart(wave, BattleParty.Instance.PlayerUnits));
        // The opening line is expected to be in the balloon as soon as StartCoroutine returns,
        // before any frame runs.
        Assert.Equal("B opens", text.text);
        Assert.True(balloon.gameObject.activeSelf);
        Assert.True(Host.RunUntil(() => text.text == "A answers B"));
        // The balloon is expected to hide once the last reply has shown.
        Assert.True(Host.RunUntil(() => !balloon.gameObject.activeSelf));
    }

    [Fact]
    public void TwoCharactersAnsweringEachOtherTalkOneRoundAndStop()
    {
        MasterRows.Commit(new Dictionary<string, object>
        {
            { "constant_property", MasterRows.Of(new Dictionary<string, object> { { "id", "1" }, { "name", "ENABLE_CHARACTER_CROSSTALK" }, { "value", "1" } }) },
        });
        bool loaded = false;
        UniqueComponent<Network.MasterLinkage>.Instance.Load(() => loaded = true);
        Assert.True(Host.RunUntil(() => loaded));
        Host.Add("Battle", typeof(BattleUtility), typeof(BattleParty), typeof(BattleOptionSetting), typeof(PhaseManager));
        Unit(101, true);
        Unit(102, true);
        var wave = Constant.CrossTalkTiming.NormalWaveStart;
        // After A answers B, the line "B answers A" would match again, yet the test expects the
        // talk to stop after this one round.
        BattleUtility.Instance.Crosstalk.CrosstalkSetList.AddRange(new[] { Line(101, wave, 0, 1, "A opens"), Line(102, wave, 101, 1, "B answers A"), Line(101, wave, 102, 1, "A answers B") });
        var talk = Host.Add("Crosstalk", typeof(CharacterCrosstalkCtrl)).GetComponent<CharacterCrosstalkCtrl>();
        var balloon = talk.transform.Find("Balloon");
        var text = balloon.Find("Text").GetComponent<UILabel>();

        talk.StartCoroutine(talk.TalkStart(wave, BattleParty.Instance.PlayerUnits));
        Assert.Equal("A opens", text.text);
        Assert.True(Host.RunUntil(() => text.text == "A answers B"));
        Assert.True(Host.RunUntil(() => !balloon.gameObject.activeSelf));
    }

    [Fact]
    public void TheNaviCharacterAddsABalloonTextOnceForATimingLimitedToOne()
    {
        Host.Add("Battle", typeof(BattleViewData));
        // The navi component adds its balloons to BattleViewData.Instance, which is created on the
        // line above.
        var navi = Host.Add("Navi", typeof(BattleNaviCharacter)).GetComponent<BattleNaviCharacter>();
        navi.SetMessage(new List<CharacterCrosstalkMessageSet>
        {
            Line(101, Constant.CrossTalkTiming.HitPointLow, 0, 3, "hold on"),
            Line(102, Constant.CrossTalkTiming.SkillPointMax, 0, 1, "ready"),
        });
        navi.SetConditionType(Constant.CrossTalkTiming.HitPointLow);
        navi.SetConditionType(Constant.CrossTalkTiming.SkillPointMax);
        // Repeating HitPointLow is expected to add nothing, since each timing is limited to one
        // balloon.
        navi.SetConditionType(Constant.CrossTalkTiming.HitPointLow);
        // No message has the EnemySkill timing, so this call is expected to add nothing.
        navi.SetConditionType(Constant.CrossTalkTiming.EnemySkill);

        // Each entry reads Time:CharacterId:Text:Priority, and the priorities 3 and 1 come from
        // the message rows.
        Assert.Equal(new[] { "2:101:hold on:3", "2:102:ready:1" },
            BattleViewData.Instance.BalloonTextParamList.Select(balloon => $"{balloon.Time}:{balloon.CharacterId}:{balloon.Text}:{balloon.Priority}"));
    }
}
