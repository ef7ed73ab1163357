/*
 * Tests each rule helper apart from any full battle. Contribution points read their rates from
 * constant_property rows loaded into a MasterLinkage. The party, players and enemies come from
 * BattleCharacterTests, whose StartScene runs before its Player and Enemy builders. The payload,
 * drop and random checks call static helpers directly. xUnit builds a fresh instance per fact and
 * disposes it afterwards, so every fact must set up its own host or scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Network;
using Next;
using Next.Skill;
using UnityEngine;
using Xunit;

/// <summary>
/// The battle's rules: contribution points from the constant masters, the battle-end payload
/// (BattleEndRequestHelper), the seeded battle random and the enemy action pattern choice.
/// </summary>
public sealed class BattleRuleTests : IDisposable
{
    /// <summary>
    /// Called by xUnit after every fact, so frames queued by one fact's scene are cleared before
    /// the next one starts.
    /// </summary>
    public void Dispose()
    {
        PlayerLoop.Reset();
    }

    [Fact]
    public void ContributionPointsFollowTheConstantRatesAndHitsOnOneTargetAddUp()
    {
        Host.Start();
        var linkage = new GameObject("MasterLinkage").AddComponent<MasterLinkage>();
        var rows = new List<object>();
        // Each "name=value" pair becomes one row: id is the row's position counted from 1, name
        // the part before '=', value the part after it.
        foreach (var rate in new[] { "CONTRIBUTED_POINT_DAMAGE_RATE=5", "CONTRIBUTED_POINT_RECOVER_RATE=2.7", "CONTRIBUTED_POINTD_BUFF_RATE=3", "CONTRIBUTED_POINTD_DEBUFF_RATE=4" })
        {
            rows.Add(new Dictionary<string, object> { { "id", (rows.Count + 1).ToString() }, { "name", rate.Split('=')[0] }, { "value", rate.Split('=')[1] } });
        }
        // The tables are replaced synchronously enough for the next lines to read the rates, and
        // the completion callback is left empty.
        linkage.Replace(new List<MasterLinkage.UpdateData> { new MasterLinkage.UpdateData { TableName = "constant_property", Data = rows } }, () => { });

        // Damage 250 against 1000 hit points, a quarter of them, scores 5 at the damage rate of 5.
        Assert.Equal(5, ContributedPoint.Calculator.GetContributedPointDamage(250, 1000));
        // The rate is cut to a whole number before it multiplies the count.
        Assert.Equal(6, ContributedPoint.Calculator.GetContributedPointRecover(3));

        // The first argument groups hits by target. Target 1's 120 and 130 count together as the
        // 250-of-1000 case above.
        var tally = new ContributedPoint.Property();
        tally.AddDamagePoint(1, 120, 1000, 0);
        tally.AddDamagePoint(1, 130, 1000, 0);
        // Target 2's single hit of 100 against 500 hit points is scored on its own.
        tally.AddDamagePoint(2, 100, 500, 0);
        tally.AddRecoverPoint(7);
        tally.AddRecoverPoint(7);
        tally.AddBuffPoint(8);
        tally.AddDebuffPoint(9);
        // Target 1's 250 of 1000 gives 5 and target 2's 100 of 500 gives 4, so the sum is 9.
        Assert.Equal(5 + 4, tally.GetDamagePoint());
        // The total adds the damage 9, 4 from the two recover calls, the buff rate 3 and the
        // debuff rate 4, giving 20.
        Assert.Equal(9 + 4 + 3 + 4, tally.GetPoint());
    }

    [Fact]
    public void TheBattleEndPayloadCodesTheResultAndMapsDropsTo004sCategories()
    {
        // The result codes are strings: both flags true give "1", only the second true gives "3",
        // and neither gives "0".
        Assert.Equal("1", BattleEndRequestHelper.GetBattleResult(true, true));
        Assert.Equal("3", BattleEndRequestHelper.GetBattleResult(false, true));
        Assert.Equal("0", BattleEndRequestHelper.GetBattleResult(false, false));

        // CrystalBall shares category 0 with Item, so the map is not one-to-one.
        var expected = new Dictionary<Constant.DropItemType, long>
        {
            { Constant.DropItemType.Item, 0 }, { Constant.DropItemType.HitPointRecover, 1 }, { Constant.DropItemType.SkillPointRecover, 2 },
            { Constant.DropItemType.Enchant, 3 }, { Constant.DropItemType.VirusCore, 4 }, { Constant.DropItemType.Money, 5 },
            { Constant.DropItemType.Chest, 6 }, { Constant.DropItemType.GoldCoin, 7 }, { Constant.DropItemType.SilverCoin, 8 },
            { Constant.DropItemType.BronzCoin, 9 }, { Constant.DropItemType.CrystalBall, 0 },
        };
        // The loop walks every DropItemType value, so a value with no entry in expected throws
        // KeyNotFoundException and fails the test.
        foreach (Constant.DropItemType type in Enum.GetValues(typeof(Constant.DropItemType)))
        {
            Assert.Equal(expected[type], (long)BattleEndRequestHelper.ConvItemCategory(type));
        }

        // A null drop list yields an empty list rather than throwing.
        Assert.Empty(BattleEndRequestHelper.GetBattleDropList<SingleBattleEndBattleDrop>(null));
        var drop = BattleEndRequestHelper.GetBattleDropList<SingleBattleEndBattleDrop>(new List<Model.DropData> { new Model.DropData { Category = 7, Type = 5, ObjectId = 3, Count = 2 } }).Single();
        // The drop's category, type, object id and count are passed into the payload entry
        // unchanged and compared as strings.
        Assert.Equal(new[] { "7", "5", "3", "2" }, new[] { drop.Category, drop.Type, drop.ObjectId, drop.Count }.Select(x => x.ToString()));
    }

    [Fact]
    public void ThePartysExperienceAndGoldAreRaisedByPassiveSkillsAndThePremiumRates()
    {
        BattleCharacterTests.StartScene();
        var skill = new BattleDataSkill();
        // A ratio enchant of 100 on passive experience, which is only counted once it is added to
        // the player's SupportAbillityData below.
        skill.SkillEffects.Add(new BattleDataSkillEffect { EnchantType = Constant.EnchantType.PassiveIncreaseExperiencePoint, EnchantValueType = Constant.ValueType.Ratio, EnchantValue = 100 });
        var player = BattleCharacterTests.Player(1000);
        var passive = new PassiveSkillCollection();
        passive.Initialize(skill, player.Status, null);
        player.Status.SupportAbillityData.Add(passive);
        var party = BattleParty.Instance;
        party.Status.PremiumExpRate = 0.5f;
        party.User.CharacterFormList = new List<Model.User.CharacterForm> { new Model.User.CharacterForm { Id = 101 }, new Model.User.CharacterForm { Id = 102 } };

        var records = BattleEndRequestHelper.GetSingleBattlePartyExpList<SingleBattleEndBattleParty>(100);
        // Both character forms get base 100 and exp 160, although the passive sits on the one
        // player unit's status.
        Assert.Equal(new[] { "101:100:160", "102:100:160" }, records.Select(x => x.UserCharacterFormId + ":" + x.BaseExp + ":" + x.Exp));
        party.Status.PremiumGoldRate = 0.25f;
        // Base gold 100 with a premium gold rate of 0.25 gives 125.
        Assert.Equal(125, BattleEndRequestHelper.GetBattleGold(100));
    }

    /// <summary>
    /// An enemy takes the action of its highest-priority pattern sequence whose condition holds
    /// (the opening sequence, priority 999999, left out); its normal attack action sends it to attack.
    /// </summary>
    [Fact]
    public void AnEnemyActsOnItsHighestPrioritySequenceWhoseConditionHolds()
    {
        BattleCharacterTests.StartScene();
        BattleCharacterTests.Player(1000);
        var enemy = BattleCharacterTests.Enemy(1000);
        // At full HP (1000), sequence 2's condition fails, so sequence 1 is the one taken. The
        // 999999 sequence has no condition and the top priority, yet it is never picked.
        enemy.gameObject.AddComponent<BattleScheduler>().SetSchedule(new List<BattleDataEnemyPatternSequence>
        {
            Sequence(1, 1, null, "self.EnemyProperty.ActionType = 0;"),
            Sequence(2, 2, "self.Status.HP.Value < 500", "self.EnemyProperty.ActionType = 1;"),
            Sequence(999999, 3, null, "self.EnemyProperty.ActionType = 1;"),
        });

        Assert.Equal(1, ActionPatternExecutor.ExecuteActionPattern(enemy).Id);
        Assert.Equal(Constant.CmdType.Neutral, enemy.Command.CurrentType);
        enemy.Status.HP.Value = 400;
        // HP 400 meets sequence 2's condition, and its priority 2 beats 1, so its action sets
        // ActionType 1.
        Assert.Equal(2, ActionPatternExecutor.ExecuteActionPattern(enemy).Id);
        Assert.Equal(Constant.CmdType.NormalAttack, enemy.Command.CurrentType);
    }

    static BattleDataEnemyPatternSequence Sequence(int priority, long actionId, string condition, string action)
    {
        // A null condition script counts as holding, as the first pick above shows for sequence 1.
        var pattern = new BattleDataEnemyPattern { Condition = new BattleDataEnemyCondition { Script = condition }, Action = new BattleDataEnemyAction { Id = actionId, Script = action } };
        return new BattleDataEnemyPatternSequence { Priority = priority, Pattern = pattern };
    }

    [Fact]
    public void TheSeededBattleRandomRepeatsItsRollsWithoutTouchingTheOtherStreams()
    {
        // The global stream is seeded to 42 and one draw is kept as a reference for that seed.
        UnityEngine.Random.seed = 42;
        float global = UnityEngine.Random.Range(0f, 1f);

        UnityEngine.Random.seed = 42;
        BattleRandom.InitializeBattleRandomSeed(7);
        var first = new[] { BattleRandom.GetRandom(0f, 1f), BattleRandom.GetRandom(0f, 1f), BattleRandom.GetRandom(0f, 1f) };
        // After three battle draws, the global stream still yields its first value for seed 42.
        // Seeding and drawing the battle stream left it untouched.
        Assert.Equal(global, UnityEngine.Random.Range(0f, 1f));

        // A draw of the target stream between two rolls leaves the battle stream as it was.
        BattleRandom.InitializeBattleRandomSeed(7);
        var again = new List<float> { BattleRandom.GetRandom(0f, 1f) };
        // This draw of the target stream is ignored. Only its effect on the battle stream matters.
        BattleRandom.GetTargetRandom(0, 100);
        again.Add(BattleRandom.GetRandom(0f, 1f));
        again.Add(BattleRandom.GetRandom(0f, 1f));
        Assert.Equal(first, again);
        // The three rolls must differ, so the equality above cannot pass on a stream that repeats
        // one value.
        Assert.Equal(3, first.Distinct().Count());
    }

    /// <summary>
    /// The effect log's summary, the texts of the table's keys joined: none for a damage skill;
    /// range, targets and effect for a recover one, five elements naming none; a status enchant by
    /// its value, with no text when the value changes nothing.
    /// </summary>
    [Fact]
    public void TheEffectLogSummarisesRecoverCureAndEnchantSkillsInRangeTargetEffectOrder()
    {
        Host.Start();
        Assert.Equal(string.Empty, EffectLogCreator.GetSummaryMessage(Constant.SkillType.Damage, 10, Constant.ValueType.Fixed, Constant.EnchantType.None, Constant.SkillRange.Single, "E1"));
        // Turns a list of localisation keys into their localized texts, joined in the order given.
        // The expected summaries are built this way.
        Func<string[], string> texts = keys => string.Concat(keys.Select(Localization.Get));
        Assert.Equal(texts(new[] { "Battle_PartyRange_Message", "Battle_RangeTarget_Message", "Battle_FireElementEffectTarget_Message", "Battle_MultiTarget_Message", "Battle_LightJobEffectTarget_Message",
            "Battle_RangeTarget_Message", "Battle_ExecutedRecover_Message", "Battle_SingleEnchantTarget_Message", "Battle_RecoverEffectType_Message" }),
            EffectLogCreator.GetSummaryMessage(Constant.SkillType.Recover, 30, Constant.ValueType.Fixed, Constant.EnchantType.None, Constant.SkillRange.Party, "E1,C2"));
        Assert.Equal(texts(new[] { "Battle_PartyRange_Message", "Battle_RangeTarget_Message", "Battle_ExecutedRecover_Message", "Battle_SingleEnchantTarget_Message", "Battle_RecoverEffectType_Message" }),
            EffectLogCreator.GetSummaryMessage(Constant.SkillType.Recover, 30, Constant.ValueType.Fixed, Constant.EnchantType.None, Constant.SkillRange.Party, "E1,E2,E3,E4,E5"));
        string speed = EffectLogCreator.GetSummaryMessage(Constant.SkillType.Enchant, 20, Constant.ValueType.Ratio, Constant.EnchantType.Speed, Constant.SkillRange.User, "");
        Assert.Equal(texts(new[] { "Battle_UserRange_Message", "Battle_SingleTarget_Message", "Battle_SpeedEnchant_Message", "Battle_EnchantEffectType_Message" }), speed);
        // Only the value changed from 20 to 0, and the effect type text is dropped.
        Assert.Equal(texts(new[] { "Battle_UserRange_Message", "Battle_SingleTarget_Message", "Battle_SpeedEnchant_Message" }),
            EffectLogCreator.GetSummaryMessage(Constant.SkillType.Enchant, 0, Constant.ValueType.Ratio, Constant.EnchantType.Speed, Constant.SkillRange.User, ""));
    }
}
