/*
 * Tracks how much one player contributes in a multiplayer battle and reports it over the realtime
 * battle connection. Property keeps the raw records: damage per target, and per-skill counts of
 * heals, buffs and debuffs. Calculator turns those records into points, using rates read from the
 * constant table on each access, and builds BattleAddContributedPoint packets. Sender passes each
 * packet to BattleWorks.Methods.AddContributedPoint. Every packet carries the running total
 * returned by MultiBattleParty.Instance.ContributedPointProperty.GetPoint(), not a value computed
 * from the call's own arguments, so the report shows whatever that property has recorded when the
 * packet is sent.
 */
using System.Collections.Generic;
using RealtimeCommunication.Battle;
using UnityEngine;

namespace Next
{
    public class ContributedPoint
    {
        /// <summary>
        /// Stateless apart from the two debug fields; every rate comes from Tables.ConstantProperty
        /// when it is read.
        /// </summary>
        public static class Calculator
        {
            /// <summary>
            /// コントリビューションポイント計算確認フラグです。
            /// </summary>
            public static bool IsDebugViewContributedPoint = false;

            /// <summary>
            /// コントリビューションポイントの計算結果のデバッグ用変数です。
            /// </summary>
            public static long DebugContributedPoint = default(long);

            /// <summary>
            /// ダメージによるコントリビューションの敵HPに対する割合の除数の定数名です。
            /// </summary>
            public static readonly string ContributedPointDamageRateName = "CONTRIBUTED_POINT_DAMAGE_RATE";

            /// <summary>
            /// 回復によるコントリビューションの回数あたりの係数の定数名です。
            /// </summary>
            public static readonly string ContributedPointRecoverRateName = "CONTRIBUTED_POINT_RECOVER_RATE";

            /// <summary>
            /// バフによるコントリビューションの回数あたりの係数の定数名です。
            /// </summary>
            public static readonly string ContributedPointBuffRateName = "CONTRIBUTED_POINTD_BUFF_RATE";

            /// <summary>
            /// デバフによるコントリビューションの回数あたりの係数の定数名です。
            /// </summary>
            public static readonly string ContributedPointDebuffRateName = "CONTRIBUTED_POINTD_DEBUFF_RATE";

            /// <summary>
            /// ダメージによるコントリビューションの敵HPに対する割合の除数です。
            /// </summary>
            public static double ContributedPointDamageRate { get { return Tables.ConstantProperty.Instance.GetDouble(ContributedPointDamageRateName); } }

            /// <summary>
            /// 回復によるコントリビューションの回数あたりの係数です。
            /// </summary>
            public static double ContributedPointRecoverRate { get { return Tables.ConstantProperty.Instance.GetDouble(ContributedPointRecoverRateName); } }

            /// <summary>
            /// バフによるコントリビューションの回数あたりの係数です。
            /// </summary>
            public static double ContributedPointBuffRate { get { return Tables.ConstantProperty.Instance.GetDouble(ContributedPointBuffRateName); } }

            /// <summary>
            /// デバフによるコントリビューションの回数あたりの係数です。
            /// </summary>
            public static double ContributedPointDebuffRate { get { return Tables.ConstantProperty.Instance.GetDouble(ContributedPointDebuffRateName); } }

            /// <summary>
            /// コントリビューションポイント計算確認デバッグ表示用のフックです。
            /// </summary>
            private static void DebugView(long point)
            {
            }

            /// <summary>
            /// 対象からコントリビューションの対象IDを取得します。
            /// </summary>
            public static long GetTargetId(CharacterCtrl character)
            {
                // Player-side characters are identified by CharacterFormId and enemies by
                // EnemyProperty.WaveEnemyId, so the ids returned for the two sides come from two
                // different properties.
                if (character.Status.IsPlayerSide)
                {
                    return character.Status.CharacterFormId;
                }
                else
                {
                    return character.EnemyProperty.WaveEnemyId;
                }
            }

            /// <summary>
            /// ダメージによるコントリビューションを受信イベントで送信するデータを取得します。
            /// </summary>
            public static BattleAddContributedPoint GetDamagePoint(int damage, int targetMaxHp, long userId, long targetId, long skillId = 0)
            {
                var point = new BattleAddContributedPoint();
                // The packet's ContributedPoint is the sender's total across all four categories
                // at this moment; damage goes into the Damage field only and does not change this
                // total.
                var contributedPoint = MultiBattleParty.Instance.ContributedPointProperty.GetPoint();

                point.Action = BattleAddContributedPointAction.Attack;
                point.Damage = damage;
                point.SkillId = skillId;
                point.ContributedPoint = contributedPoint;
                point.UserId = userId;
                point.EnemyIdentifier = targetId;
                // Combo and rengeki counts are snapshots taken while the packet is built, and only
                // the first RengekiState entry is read.
                point.ComboCount = BattleUtility.Instance.ComponentCache.GetCombo(true).ComboCount;
                point.RengekiCount = BattleOptionSetting.Instance.AutoBattle.RengekiState[0].Count;

                // DebugView has an empty body, so this call leaves the packet and all state
                // unchanged.
                DebugView(point.ContributedPoint);

                return point;
            }

            /// <summary>
            /// ダメージコントリビューション量を取得します。
            /// </summary>
            public static int GetContributedPointDamage(int damage, int targetMaxHp)
            {
                // Casting targetMaxHp to double keeps the ratio from being integer-divided, where
                // 300/1000 would give 0. Example: damage 500, max HP 2000 and rate 5 give 100 ×
                // 0.25 / 5 = 5. The result is truncated toward zero, so 4.9 becomes 4.
                return (int)(100 * (damage / (double)targetMaxHp) / ContributedPointDamageRate);
            }

            /// <summary>
            /// 回復によるコントリビューションを受信イベントで送信するデータを取得します。
            /// </summary>
            public static BattleAddContributedPoint GetHealPoint(int amount, long userId, long targetId, long skillId = 0)
            {
                var point = new BattleAddContributedPoint();
                // As in the attack packet, ContributedPoint is the running total rather than a
                // value for this heal, and Damage is fixed at 0 for non-attack actions.
                var contributedPoint = MultiBattleParty.Instance.ContributedPointProperty.GetPoint();

                point.Action = BattleAddContributedPointAction.Heal;
                point.Damage = 0;
                point.SkillId = skillId;
                point.ContributedPoint = contributedPoint;
                point.UserId = userId;
                point.EnemyIdentifier = targetId;
                point.ComboCount = BattleUtility.Instance.ComponentCache.GetCombo(true).ComboCount;
                point.RengekiCount = BattleOptionSetting.Instance.AutoBattle.RengekiState[0].Count;

                DebugView(point.ContributedPoint);

                return point;
            }

            /// <summary>
            /// 回復コントリビューション量を取得します。
            /// </summary>
            public static int GetContributedPointRecover(int count)
            {
                // The cast applies to the rate before the multiply, so the rate is truncated
                // first. Rate 2.7 with count 3 gives 2 × 3 = 6, not 8.
                return (int)ContributedPointRecoverRate * count;
            }

            /// <summary>
            /// バフによるコントリビューションを受信イベントで送信するデータを取得します。
            /// </summary>
            public static BattleAddContributedPoint GetBuffPoint(int amount, long userId, long targetId, long skillId = 0)
            {
                var point = new BattleAddContributedPoint();
                // Damage is again 0, and ContributedPoint is the running total read at this
                // moment.
                var contributedPoint = MultiBattleParty.Instance.ContributedPointProperty.GetPoint();

                point.Action = BattleAddContributedPointAction.Buff;
                point.Damage = 0;
                point.SkillId = skillId;
                point.ContributedPoint = contributedPoint;
                point.UserId = userId;
                point.EnemyIdentifier = targetId;
                point.ComboCount = BattleUtility.Instance.ComponentCache.GetCombo(true).ComboCount;
                point.RengekiCount = BattleOptionSetting.Instance.AutoBattle.RengekiState[0].Count;

                DebugView(point.ContributedPoint);

                return point;
            }

            /// <summary>
            /// バフコントリビューション量を取得します。
            /// </summary>
            public static int GetContributedPointBuff(int count)
            {
                // The buff rate is truncated before multiplying, so a rate below 1 yields 0 points
                // however large count is.
                return (int)ContributedPointBuffRate * count;
            }

            /// <summary>
            /// デバフによるコントリビューションを受信イベントで送信するデータを取得します。
            /// </summary>
            public static BattleAddContributedPoint GetDebuffPoint(int amount, long userId, long targetId, long skillId = 0)
            {
                var point = new BattleAddContributedPoint();
                // Built like the other packets; only Action differs, set to Debuff.
                var contributedPoint = MultiBattleParty.Instance.ContributedPointProperty.GetPoint();

                point.Action = BattleAddContributedPointAction.Debuff;
                point.Damage = 0;
                point.SkillId = skillId;
                point.ContributedPoint = contributedPoint;
                point.UserId = userId;
                point.EnemyIdentifier = targetId;
                point.ComboCount = BattleUtility.Instance.ComponentCache.GetCombo(true).ComboCount;
                point.RengekiCount = BattleOptionSetting.Instance.AutoBattle.RengekiState[0].Count;

                DebugView(point.ContributedPoint);

                return point;
            }

            /// <summary>
            /// デバフコントリビューション量を取得します。
            /// </summary>
            public static int GetContributedPointDebuff(int count)
            {
                // The debuff rate is truncated before multiplying. Rate 1.5 with count 4 gives 4.
                return (int)ContributedPointDebuffRate * count;
            }
        }

        /// <summary>
        /// Stores one player's raw contribution records. Points are never stored; each Get...Point
        /// call rebuilds them from these records and the current rates.
        /// </summary>
        public class Property
        {
            // スキルごとのカウンタークラス
            internal class SkillCounter
            {
                internal Dictionary<long, int> Count = new Dictionary<long, int>();

                /// <summary>
                /// The first call for a skill id stores 1 and each later call adds 1, so each value
                /// is the number of times that skill was recorded.
                /// </summary>
                public void AddCount(long skillId)
                {
                    if (!Count.ContainsKey(skillId))
                    {
                        lock (Count)
                        {
                            Count.Add(skillId, 1);
                        }
                    }
                    else
                    {
                        lock (Count)
                        {
                            Count[skillId] += 1;
                        }
                    }
                }
            }

            // 回復スキルのコントリビューションポイント回数記録用プロパティ
            internal class Recover : SkillCounter
            {
            }

            // バフスキルのコントリビューションポイント回数記録用プロパティ
            internal class Buff : SkillCounter
            {
            }

            // デバフスキルのコントリビューションポイント回数記録用プロパティ
            internal class Debuff : SkillCounter
            {
            }

            // ダメージのコントリビューションポイント一時格納用プロパティ
            internal class Damage
            {
                /// <summary>
                /// Holds at most one entry per target id, because AddDamage adds to an existing
                /// entry instead of appending a new one.
                /// </summary>
                internal List<Information> Informations = new List<Information>();

                /// <summary>
                /// Keeps one entry per target holding the damage dealt to it so far; its points are
                /// worked out from that total and the target's max HP. The skill id and max HP from
                /// the first hit stay on the entry.
                /// </summary>
                public void AddDamage(long targetId, long skillId, int tookDamage, int targetMaxHp)
                {
                    var info = Informations.Find(x => x.TargetId == targetId);
                    if (info == null)
                    {
                        Informations.Add(new Information(targetId, skillId, tookDamage, targetMaxHp));
                    }
                    else
                    {
                        info.Value += tookDamage;
                    }
                }

                internal class Information
                {
                    public Information(long TargetId, long SkillId, int Value, int TargetMaxHp)
                    {
                        this.TargetId = TargetId;
                        this.SkillId = SkillId;
                        this.Value = Value;
                        this.TargetMaxHp = TargetMaxHp;
                    }

                    internal long TargetId { get; set; }
                    internal long SkillId { get; set; }
                    /// <summary>
                    /// Value is an int, so in an unchecked context the running damage sum wraps
                    /// around once it passes int.MaxValue.
                    /// </summary>
                    internal int Value { get; set; }
                    internal int TargetMaxHp { get; set; }
                }
            }

            /// <summary>
            /// Each store belongs to this Property instance, so separate Property objects keep
            /// separate records.
            /// </summary>
            private Damage damage = new Damage();
            private Recover recover = new Recover();
            private Buff buff = new Buff();
            private Debuff debuff = new Debuff();

            /// <summary>
            /// ダメージのコントリビューションポイントを計測します。
            /// </summary>
            public void AddDamagePoint(long targetId, int damage, int targetMaxHp, long skillId)
            {
                this.damage.AddDamage(targetId, skillId, damage, targetMaxHp);
            }

            /// <summary>
            /// 回復のコントリビューションポイントを計測します。
            /// </summary>
            public void AddRecoverPoint(long skillId)
            {
                recover.AddCount(skillId);
            }

            /// <summary>
            /// バフのコントリビューションポイントを計測します。
            /// </summary>
            public void AddBuffPoint(long skillId)
            {
                buff.AddCount(skillId);
            }

            /// <summary>
            /// デバフのコントリビューションポイントを計測します。
            /// </summary>
            public void AddDebuffPoint(long skillId)
            {
                debuff.AddCount(skillId);
            }

            /// <summary>
            /// 現在のコントリビューションポイントを取得します。
            /// </summary>
            public int GetPoint()
            {
                // Each category is recomputed from its records on every call. Example: damage 5 +
                // recover 4 + buff 0 + debuff 2 = 11.
                int dmg = GetDamagePoint();
                int recover = GetRecoverPoint();
                int buff = GetBuffPoint();
                int debuff = GetDebuffPoint();

                var point = dmg + recover + buff + debuff;

                return point;
            }

            /// <summary>
            /// ダメージのコントリビューションポイントを取得します。
            /// </summary>
            public int GetDamagePoint()
            {
                var point = 0;

                foreach (var info in damage.Informations)
                {
                    // Points are truncated per target before summing, so two targets worth 1.6
                    // each give 1 + 1 = 2, not 3.
                    point += Calculator.GetContributedPointDamage(info.Value, info.TargetMaxHp);
                }

                return point;
            }

            /// <summary>
            /// 回復のコントリビューションポイントを取得します。
            /// </summary>
            public int GetRecoverPoint()
            {
                var point = 0;

                foreach (var info in recover.Count)
                {
                    // Each skill's count is scored on its own with the truncated rate and the
                    // results are summed. Counts of 2 and 3 at rate 2 give 4 + 6 = 10.
                    point += Calculator.GetContributedPointRecover(info.Value);
                }

                return point;
            }

            /// <summary>
            /// バフのコントリビューションポイントを取得します。
            /// </summary>
            public int GetBuffPoint()
            {
                var point = 0;

                foreach (var info in buff.Count)
                {
                    // Each buff skill's count is scored separately and the results are summed, as
                    // for recovery.
                    point += Calculator.GetContributedPointBuff(info.Value);
                }

                return point;
            }

            /// <summary>
            /// デバフのコントリビューションポイントを取得します。
            /// </summary>
            public int GetDebuffPoint()
            {
                var point = 0;

                foreach (var info in debuff.Count)
                {
                    // Each debuff skill's count is scored separately and the results are summed,
                    // as for recovery.
                    point += Calculator.GetContributedPointDebuff(info.Value);
                }

                return point;
            }
        }

        /// <summary>
        /// Each Send method builds a packet through Calculator, passes it to the debug hook, sends
        /// it and returns the total it carried.
        /// </summary>
        public static class Sender
        {
            /// <summary>
            /// 生存している敵キャラクターのIDを取得します。
            /// </summary>
            public static long GetAnyWaveEnemyId()
            {
                // Stays 0 when the list holds no living, non-null enemy.
                long targetId = 0;

                foreach (var enemy in BattleParty.Instance.EnemyUnits)
                {
                    if (enemy == null)
                    {
                        continue;
                    }

                    if (enemy.Status.IsDying)
                    {
                        continue;
                    }

                    // Later matches overwrite earlier ones, so the id returned belongs to the last
                    // living enemy in EnemyUnits order.
                    targetId = enemy.EnemyProperty.WaveEnemyId;
                }

                return targetId;
            }

            /// <summary>
            /// デバッグログ出力用のフックです。
            /// </summary>
            public static void DebugLog(object target)
            {
            }

            #region ダメージによるコントリビューションポイント加算イベント

            public static long SendDamagePoint(long targetId, long userId, long skillId, int damage, int maxHp)
            {
                // damage and maxHp go into the packet's Damage field, but the returned value is
                // the running total taken from the party's property.
                var point = Next.ContributedPoint.Calculator.GetDamagePoint(damage, maxHp, userId, targetId, skillId);

                DebugLog(point.ContributedPoint);

                // The packet is sent before the total is returned, so the caller gets the exact
                // value that was transmitted.
                RealtimeCommunication.Battle.BattleWorks.Methods.AddContributedPoint(point);

                return point.ContributedPoint;
            }

            /// <summary>
            /// Fills in the local user's id from MultiBattleParty so callers sending for themselves
            /// need not pass it.
            /// </summary>
            public static long SendDamagePoint(long targetId, long skillId, int damage, int maxHp)
            {
                return SendDamagePoint(targetId, MultiBattleParty.Instance.User.UserId, skillId, damage, maxHp);
            }

            #endregion

            #region 回復によるコントリビューションポイント加算イベント

            public static long SendRecoverPoint(long targetId, long userId, long skillId, int count)
            {
                // count is passed to GetHealPoint as its amount argument; the packet's Damage
                // stays 0.
                var point = Next.ContributedPoint.Calculator.GetHealPoint(count, userId, targetId, skillId);

                DebugLog(point.ContributedPoint);

                RealtimeCommunication.Battle.BattleWorks.Methods.AddContributedPoint(point);

                return point.ContributedPoint;
            }

            /// <summary>
            /// Uses the local user's id, like the damage overload.
            /// </summary>
            public static long SendRecoverPoint(long targetId, long skillId, int count)
            {
                return SendRecoverPoint(targetId, MultiBattleParty.Instance.User.UserId, skillId, count);
            }
            #endregion

            #region バフによるコントリビューションポイント加算イベント

            public static long SendBuffPoint(long targetId, long userId, long skillId, int count)
            {
                // count is passed as GetBuffPoint's amount argument.
                var point = Next.ContributedPoint.Calculator.GetBuffPoint(count, userId, targetId, skillId);

                DebugLog(point.ContributedPoint);

                RealtimeCommunication.Battle.BattleWorks.Methods.AddContributedPoint(point);

                return point.ContributedPoint;
            }

            /// <summary>
            /// Uses the local user's id, like the other short overloads.
            /// </summary>
            public static long SendBuffPoint(long targetId, long skillId, int count)
            {
                return SendBuffPoint(targetId, MultiBattleParty.Instance.User.UserId, skillId, count);
            }
            #endregion

            #region デバフによるコントリビューションポイント加算イベント

            public static long SendDebuffPoint(long targetId, long userId, long skillId, int count)
            {
                // count is passed as GetDebuffPoint's amount argument.
                var point = Next.ContributedPoint.Calculator.GetDebuffPoint(count, userId, targetId, skillId);

                DebugLog(point.ContributedPoint);

                RealtimeCommunication.Battle.BattleWorks.Methods.AddContributedPoint(point);

                return point.ContributedPoint;
            }

            /// <summary>
            /// Uses the local user's id, like the other short overloads.
            /// </summary>
            public static long SendDebuffPoint(long targetId, long skillId, int count)
            {
                return SendDebuffPoint(targetId, MultiBattleParty.Instance.User.UserId, skillId, count);
            }
            #endregion
        }
    }
}
