/*
 * Gathers static checks that decide whether a character may start a skill in the current frame,
 * reading shared battle singletons for phase, battle type, view flags, party members and the
 * per-side Rengeki state. LastSkillCharacter is a public settable reference that the counter,
 * skill-in-progress and opponent checks all read, and nothing here assigns it. IsExecuteSkill
 * combines the other checks in a fixed order and returns false at the first one that fails.
 */
using System.Collections.Generic;
using static Constant;

namespace Next {
    public static class SkillState
    {
        // 本フレームで使用可能スキル
        public static bool IsUsableSkillOnFrame { get; set; }

        /// <summary>
        /// Runs the same checks as the status overload, and additionally requires that the
        /// character's current command is not Guard.
        /// </summary>
        public static bool IsExecuteSkill(CharacterCtrl skillCharacter) {
            return IsExecuteSkill(skillCharacter.Status)
                && skillCharacter.Command.CurrentType != CmdType.Guard;
        }

        //===========================
        //スキル開始判定
        //===========================
        public static bool IsExecuteSkill(CharacterStatus Status) {
            if (!IsHavingSkillData(Status)) return false;  //SP不足とか
            if (Status.IsDying) return false;                //死亡中
            if (PhaseManager.Instance.NowPhaseType == PhaseType.DataDrain) return false;  //DataDrain中
            if (PhaseManager.Instance.NowPhaseType == PhaseType.SyncDataDrain) return false;  //SyncDataDrain中
            if (!IsClosingSummaryWindow(Status)) return false;  //ウィンドウ表示中はスキルしない
            if (!IsRengekiFinishTiming(Status.IsPlayerSide)) return false;  //だれか連撃のフィニッシュ中
            if (!IsOpponentSkill(Status)) return false;  //自分同士のスキルなら
            if (EnchantChecker.IsNotAvailableSkill(Status.Enchants)) return false;
            if (IsExecutedCounter) return false;  // カウンターを実行中ならスキルをキャンセル

            // Arena skips the living-enemy check; every other battle type also needs
            // CheckDyingEnemy to find an enemy that is not dying.
            if (BattleOptionSetting.Instance.BattleType == BattleType.Arena) {
                return true;
            }
            return CheckDyingEnemy();
        }

        //===========================
        //カウンター実行中
        //===========================
        public static bool IsExecutedCounter {
            get {
                // True only when a last skill user exists, is in CounterNeutral, and its status
                // reports a counter in progress.
                if (LastSkillCharacter == null) return false;
                if (LastSkillCharacter.Command.CurrentType != CmdType.CounterNeutral) return false;
                return LastSkillCharacter.Status.IsExecuteCounter;
            }
        }

        //===========================
        //直前に使用したスキル取得
        //===========================
        public static CharacterCtrl LastSkillCharacter {
            get;
            set;
        }

        //===========================
        //終了中の UnitCtrl
        //===========================
        public static bool IsExistsRengekiFinishCharacter {
            get {
                // True if either side's Rengeki state is PlayRengekiFinish, which blocks skills
                // for both sides.
                foreach (var state in BattleOptionSetting.Instance.AutoBattle.RengekiState)
                    if (state.State == RengekiStateType.PlayRengekiFinish) return true;
                return false;
            }
        }

        //===========================
        //フィニッシュコマンド使用タイミング
        //===========================
        public static bool IsRengekiFinishTiming(bool isPlayerSide) {
            // Index 0 holds the player side's Rengeki state and index 1 the other side's.
            var state = BattleOptionSetting.Instance.AutoBattle.RengekiState[isPlayerSide ? 0 : 1];
            if (IsExistsRengekiFinishCharacter) return false;

            // With a skill in progress or this side in any Rengeki mode, the skill waits until
            // this side's state reports IsRengekiTiming; otherwise it may start at once.
            if (IsExistsSkillPlayer || state.State != RengekiStateType.ModeNone) {
                if (!state.IsRengekiTiming) return false;
            }

            return true;
        }

        //===========================
        //スキル使用中か判定
        //===========================
        public static bool IsExistsSkillPlayer {
            get {
                if (LastSkillCharacter == null) return false;
                bool skill = false;
                skill = LastSkillCharacter.Command.CurrentType == CmdType.NormalSkill;

                // スキルディレイならスキルなし
                if (skill && LastSkillCharacter.EnemyProperty != null) {
                    if (LastSkillCharacter.EnemyProperty.IsSkillDelayMode) skill = false;
                }

                return skill || IsExecutedCounter;
            }
        }

        //===========================
        //スキルか通常攻撃中か判定
        //===========================
        public static bool IsExistsAttackOrSkill(List<CharacterCtrl> autoBattleUnits) {
            // Returns true at the first unit in NormalAttack, or in NormalSkill without
            // skill-delay mode; an empty list gives false.
            foreach (var unit in autoBattleUnits) {
                if (unit.Command.CurrentType == CmdType.NormalAttack) return true;

                if (unit.Command.CurrentType == CmdType.NormalSkill) {
                    if (unit.EnemyProperty != null && unit.EnemyProperty.IsSkillDelayMode) continue; // スキルディレイは除外
                    return true;
                }
            }
            return false;
        }

        //===========================
        //いずれいかのキャラがスキル利用中か
        //===========================
        public static bool IsAnyOneUsingSkill() {
            foreach (var unit in BattleOptionSetting.Instance.AutoBattle.AutoBattleUnits) {
                // Unlike IsExistsAttackOrSkill, a running counter counts here and normal attacks
                // do not.
                if (unit.Status.IsExecuteCounter) {
                    return true; //★カウンターもスキル判定に追加
                }

                if (unit.Command.CurrentType == CmdType.NormalSkill) {
                    if (unit.EnemyProperty != null && unit.EnemyProperty.IsSkillDelayMode) continue; // スキルディレイは除外
                    return true;
                }
            }
            return false;
        }

        //===========================
        //スキル設定済みか判定
        //===========================
        public static bool IsHavingSkillData(CharacterStatus status) {
            var skill = status.GetSkillData();
            if (skill == null) return false;
            // A null skill or SP below its cost blocks the skill; SP exactly equal to the cost is
            // enough.
            if (status.SP.Value < skill.Cost) return false;
            return true;
        }

        //===========================
        //スキル用の見出し開いている
        //===========================
        public static bool IsClosingSummaryWindow(CharacterStatus status) {
            // Enemy-side statuses are never blocked; a player-side one is blocked while any of the
            // first Units.Count summary-window flags is set.
            if (!status.IsPlayerSide) return true;
            var sides = BattleViewData.Instance.IsViewSkillSummaryWindow;
            for (int i = 0; i < BattleParty.Instance.Units.Count; i++) {
                if (sides[i]) {
                    return false;
                }
            }

            return true;
        }

        public static bool IsOpponentSkill(CharacterStatus status) {
            // Blocks only when a skill is in progress and its user stands on the other side; the
            // same side, or no skill in progress, passes.
            if (IsExistsSkillPlayer && LastSkillCharacter.Status.IsPlayerSide != status.IsPlayerSide) return false;
            return true;
        }

        /// <summary>
        /// 生存している敵がいるか判定
        /// </summary>
        public static bool CheckDyingEnemy() {
            var enemies = BattleParty.Instance.GetEnemiesWithoutNull();

            // A single enemy is checked directly; otherwise Find returns the first living enemy,
            // so an empty list gives false.
            if (enemies.Count == 1) {
                return !enemies[0].Status.IsDying;
            }

            return enemies.Find(
                (a) => { return !a.Status.IsDying; }
            ) != null;
        }
    }
}
