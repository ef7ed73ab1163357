/*
 * Applies damage events from a realtime multiplayer battle to the local battle state and shows
 * popups for them. OnDamageAtImmediate, which its own doc says is called from a thread, only
 * queues each argument in a static list under a lock. Update later drains that list and sends each
 * entry through TakeDamageEvent, which changes party or enemy hit points. OnDamage takes a
 * separate path that only updates UI (heal effects and enemy damage popups). The static
 * TakeDamageEnemy and TakeDamagePlayer build outgoing BattleDamage records, and Initialize and
 * OnEndRealtimeConnection register and unregister this detector's callbacks.
 */
using RealtimeCommunication.Battle;
using static RealtimeCommunication.Battle.BattleWorks;
using System.Collections.Generic;
using System.Text;

namespace Next
{
  public class MultiBattleDamageDetector : IListener, IDamageAtImmediateListener, IDamageListener
  {
    /// <summary>
    /// Keeps a rolling text log of the most recent damage arguments, one formatted line per
    /// argument.
    /// </summary>
    public class DebugLog
    {
      List<string> log = new List<string>();
      public List<string> Log { get { return log; } }

      /// <summary>
      /// Only the first worker type and first worker identifier go into the line; when either list
      /// is empty, its field is left blank after the label.
      /// </summary>
      public void AddLog(DamageArgument argument)
      {
        StringBuilder sb = new StringBuilder();
        sb.Append("Target : ");
        sb.Append(argument.Damege.TargetType.ToString());
        sb.Append(" ");
        sb.Append("Identifier : ");
        sb.Append(argument.Damege.TargetIdentifier.ToString());
        sb.Append(" ");
        sb.Append("Damage : ");
        sb.Append(argument.Damege.Damage.ToString());
        sb.Append(" ");
        sb.Append("Worker : ");
        if (argument.Damege.WorkerType.Count > 0)
        {
          sb.Append(argument.Damege.WorkerType[0].ToString());
        }
        sb.Append(" ");
        sb.Append("Identifier : ");
        if (argument.Damege.WorkerIdentifier.Count > 0)
        {
          sb.Append(argument.Damege.WorkerIdentifier[0].ToString());
        }
        log.Add(sb.ToString());
        // Caps the log at 20 entries; adding a 21st line drops the oldest one.
        if (log.Count > 20)
        {
          log.RemoveAt(0);
        }
      }
    }
    public DebugLog Log = new DebugLog();

    /// <summary>
    /// Wraps a queued argument with a flag that Update clears once the argument has been processed.
    /// </summary>
    public class EnableArgument
    {
      public DamageArgument arg { get; set; }
      public bool isEnable { get; set; }
      public EnableArgument(DamageArgument arg)
      {
        this.isEnable = true;
        this.arg = arg;
      }
    }

    /// <summary>
    /// Static, so every detector instance shares one queue; it is also the lock object for both the
    /// producer and the consumer.
    /// </summary>
    public static List<EnableArgument> argumentList = new List<EnableArgument>();

    /// <summary>
    /// マルチプレイ終了
    /// </summary>
    public void OnEndRealtimeConnection()
    {
      // Unregisters the callbacks added in Initialize, so no more damage events reach this
      // instance after the connection ends.
      MultiBattleWorksCallbackRegister.RemoveCallbackSafe(this);
    }

    /// <summary>
    /// ダメージを受けた
    /// </summary>
    /// <param name="argument"></param>
    public void OnDamage(DamageArgument argument)
    {
      // This path only drives UI; hit point changes come from the queued path in Update.
      UpdateUIEvent(argument);
    }

    /// <summary>
    /// ダメージを受けた<br />
    /// スレッドから呼ばれるためここでは処理を実装しない
    /// </summary>
    /// <param name="argument"></param>
    public void OnDamageAtImmediate(DamageArgument argument)
    {
      // The lock is needed because Update may be draining the same list at the same time.
      lock (argumentList)
      {
        argumentList.Add(new EnableArgument(argument));
      }
    }

    /// <summary>
    /// Must be called regularly, because queued damage has no effect until this method drains it.
    /// </summary>
    public void Update()
    {
      // The lock is held for the whole drain, so a concurrent OnDamageAtImmediate waits until
      // Clear has run; each queued entry is therefore processed exactly once.
      lock (argumentList)
      {
        foreach (EnableArgument argument in argumentList)
        {
          if (!argument.isEnable)
          {
            continue;
          }
          TakeDamageEvent(argument.arg);
          argument.isEnable = false;
        }
        argumentList.Clear();
      }
    }

    /// <summary>
    /// The body is empty, so data drain damage events are ignored here.
    /// </summary>
    public void OnDataDrainDamage(DataDrainDamageArgument argument) { }

    public void Initialize()
    {
      // Registers the BattleWorks callbacks and hooks OnEndRealtimeConnection, which removes them
      // when the connection ends.
      MultiBattleWorksCallbackRegister.AddCallbackSafe(this);
      PhaseManager.Instance.PhaseProcedure.AddOnEndRealTimeConnectionEvent(OnEndRealtimeConnection);
    }

    /// <summary>
    /// 敵の状態を取得する
    /// </summary>
    public static BattleEnemyStateAfterDamage GetState(bool isDying)
    {
      // Maps the flag to Killed or None; no other enemy state comes out of here.
      return isDying ? BattleEnemyStateAfterDamage.Killed : BattleEnemyStateAfterDamage.None;
    }

    /// <summary>
    /// 他のプレイヤーのキャラクターに与えるダメージ　敵のIDが設定されておく
    /// </summary>
    /// <param name="amount"></param>
    /// <param name="targetIdentifier"></param>
    /// <param name="state"></param>
    public static void TakeDamageEnemy(int amount, long targetIdentifier, BattleEnemyStateAfterDamage state, List<CharacterCtrl> attacker, bool isSpecificDamage)
    {
      // ダメージ
      var damage = new BattleDamage();
      // Fills an enemy-targeted damage record and adds one worker entry per attacker. With
      // attackers [null, enemyUnit], WorkerType becomes [Player, Enemy] and WorkerIdentifier holds
      // the local user id twice, because every entry uses that id. An empty attacker list sends a
      // record with no workers.
      damage.Damage = amount;
      damage.EnemyState = state;
      damage.TargetIdentifier = targetIdentifier;
      damage.TargetType = BattleIdentifierType.Enemy;
      damage.IsSpecific = isSpecificDamage;
      // ダメージを与えたキャラクター
      foreach (var unit in attacker)
      {
        if (unit == null)
        {
          damage.WorkerType.Add(BattleIdentifierType.Player);
          damage.WorkerIdentifier.Add(BattleParty.Instance.User.UserId);
          continue;
        }
        var idType = !unit.Status.IsPlayerSide ? BattleIdentifierType.Enemy : BattleIdentifierType.Player;
        damage.WorkerType.Add(idType);
        damage.WorkerIdentifier.Add(BattleParty.Instance.User.UserId);
      }
      // イベント通知
      BattleWorks.Methods.Damage(damage);
    }

    /// <summary>
    /// 他のプレイヤーのキャラクターに与えるダメージ　UserCharacterIdが設定される
    /// </summary>
    /// <param name="amount"></param>
    /// <param name="targetIdentifier"></param>
    /// <param name="state"></param>
    public static void TakeDamagePlayer(int amount, long targetIdentifier, BattleEnemyStateAfterDamage state, List<CharacterCtrl> attacker, bool isSpecificDamage)
    {
      // ダメージ
      var damage = new BattleDamage();
      // Mirrors TakeDamageEnemy with a Player target, except that a null attacker is recorded as
      // Enemy instead of Player.
      damage.Damage = amount;
      damage.EnemyState = state;
      damage.TargetIdentifier = targetIdentifier;
      damage.TargetType = BattleIdentifierType.Player;
      damage.IsSpecific = isSpecificDamage;
      // ダメージを与えたキャラクター
      foreach (var unit in attacker)
      {
        if (unit == null)
        {
          damage.WorkerType.Add(BattleIdentifierType.Enemy);
          damage.WorkerIdentifier.Add(BattleParty.Instance.User.UserId);
          continue;
        }
        var idType = !unit.Status.IsPlayerSide ? BattleIdentifierType.Enemy : BattleIdentifierType.Player;
        damage.WorkerType.Add(idType);
        damage.WorkerIdentifier.Add(BattleParty.Instance.User.UserId);
      }
      // イベント通知
      BattleWorks.Methods.Damage(damage);
    }

    /// <summary>
    /// ユーザーIDの取得
    /// </summary>
    long GetUserId(long userCharacterFormId)
    {
      // Checks each user's party members before that user's player form and returns the first
      // matching UserId; returns 0 when no form id matches.
      foreach (var status in MultiBattleParty.Instance.PartyStatusList)
      {
        foreach (var member in status.PartyMember)
        {
          if (member.UserCharacterForm.Id == userCharacterFormId)
          {
            return status.UserId;
          }
        }
        if (status.PlayerUserCharacterForm.Id == userCharacterFormId)
        {
          return status.UserId;
        }
      }
      return 0;
    }

    /// <summary>
    /// ダメージ
    /// </summary>
    /// <param name="argument"></param>
    void TakeDamageEvent(DamageArgument argument)
    {
      // Player damage is skipped while the local party is at 0 HP or less. Otherwise the owner's
      // hit point entry is updated before TakeDamageToPlayer applies the damage; target types
      // other than Player and Enemy are ignored.
      switch (argument.Damege.TargetType)
      {
      case BattleIdentifierType.Player:
        if (BattleParty.Instance.Status.HitPoint.Value <= 0)
        {
          return;
        }
        var userId = GetUserId(argument.Damege.TargetIdentifier);
        var amount = argument.Damege.Damage;
        MultiBattleParty.Instance.UpdateUserHitPoint(userId, amount, false);
        TakeDamageToPlayer(argument.Damege);
        break;
      case BattleIdentifierType.Enemy:
        TakeDamageToEnemy(argument.Damege);
        break;
      }
    }

    /// <summary>
    /// ダメージ
    /// </summary>
    /// <param name="argument"></param>
    void UpdateUIEvent(DamageArgument argument)
    {
      // Routes by target type like TakeDamageEvent, but only to the UI updaters.
      switch (argument.Damege.TargetType)
      {
      case BattleIdentifierType.Player:
        //プレイヤー死亡中はHP計算をしない
        if (BattleParty.Instance.Status.HitPoint.Value <= 0)
        {
          return;
        }
        UpdatePlayerHitPoint(argument.Damege);
        break;
      case BattleIdentifierType.Enemy:
        UpdateEnemyHitPoint(argument.Damege);
        break;
      }
    }

    /// <summary>
    /// プレイヤーUIを更新する
    /// </summary>
    void UpdatePlayerHitPoint(BattleDamage damage)
    {
      var party = MultiBattleParty.Instance;
      // Skips damage whose worker list contains the local user id.
      if (damage.WorkerIdentifier.Contains(party.User.UserId))
      {
        return;
      }
      //自分の計算
      if (damage.TargetIdentifier == party.User.UserId)
      {
        // Damage aimed at the local user produces no UI here.
        if (party.Status.IsDying)
        {
          return;
        }
        return;
      }

      CharacterCtrl target = null;
      target = GetTargetCharacter(damage);
      if (target == null)
      {
        return;
      }
      //回復
      if (damage.Damage < 0)
      {
        // Only negative amounts, which are heals, show anything; positive damage to another
        // character produces no UI on this path.
        PlayHealUI(target, damage);
        return;
      }
    }

    /// <summary>
    /// プレイヤーがダメージを受ける<br />
    /// その場所にいて倒されているか別の場所にいるかで実装は同じ
    /// </summary>
    /// <param name="damage"></param>
    void TakeDamageToPlayer(BattleDamage damage)
    {
      // Returns early when the local user is among the workers. Damage aimed at the local user is
      // applied unless the party is dying. Any other target is applied only when
      // GetTargetCharacter finds a displayed unit for it.
      var party = MultiBattleParty.Instance;
      //与えたプレイヤーが自分なら計算しない
      if (damage.WorkerIdentifier.Contains(party.User.UserId))
      {
        return;
      }
      //自分が計算
      if (damage.TargetIdentifier == party.User.UserId)
      {
        //死亡ならHP計算しない
        if (party.Status.IsDying)
        {
          return;
        }
        // Locks the HitPoint object so the change is serialized with other code that locks the
        // same object.
        lock (party.Status.HitPoint)
        {
          party.TakeDamage(damage.Damage, null);
        }
        return;
      }

      //自分が画面に出しているキャラクター
      var target = GetTargetCharacter(damage);
      if (target == null)
      {
        return;
      }

      //ダメージ
      lock (party.Status.HitPoint)
      {
        // Damage to a displayed character is also applied through the local party's TakeDamage.
        party.TakeDamage(damage.Damage, null);
      }
    }

    CharacterCtrl GetTargetCharacter(BattleDamage damage)
    {
      var party = MultiBattleParty.Instance;
      // First looks for the target among the local user's party members. If it is not found there,
      // the target is the PlayerUnit only when its form id matches the player form; otherwise the
      // result is null.
      var information = GetInformation(damage);
      CharacterCtrl target = null;
      if (information == null)
      {
        if (party.MyPartyStatus.PlayerUserCharacterForm.Id == damage.TargetIdentifier)
        {
          target = party.PlayerUnit;
        }
        if (target == null)
        {
          return null;
        }
      }
      else
      {
        target = party.Units.Find(x => x.Status.CharacterFormId == information.CharacterForm.Id);
      }
      return target;
    }

    MultiBattleUserStatus.PartyMemberInformation GetInformation(BattleDamage damage)
    {
      var party = MultiBattleParty.Instance;
      MultiBattleUserStatus userStatus = null;
      MultiBattleUserStatus.PartyMemberInformation partyMemberInformation = null;
      // Only the status whose UserId equals the local user's id is searched; the result is null
      // when no member's UserCharacterForm id matches.
      foreach (var status in party.PartyStatusList)
      {
        userStatus = status;
        if (userStatus.UserId != party.User.UserId)
        {
          continue;
        }
        partyMemberInformation = status.PartyMember.Find(x => x.UserCharacterForm.Id == damage.TargetIdentifier);
        if (partyMemberInformation != null)
        {
          break;
        }
      }
      return partyMemberInformation;
    }

    /// <summary>
    /// 回復のUI
    /// </summary>
    /// <param name="target"></param>
    /// <param name="damage"></param>
    void PlayHealUI(CharacterCtrl target, BattleDamage damage)
    {
      var party = MultiBattleParty.Instance;
      // The heal amount is shown as an OtherPlayerAttack popup, and a heal effect is placed under
      // the hit-effect parent at the target's local position.
      DamagePopupCreator.Instance.CreateDamagePopup(target.transform.position, damage.Damage, Constant.ElementAdvantageType.None, Constant.DamageType.OtherPlayerAttack, damage.IsSpecific);
      var effect = EffectCreator.Instance.CreateEffect("Spt_heal_00", Constant.Element.None, BattleUtility.Instance.EffectParent.GetTransform(BattleEffectTree.EffectType.HitEffect));
      effect.transform.localPosition = target.transform.localPosition;
    }

    /// <summary>
    /// 敵がダメージを受ける<br />
    /// </summary>
    /// <param name="damage"></param>
    void TakeDamageToEnemy(BattleDamage damage)
    {
      //攻撃した敵
      var target = BattleParty.Instance.GetEnemiesWithoutNull().Find(a => a.EnemyProperty.WaveEnemyId == damage.TargetIdentifier);
      // Enemies are matched by WaveEnemyId; the damage is dropped if no live enemy matches.
      if (target == null)
      {
        return;
      }

      //敵の死亡時、UIはY座標が上がるので計算しない
      if (!target.Status.IsDying)
      {
        // t is read inside the not-dying branch, so it is always false when passed to the event
        // filter.
        bool t = target.Status.IsDying;
        lock (target.Status.HP)
        {
          // A negative amount raises HP. Clamp then bounds the result while the HP lock is still
          // held.
          target.Status.HP.Value -= damage.Damage;
          target.Status.HP.Clamp();
        }
        // The filter is invoked after the lock is released, with the damage amount and the
        // pre-damage dying flag.
        target.CharacterFinisedDamageEventFilter.Invoke(damage.Damage, t, null, null);
      }
    }

    /// <summary>
    /// 敵のUIを更新する
    /// </summary>
    void UpdateEnemyHitPoint(BattleDamage damage)
    {
      //与えたキャラクターが自分のプレイヤーユニットなら無視
      if (damage.WorkerIdentifier.Contains(BattleParty.Instance.User.UserId))
      {
        return;
      }

      //計算しているキャラクターを探す
      var target = BattleParty.Instance.GetEnemiesWithoutNull().Find(a => a.EnemyProperty.WaveEnemyId == damage.TargetIdentifier);
      if (target == null)
      {
        return;
      }

      // Shows a popup only and leaves the enemy's HP unchanged; TakeDamageToEnemy handles HP on
      // the queued path.
      DamagePopupCreator.Instance.CreateDamagePopup(target.transform.position, damage.Damage, Constant.ElementAdvantageType.None, Constant.DamageType.OtherPlayerAttack, damage.IsSpecific);
    }
    /// <summary>
    /// Both test methods have empty bodies, so calling them has no effect.
    /// </summary>
    public class MultiBattleDamageDetectTester
    {
      /// <summary>
      /// プレイヤーに与えるダメージテスト
      /// </summary>
      /// <param name="amount"></param>
      /// <param name="userId"></param>
      public static void TestDamageToPlayer(int amount, long userId)
      {
      }

      /// <summary>
      /// 敵に与えるダメージテスト
      /// </summary>
      /// <param name="amount"></param>
      /// <param name="enemyId"></param>
      public static void TestDamageToEnemy(int amount, long enemyId)
      {
      }
    }
  }
}
