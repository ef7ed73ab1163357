/*
 * Tests battle characters, each test on a battle scene of its own: StartScene starts the host,
 * puts each battle part on its own GameObject, runs one frame and switches the PhaseManager to the
 * active phase. Player and Enemy build the characters a test acts on and register them with
 * BattleParty, and the tests then drive them directly or run frames through PlayerLoop. Dispose
 * resets PlayerLoop after each test.
 */
using System;
using System.Collections.Generic;
using Next;
using Next.Skill;
using UnityEngine;
using Xunit;

/// <summary>
/// The battle's characters on a battle scene of their own (the parts BattleStartup makes, in the
/// active phase): enchants ticking over frames, damage, passive skills and the guard skill's script.
/// </summary>
public sealed class BattleCharacterTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so every test gets a
    /// scene from StartScene.
    /// </summary>
    public BattleCharacterTests()
    {
        StartScene();
    }

    /// <summary>The battle's parts on their GameObjects, in the active phase.</summary>
    internal static void StartScene()
    {
        Host.Start();
        foreach (var part in new[] { typeof(BattleOptionSetting), typeof(BattleUtility), typeof(BattleViewData), typeof(TimeCtrl), typeof(EffectCreator), typeof(SingleBattleParty), typeof(PhaseManager) })
        {
            new GameObject(part.Name).AddComponent(part);
        }
        // Runs one frame after the parts are added, then PhaseManager.Instance is read to change
        // the phase.
        PlayerLoop.Frame();
        PhaseManager.Instance.ChangePhase(Constant.PhaseType.Active);
    }

    public void Dispose()
    {
        PlayerLoop.Reset();
    }

    [Fact]
    public void APoisonTicksEverySecondUntilItExpires()
    {
        var player = Player(1000);
        var enemy = Enemy(2000);
        // The poison is set with ratio 0.05 and time 2.5 on an enemy with 2000 HP.
        var poison = EnchantInfluence.Influence(enemy, player, Constant.EnchantType.Poison, Constant.ValueType.Ratio, 0.05f, 2.5f);
        Assert.True(enemy.Status.IsEnchant(Constant.EnchantType.Poison));

        PlayerLoop.RunFrames(100);
        // 2000 down to 1700 is three losses of 100, and 100 is 0.05 of the 2000 maximum.
        Assert.Equal(1700, enemy.Status.HP.Value);
        Assert.False(enemy.Status.IsEnchant(Constant.EnchantType.Poison));
        Assert.True(poison == null);
    }

    [Fact]
    public void DamageLowersTheEnemysHitPointsAndAKillIsRecorded()
    {
        var player = Player(1000);
        var enemy = Enemy(150);
        // The first 100 takes 150 down to 50 and is added to GiveDamageTotal, but records no
        // finish.
        enemy.TakeDamage(100, player, Constant.AttackType.None, Constant.AttackRangeType.None, Constant.FinishType.Normal, 0, Constant.DamageMotionType.None);
        Assert.Equal(50, enemy.Status.HP.Value);
        Assert.Equal(100, GameScoreSetting.Instance.GiveDamageTotal);
        Assert.Empty(GameScoreSetting.Instance.FinishInfoList);

        enemy.TakeDamage(100, player, Constant.AttackType.None, Constant.AttackRangeType.None, Constant.FinishType.Normal, 0, Constant.DamageMotionType.None);
        // The second 100 leaves 0, not -50, and only this killing hit adds an entry to
        // FinishInfoList.
        Assert.Equal(0, enemy.Status.HP.Value);
        Assert.Single(GameScoreSetting.Instance.FinishInfoList);
    }

    [Fact]
    public void TheObserverNotifiesAnEnchantOnEnteringAndOnAnAmountChangedInPlace()
    {
        var enemy = Enemy(2000);
        var notified = new List<float>();
        var observer = new CharacterEnchantObserver();
        observer.Initialize(enemy.Status, (enchant, trans) => notified.Add(enchant.Amount), enemy.transform);

        EnchantInfluence.Influence(enemy, null, Constant.EnchantType.Damage, Constant.ValueType.Ratio, 0.5f, 10f);
        // Two updates with no change between them give one notification, for 0.5.
        observer.Update();
        observer.Update();
        // A second Damage enchant of the same type changes the amount to 0.8, and the next update
        // notifies again, so the list ends as 0.5, 0.8.
        EnchantInfluence.Influence(enemy, null, Constant.EnchantType.Damage, Constant.ValueType.Ratio, 0.8f, 10f);
        observer.Update();
        Assert.Equal(new[] { 0.5f, 0.8f }, notified);
    }

    [Fact]
    public void AnEnchantTakesUnlessResistedUntargetedOrAlreadyTaken()
    {
        var user = new CharacterStatus();
        var sleep = new BattleDataSkillEffect { EnchantType = Constant.EnchantType.Sleep, EnchantRate = 1f };
        var target = new CharacterStatus { ResistGroup = new BattleDataResistGroup() };
        // With an empty ResistGroup and rate 1, the enchant takes.
        Assert.Equal(Constant.EnchantHitType.Success, EnchantChecker.IsAbleToTakeEnchant(target, null, user, sleep));

        target.ResistGroup.ResistList.Add(new BattleDataResist { Type = Constant.EnchantType.Sleep, BaseAmount = 2f });
        Assert.Equal(Constant.EnchantHitType.Regist, EnchantChecker.IsAbleToTakeEnchant(target, null, user, sleep));
        sleep.EnchantRate = 0f;
        // The Sleep resist is still in the list, yet rate 0 gives NotTarget, not Regist.
        Assert.Equal(Constant.EnchantHitType.NotTarget, EnchantChecker.IsAbleToTakeEnchant(target, null, user, sleep));

        var enemy = Enemy(100);
        EnchantInfluence.Influence(enemy, null, Constant.EnchantType.Sleep, Constant.ValueType.Fixed, 0f, 5f);
        sleep.EnchantRate = 1f;
        // An enemy that already carries Sleep gives Overlap at rate 1.
        Assert.Equal(Constant.EnchantHitType.Overlap, EnchantChecker.IsAbleToTakeEnchant(enemy.Status, enemy.EnemyProperty, user, sleep));
    }

    [Fact]
    public void APassiveSkillRaisesAMembersHitPointsAndThePartyPoolSumsTheMembers()
    {
        var skill = new BattleDataSkill();
        skill.SkillEffects.Add(new BattleDataSkillEffect { EnchantType = Constant.EnchantType.PassiveIncreaseHitPoint, EnchantValueType = Constant.ValueType.Ratio, EnchantValue = 200 });
        var status = new CharacterStatus { HP = new BattlePoint(1000, 1000) };
        var passive = new PassiveSkillCollection();
        passive.Initialize(skill, status, null);
        status.EquipmentAbillityData.Add(passive);
        // 1000 HP with a Ratio value of 200 gives 1200. This fits a ratio read in thousandths, as
        // does the guard's 500 halving damage below.
        Assert.Equal(1200, PassiveSkillHitPointCalculator.CalcIncreasedHitPoint(status, null));

        var other = new CharacterStatus { HP = new BattlePoint(500, 500), Defense = 30 };
        BattleParty.Instance.Status.SetPartyStatus(new List<CharacterStatus> { status, other }, new List<CharacterStatus> { new CharacterStatus { HP = new BattlePoint(100, 100) } }, 0.5, false);
        // After SetPartyStatus the member reads 1260, not the 1200 computed above.
        Assert.Equal(1260, status.HP.Value);
        // 1810 is 1260 plus 500 plus 50, which fits the third list's 100 HP weighted by 0.5.
        Assert.Equal(1810, BattleParty.Instance.Status.HitPoint.MaxValue);
        // Defense 30 comes from the second member alone, since the first has none set.
        Assert.Equal(30, BattleParty.Instance.Status.Defense);
    }

    /// <summary>An ability with an effect that no passive kind stands for (guts) readies all the same.</summary>
    [Fact]
    public void AnAbilityWithAGutsEffectReadies()
    {
        var skill = new BattleDataSkill();
        skill.SkillEffects.Add(new BattleDataSkillEffect { EnchantType = Constant.EnchantType.Guts });
        var passive = new PassiveSkillCollection();
        passive.Initialize(skill, new CharacterStatus(), null);
        // The Guts effect still yields an entry in NormalPattern.
        Assert.Equal(Constant.EnchantType.Guts, passive.NormalPattern[0].Effect.SkillEffectData.EnchantType);
    }

    [Fact]
    public void TheGuardScriptHalvesTheDamageForTwoTurns()
    {
        Player(1000);
        var enemy = Enemy(2000);
        enemy.ActiveTimer.ActiveTimeMax = 1f;
        // SP starts at 3 of 5 so that the guard's cost of 1 can be seen taken.
        enemy.Status.SP = new BattlePoint(3, 5);
        enemy.Status.GuardSkillData = new BattleDataSkill { Cost = 1 };
        enemy.Status.GuardSkillData.SkillEffects.Add(new BattleDataSkillEffect { EnchantTime = 2,
            ConditionScript = "self.Status.TemporalDamageReduceType = 2; self.Status.TemporalDamageReduce = 500;" });

        // After one frame the guard has cost 1 SP (3 to 2), and GuardTurn takes the effect's
        // EnchantTime of 2.
        CharacterGuardEvent.SwitchCommandToGuard(enemy);
        PlayerLoop.Frame();
        Assert.Equal(2, enemy.Status.SP.Value);
        Assert.Equal(2, enemy.Status.GuardTurn);
        // The script set TemporalDamageReduce to 500, so 200 damage takes 100 (2000 to 1900).
        enemy.TakeDamage(200, null, Constant.AttackType.None, Constant.AttackRangeType.None, Constant.FinishType.Normal, 0, Constant.DamageMotionType.None);
        Assert.Equal(1900, enemy.Status.HP.Value);

        // Once the command is back to Neutral, the same 200 lands in full (1900 to 1700).
        Assert.True(Host.RunUntil(() => enemy.Command.CurrentType == Constant.CmdType.Neutral));
        enemy.TakeDamage(200, null, Constant.AttackType.None, Constant.AttackRangeType.None, Constant.FinishType.Normal, 0, Constant.DamageMotionType.None);
        Assert.Equal(1700, enemy.Status.HP.Value);
    }

    internal static PlayerCtrl Player(int hp)
    {
        var player = new GameObject("Player").AddComponent<PlayerCtrl>();
        player.Initialize(new CharacterStatus { HP = new BattlePoint(hp, hp), Power = 100 });
        BattleParty.Instance.Units.Add(player);
        // Recomputes the party status from the player units with weight 1.0 and an empty second
        // list, so each Player call counts every player added so far.
        BattleParty.Instance.Status.SetPartyStatus(BattleParty.Instance.PlayerUnits, new List<CharacterStatus>(), 1.0, false);
        return player;
    }

    internal static EnemyCtrl Enemy(int hp)
    {
        var go = new GameObject("Enemy");
        var enemy = go.AddComponent<EnemyCtrl>();
        // EnemyProperty and Model are set before Initialize; EnchantChecker in the test above
        // reads EnemyProperty.
        enemy.EnemyProperty = go.AddComponent<WaveEnemyProperty>();
        enemy.Model = new GameObject("Model");
        enemy.Initialize(new CharacterStatus { HP = new BattlePoint(hp, hp) });
        BattleParty.Instance.EnemyUnits.Add(enemy);
        return enemy;
    }
}
