/*
 * Applies support-character battle behaviour, each option switched on by an integer constant read
 * from ConstantProperty and treated as enabled only when it equals 1. At battle start the SP gauge
 * may be topped up. On each entry the character always joins auto battle. Once the introduction
 * tutorial is finished, it can also be moved to the front of the attack order, given SP and
 * allowed to fire its skill automatically.
 */
using Tables;
using Next.Tutorial;

namespace Next
{
    public static class AssistantCharacterEvent
    {
        //サポートキャラのSPゲージ回復機能を有効にするかのパラメーター
        public static bool IsEnableSpRecover
        {
            get
            {
                // The constant is read on every access rather than cached, so a changed value
                // takes effect at the next check.
                return ConstantProperty.Instance.GetInt64("ENABLE_ASSISTANT_SP_RECOVER_SYSTEM") == 1;
            }
        }
        //サポートキャラをアクティブゲージ先頭にするかのパラメーター
        public static bool IsEnableHighPrioritySorting
        {
            get
            {
                return ConstantProperty.Instance.GetInt64("ENABLE_ASSISTANT_HIGH_PRIORITY_SORTING") == 1;
            }
        }

        //サポートキャラのSPゲージ回復を登場時に毎回行うかのパラメーター
        public static bool IsEnableSpRecoverEveryTime
        {
            get
            {
                return ConstantProperty.Instance.GetInt64("ENABLE_ASSISTANT_SP_RECOVER_EVERY_TIME") == 1;
            }
        }

        //サポートキャラのSPゲージ回復を、コスト分までにするかのパラメーター
        public static bool IsEnableSpRecoverCost
        {
            get
            {
                return ConstantProperty.Instance.GetInt64("ENABLE_ASSISTANT_SP_RECOVER_COST") == 1;
            }
        }

        //サポートキャラが必殺技を自動で発動するかのパラメーター
        public static bool IsEnableAutoExecuteSkill
        {
            get
            {
                return ConstantProperty.Instance.GetInt64("ENABLE_ASSISTANT_EXECUTE_SKILL") == 1;
            }
        }

        public static bool IsEnableActiveGaugeRecoverCost
        {
            get
            {
                return ConstantProperty.Instance.GetInt64("ENABLE_ASSISTANT_ACTIVEGAUGE_RECOVER_COST") == 1;
            }
        }

        /// <summary>
        /// <para>バトル開始時の初期化処理</para>
        /// </summary>
        public static void OnBattleStartInitialize(CharacterCtrl target)
        {
            if(IsEnableSpRecover)
            {
                // Passing true tops SP up only to the normal skill's cost, not to the gauge
                // maximum; e.g. with cost 3 and SP 1, SP becomes 3.
                SPGaugeMax(target, true);
            }
        }

        /// <summary>
        /// <para>サポートキャラの初期化処理</para>
        /// </summary>
        public static void OnEntryInitialize(CharacterCtrl target)
        {
            // Registration comes before the tutorial check, so units entering during the
            // introduction tutorial still join auto battle but receive none of the optional
            // effects below.
            AddAutoBattle(target);

            if(!IntroductionTutorial.IsFinished)
            {
                return;
            }

            if(IsEnableHighPrioritySorting)
            {
                HighPrioritySorting(target);              
            }

            if (IsEnableSpRecover&&IsEnableSpRecoverEveryTime)
            {
                // With the cost flag off, the gauge is filled to its maximum instead of to the
                // skill cost.
                SPGaugeMax(target, IsEnableSpRecoverCost);
            }

            if(IsEnableAutoExecuteSkill)
            {
                EnableAutoSkill(target);
            }
        }

        public static float GetCoolTime(CharacterCtrl target)
        {
            // Multiplies the skill's SP cost by the per-point recovery time; e.g. cost 4 and 2.5
            // gives 10.
            return target.Status.NormalSkillData.Cost * target.Status.SkillPointRevocerTimeMax;
        }

        static void AddAutoBattle(CharacterCtrl target)
        {
            BattleOptionSetting.Instance.AutoBattle.AutoBattleUnits.Add(target);
        }

        static void HighPrioritySorting(CharacterCtrl target)
        {      
            // Filling the active timer and inserting at index 0 places the unit ahead of every
            // attacker already queued.
            target.ActiveTimer.ActiveTime = target.ActiveTimer.ActiveTimeMax;
            BattleOptionSetting.Instance.AutoBattle.NextAttackUnits.Insert(0, target);
        }

        static void SPGaugeMax(CharacterCtrl target, bool isSkillPointMax)
        {
            if (isSkillPointMax)
            {
                // SP is only ever raised here, so a value already at or above the cost is left
                // unchanged.
                if (target.Status.SP.Value < target.Status.NormalSkillData.Cost)
                {
                    target.Status.SP.Value = target.Status.NormalSkillData.Cost;
                }
            }
            else
            {
                if(!target.Status.SP.IsMax)
                {
                    target.Status.SP.Value = target.Status.SP.MaxValue;
                }
            }
        }

        private static void EnableAutoSkill(CharacterCtrl target)
        {
            target.IsEnableAutoSkill = true;
        }
    }
}
