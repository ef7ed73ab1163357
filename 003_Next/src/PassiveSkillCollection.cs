/*
 * Builds and selects passive skill effect patterns, and defines the effect classes they drive.
 * PassiveSkillCollection turns each effect of a skill into an initialized PassiveSkillPattern,
 * keeping the skill's own effects and those of its special skill in separate lists. GetPattern
 * picks one list by asking the skill which data applies to the current targets. The
 * PassiveSkillEffect subclasses below override Effect, each calling the base Effect first, to put
 * recovery into the target's passive amount cache, add skill points, register regeneration or
 * apply guts; the guts effect keeps a small state machine across calls.
 */
using System;
using System.Collections.Generic;
namespace Next
{
	public class PassiveSkillCollection
    {
        /// <summary>
        /// 使用するスキル
        /// </summary>
		BattleDataSkill skillData;
        public string Name
        {
            get
            {
                return skillData.Name;
            }
        }

        /// <summary>
        /// 特殊演出スキル時効果パターン
        /// </summary>
		List<PassiveSkillPattern> specialPattern = new List<PassiveSkillPattern>();
        public List<PassiveSkillPattern> SpecialPattern
        {
            get
            {
                return specialPattern;
            }
        }

        /// <summary>
        /// スキル効果
        /// </summary>
		List<PassiveSkillPattern> normalPattern = new List<PassiveSkillPattern>();
        public List<PassiveSkillPattern> NormalPattern
        {
            get
            {
                return normalPattern;
            }
        }

        public BattleDataSkill NormalSkillData
        {
            get
            {
                return skillData;
            }

            set
            {
                skillData = value;
            }
        }

        /// <summary>
        /// Must run before GetPattern. The normal list is cleared and rebuilt from the skill's
        /// effects in order, each pattern initialized with the same status and property. When there
        /// is no special skill the method returns before specialPattern is touched, so the special
        /// list keeps whatever it held.
        /// </summary>
        public void Initialize(BattleDataSkill skillData, CharacterStatus status, WaveEnemyProperty property)
        {
            this.skillData = skillData;

            normalPattern.Clear();
            for (int i = 0; i < this.skillData.SkillEffects.Count; i++)
            {
                BattleDataSkillEffect effect = this.skillData.SkillEffects[i];
                PassiveSkillPattern pattern = new PassiveSkillPattern();
                pattern.Initialize(effect, status, property);
                normalPattern.Add(pattern);
            }

            if (this.skillData.SpecialSkill == null) return;

            specialPattern.Clear();
            for (int i = 0; i < this.skillData.SpecialSkill.SpecialSkillData.SkillEffects.Count; i++)
            {
                BattleDataSkillEffect effect = this.skillData.SpecialSkill.SpecialSkillData.SkillEffects[i];
                PassiveSkillPattern pattern = new PassiveSkillPattern();
                pattern.Initialize(effect, status, property);
                specialPattern.Add(pattern);
            }
        }
		
        /// <summary>
        /// 条件を元に 効果を判定
        /// </summary>
        /// <returns>The skill data.</returns>
        /// <param name="targetList">Target list.</param>
        public BattleDataSkill GetSkillData(List<CharacterCtrl> targetList)
        {
            if (skillData == null) return null;

            return skillData.GetNormalSkillData(targetList);
        }

		/// <summary>
		/// The normal list is chosen only when GetNormalSkillData hands back the very same object
		/// as skillData, compared by reference; any other result selects the special list. With
		/// skillData null both sides are null, so the normal list is returned.
		/// </summary>
		public List<PassiveSkillPattern> GetPattern(List<CharacterCtrl> targetList)
		{
			bool isNormal = skillData == GetSkillData(targetList);
			if (isNormal)
			{
				return normalPattern;
			}
			else
			{
				return specialPattern;
			}
		}
    }

    public class PassiveSkillEffectAbnormalStatusProbablity : PassiveSkillEffect
	{
	}

	public class PassiveSkillEffectAbnormalStatusResist : PassiveSkillEffect
	{
	}

	public class PassiveSkillEffectDamageReduce : PassiveSkillEffect
	{
		void Awake()
		{
		}

		void Start()
		{
		}

		void OnDestroy()
		{
		}

		void Update()
		{
		}
	}

	public class PassiveSkillEffectGainHitPoint : PassiveSkillEffect
	{
		protected override void Effect(CharacterCtrl target)
		{
            base.Effect(target);

            // Recovery is sized from the target's own status, enemy property and maximum HP, and
            // is added to the target's passive amount cache rather than applied to its HP here.
            int Hp = DamageCalculator.CalcRecover(skillData.EnchantValueType, skillData.EnchantValue, target.Status, target.EnemyProperty, target.Status.HP.MaxValue);
            target.AddPassiveSkillAmountCache(Hp);
        }
	}

    public class PassiveSkillEffectGainSkillPoint : PassiveSkillEffect
    {
        protected override void Effect(CharacterCtrl target)
        {
            base.Effect(target);

            // Only Fixed and Ratio have a branch, so any other value type does nothing; in both
            // branches a target that is not a PlayerCtrl is skipped.
            switch (SkillEffectData.EnchantValueType)
            {
                case Constant.ValueType.Fixed:
                    float value = SkillEffectData.EnchantValue;

                    PlayerCtrl player = target as PlayerCtrl;
                    if (player)
                    {
                        // The float value is truncated by the cast, so 2.9 adds 2 points.
                        player.AddSkillPoint((int)value);
                    }
                    break;
                case Constant.ValueType.Ratio:
                    float permill = DamageCalculator.ToPermil(SkillEffectData.EnchantValue);

                    PlayerCtrl player2 = target as PlayerCtrl;
                    if (player2)
                    {
                        // Advances the skill point recovery timer by a fraction of its maximum,
                        // e.g. if ToPermil yields 0.25 and the maximum is 8, the timer gains 2;
                        // UpdateSkillPointAddition is then called on the player.
                        player2.Status.SkillPointRevocerTime += player2.Status.SkillPointRevocerTimeMax * permill;
                        player2.UpdateSkillPointAddition();
                    }
                    break;
            }
        }
    }

    public class PassiveSkillEffectGuts : PassiveSkillEffect
    {
        /// <summary>
        /// Start applies the first trigger and Update repeats guts while charges last; once the
        /// state is End, neither switch case in Effect matches, so no further guts is applied.
        /// </summary>
        enum State
        {
            Start,
            Update,
            End,
        }

        State state;
        int count;

        protected override void Effect(CharacterCtrl target)
        {
            base.Effect(target);

            // Nothing happens until HP is at or below the threshold from GetAmount; player-side
            // targets are measured against the shared party hit point pool instead of their own
            // HP.
            if (target.Status.IsPlayerSide)
            {
                if (BattleParty.Instance.Status.HitPoint.Value > GetAmount(BattleParty.Instance.Status.HitPoint.MaxValue))
                    return;
            }
            else
            {
                if (target.Status.HP.Value > GetAmount(target.Status.HP.MaxValue))
                    return;
            }

            switch (state)
            {
                case State.Start:
                    Begin(target);
                    break;
                case State.Update:
                    Update(target);
                    break;
            }
        }

        /// <summary>
        /// Party range buffs every unit on the target's side, using the enemy list without null
        /// entries; User buffs only the target; any other range applies nothing.
        /// </summary>
        void Buff(CharacterCtrl target)
        {
            List<CharacterCtrl> targetList;
            if (target.Status.IsPlayerSide)
            {
                targetList = BattleParty.Instance.Units;
            }
            else
            {
                targetList = BattleParty.Instance.GetEnemiesWithoutNull();
            }

            switch (SkillEffectData.Range)
			{
			case Constant.SkillRange.Party:
				foreach (var item in targetList)
				{
                    EnchantInfluence.Influence(item, null, Constant.EnchantType.Guts,
                    SkillEffectData.EnchantValueType, SkillEffectData.EnchantValue, SkillEffectData.EnchantTime);
				}
				break;
			case Constant.SkillRange.User:
				EnchantInfluence.Influence(target, null, Constant.EnchantType.Guts,
                                           SkillEffectData.EnchantValueType, SkillEffectData.EnchantValue, SkillEffectData.EnchantTime);
				break;
			}
        }

        /// <summary>
        /// With a positive enchant time, guts fires once together with the buff and the state ends.
        /// Otherwise no guts is applied on this call; EffectValue rounded to an int becomes the
        /// number of later triggers, e.g. 2.6 gives 3.
        /// </summary>
        void Begin(CharacterCtrl target)
        {
            if (SkillEffectData.EnchantTime > 0.0f)
            {
                Buff(target);
                CharacterEnchantGuts.Guts(target, SkillEffectData.EnchantValueType, SkillEffectData.EnchantValue);
                state = State.End;
            }
            else
            {
                count = UnityEngine.Mathf.RoundToInt(SkillEffectData.EffectValue);
                state = State.Update;
            }
        }

        /// <summary>
        /// Each qualifying Effect call spends one charge; the call that finds count at zero only
        /// moves to End, so 3 charges take 4 calls to finish.
        /// </summary>
        void Update(CharacterCtrl target)
        {
            if (count > 0)
            {
                CharacterEnchantGuts.Guts(target, SkillEffectData.EnchantValueType, SkillEffectData.EnchantValue);
                --count;
            }
            else
            {
                state = State.End;
            }
        }

        private int GetAmount(int maxHp)
        {
            return CharacterEnchantGuts.GetAmount(maxHp, SkillEffectData.EnchantValueType, SkillEffectData.EnchantValue);
        }
    }

    public class PassiveSkillEffectHitPointDrain : PassiveSkillEffect
	{
		protected override void Effect(CharacterCtrl target)
		{
            base.Effect(target);

            // Unlike the hit point gain effect, the amount comes from this effect's own Status,
            // Property and maximum HP, yet it is credited to the target's cache.
            int Hp = DamageCalculator.CalcRecover(SkillEffectData.EnchantValueType, SkillEffectData.EnchantValue, Status, Property, Status.HP.MaxValue);

            target.AddPassiveSkillAmountCache(Hp);
        }
	}

    public class PassiveSkillEffectHitPointRegeneration : PassiveSkillEffect
    {
        protected override void Effect(CharacterCtrl target)
        {
            base.Effect(target);

            // Registers a passive regeneration enchant on the target with the effect's value type
            // and value; no amount is computed here.
            EnchantInfluence.InfluencePassiveSkill(target,
                Constant.EnchantType.PassiveHitPointRegeneration,
                SkillEffectData.EnchantValueType,
                SkillEffectData.EnchantValue);
        }
    }

    public class PassiveSkillEffectIncreaseDamage : PassiveSkillEffect
	{
		void Awake()
		{
		}

		void Start()
		{
		}

		void OnDestroy()
		{
		}

		void Update()
		{
		}
	}

	public class PassiveSkillEffectIncreasePhysical : PassiveSkillEffect
	{
		void Awake()
		{
		}

		void Start()
		{
		}

		void OnDestroy()
		{
		}

		void Update()
		{
		}
	}

	public class PassiveSkillEffectIncreaseSkillPointRecovery : PassiveSkillEffect
	{
		protected override void Effect(CharacterCtrl target)
		{
            base.Effect(target);
		}
	}

	public class PassiveSkillEffectIncreaseSpeed : PassiveSkillEffect
	{
		void Awake()
		{
		}

		void Start()
		{
		}

		void OnDestroy()
		{
		}

		void Update()
		{
		}
	}

	public class PassiveSkillEffectInvalidateAbnormalStatus : PassiveSkillEffect
	{
	}

	public class PassiveSkillEffectReduceGuardDelay : PassiveSkillEffect
	{
	}
}
