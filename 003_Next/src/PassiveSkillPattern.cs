/*
 * Holds one passive skill as a condition paired with an effect, and decides whether that effect
 * applies to a given target. Initialize builds both from a BattleDataSkillEffect: it picks the
 * effect subclass from the skill's EnchantType, then initializes the condition and the effect with
 * the same skill and status. GetEffect then checks the condition against the target, and the
 * skill's effective battle category against BattleStartup.BattleType. It returns the one stored
 * effect instance or null. Initialize must run before GetEffect or SetTargetEnchantType, because
 * the condition is only created there.
 */
using UnityEngine;
using static Constant;

namespace Next
{
    public class PassiveSkillPattern
    {
        private Constant.SkillConditionType conditionType;
        /// <summary>
        /// Stays null until Initialize assigns a new instance.
        /// </summary>
        private PassiveSkillCondition condition;
        /// <summary>
        /// Starts as a base effect so Effect is never null, and Initialize replaces it.
        /// </summary>
        private PassiveSkillEffect effect = new PassiveSkillEffect();

        public PassiveSkillPattern()
        {
        }

        public PassiveSkillEffect Effect { get { return effect; } }
        public Constant.SkillConditionType ConditionType{ get{ return conditionType; } }
        public PassiveSkillCondition Condition { get { return condition; } }

        /// <summary>
        /// パッシブスキル情報の初期化
        /// </summary>
        /// <param name="skill"> スキル情報</param>
        /// <param name="status"> キャラクタのステータス</param>
        public void Initialize(BattleDataSkillEffect skill, CharacterStatus status, WaveEnemyProperty property)
        {
            condition = new PassiveSkillCondition();
            conditionType = skill.ConditionType;
            // The factory returns null for some types, so the base effect is the fallback and the
            // field never ends up null.
            this.effect = CreatePassiveSkillEffect(skill.EnchantType) ?? new PassiveSkillEffect();
            // The condition and the effect are initialized only after the effect instance has been
            // chosen, so the chosen subclass receives the skill data.
            condition.Initialize(skill, status);
            effect.Initialize(skill, status, property);
        }

        /// <summary>
        /// 効果の取得
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public PassiveSkillEffect GetEffect(CharacterStatus target)
        {
            // The condition is tested first, so the battle category check reads the effect's data
            // only when the condition passes.
            if (condition.IsExecute(target))
            {
                // 有効バトル
                if (IsMatchBattleCategory(this.effect.SkillEffectData.EffectiveBattleCategory, 
                                            this.effect.Status.IsPlayerSide,
                                            BattleStartup.BattleType))
                {
                    // Every successful call returns the same stored instance, not a copy.
                    return this.effect;
                }
            }

            // Null means the skill does not apply here: either the condition failed or the battle
            // category did not match.
            return null;
        }

        public void SetTargetEnchantType(Constant.EnchantType TargetEnchant)
        {
            // Passes straight to the condition, which must already exist from Initialize.
            this.condition.SetTargetEnchantType(TargetEnchant);
        }

        /// <summary>
        /// 特殊効果インスタンスの生成
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private PassiveSkillEffect CreatePassiveSkillEffect(Constant.EnchantType type)
        {
            // Maps EnchantType to an effect subclass. Several passive types share the plain base
            // effect, while Guts, ComboBonusDamageUp, SpecialShield and any unlisted type return
            // null.
            switch (type)
            {
                case Constant.EnchantType.PassiveIncreaseSpeed:
                    return new PassiveSkillEffectIncreaseSpeed();
                case Constant.EnchantType.PassiveIncreaseDamage:
                    return new PassiveSkillEffectIncreaseDamage();
                case Constant.EnchantType.PassiveIncreasePhysical:
                    return new PassiveSkillEffectIncreasePhysical();
                case Constant.EnchantType.PassiveHitPointRegeneration:
                    return new PassiveSkillEffectHitPointRegeneration();
                case Constant.EnchantType.PassiveHitPointDrain:
                    return new PassiveSkillEffectHitPointDrain();
                case Constant.EnchantType.PassiveDamageReduce:
                    return new PassiveSkillEffectDamageReduce();
                case Constant.EnchantType.PassiveAbnormalStatusResist:
                    return new PassiveSkillEffectAbnormalStatusResist();
                case Constant.EnchantType.PassiveAbnormalStatusProbablity:
                    return new PassiveSkillEffectAbnormalStatusProbablity();
                case Constant.EnchantType.PassiveInvalidateAbnormalStatus:
                    return new PassiveSkillEffectInvalidateAbnormalStatus();
                case Constant.EnchantType.PassiveGainHitPoint:
                    return new PassiveSkillEffectGainHitPoint();
                case Constant.EnchantType.PassiveGainSkillPoint:
                    return new PassiveSkillEffectGainSkillPoint();
                case Constant.EnchantType.PassiveIncreaseExperiencePoint:
                    return new PassiveSkillEffect();
                case Constant.EnchantType.PassiveIncreaseGold:
                    return new PassiveSkillEffect();
                case Constant.EnchantType.PassiveIncreaseDropRate:
                    return new PassiveSkillEffect();
                case Constant.EnchantType.PassiveGuts:
                    return new PassiveSkillEffectGuts();
                // PassiveGuts gets its own subclass, but plain Guts returns null and so falls back
                // to the base effect in Initialize.
                case Constant.EnchantType.Guts:
                    return null;
                case Constant.EnchantType.ComboBonusDamageUp:
                    return null;
                case Constant.EnchantType.PassiveIncreaseSkillPointRecovery:
                    return new PassiveSkillEffectIncreaseSkillPointRecovery();
                case Constant.EnchantType.PassiveIncreaseHitPoint:
                    return new PassiveSkillEffect();
                case Constant.EnchantType.PassiveReduceGuardDelay:
                    return new PassiveSkillEffectReduceGuardDelay();
                case Constant.EnchantType.SpecialShield:
                    return null;
                // None gets a base effect, the same result Initialize would give for a null
                // return.
                case Constant.EnchantType.None:
                    return new PassiveSkillEffect();
                default:
                    return null;
            }
        }

        /// <summary>
        /// バトルカテゴリの適正判定
        /// </summary>
        /// <param name="battleCategory"></param>
        /// <param name="isPlayerSide"></param>
        /// <param name="battleType"></param>
        /// <returns></returns>
        private bool IsMatchBattleCategory(
            Constant.SkillEffectiveBattleCategory battleCategory,
            bool isPlayerSide,
            BattleType battleType)
        {
            // All matches in every battle type and on either side.
            if (battleCategory == Constant.SkillEffectiveBattleCategory.All)
            {
                return true;
            }

            bool is_match = false;

            // Apart from All, only Arena battles can match; any other battle type returns false.
            if (battleType == BattleType.Arena)
            {
                // ArenaAttack applies only to the player side and ArenaDefense only to the other
                // side. For example, an ArenaDefense skill in an Arena battle gives true for an
                // enemy but false for the player.
                if (battleCategory == Constant.SkillEffectiveBattleCategory.ArenaAttack)
                {
                    if (isPlayerSide == true)
                    {
                        is_match = true;
                    }
                }
                else if (battleCategory == Constant.SkillEffectiveBattleCategory.ArenaDefense)
                {
                    if (isPlayerSide == false)
                    {
                        is_match = true;
                    }
                }
            }

            // Stays false for any other category in Arena, including ones not listed here.
            return is_match;
        }
    }
}
