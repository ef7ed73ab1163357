/*
 * Chooses an action for a character, runs it, and turns its action type into a normal attack or a
 * skill command. ExecuteActionPattern takes the next action from the character's scheduler, then
 * hands off to EnemyNormalAttack or EnemyNormalSkill, which share the enemy property's skill
 * cooldown. In arena battles the chosen action id is recorded. ExecuteActionPatternOnArena
 * compares that id with an expected command type.
 */
namespace Next
{
    using Next.Resume;

    public class ActionPatternExecutor
    {
        public static bool ExecuteActionPatternOnArena(CharacterCtrl character, long commandType)
        {
            BattleDataEnemyAction action = ExecuteActionPattern(character);
            // True when no action was chosen or its id matches; action id 3 gives true for
            // commandType 3 and false for 5.
            return ((action == null) || (action.Id == commandType));
        }

        public static BattleDataEnemyAction ExecuteActionPattern(CharacterCtrl character)
        {
            BattleScheduler scheduler = character.Scheduler;
            CharacterStatus status = character.Status;
            WaveEnemyProperty enemyProperty = character.EnemyProperty;
            // Without a pattern sequence the stored NowAction is reused, not refreshed.
            if (scheduler.PatternSequenceList != null)
            {
                enemyProperty.NowAction = scheduler.GetEnemyAction(character);
            }
            BattleDataEnemyAction nowAction = enemyProperty.NowAction;
            if (nowAction == null)
            {
                // With no action nothing is executed, dispatched or recorded.
                return nowAction;
            }
            nowAction.Execute(character);
            // Evaluated after the action runs and read by the NormalSkill case below.
            character.Status.IsExecuteActiveSkill = SkillState.IsExecuteSkill(character);
            // Non-player units are held idle when auto battle disallows attacking, overriding the
            // type the action chose.
            if (!character.Status.IsPlayerSide && !BattleOptionSetting.Instance.AutoBattle.IsAbleToAttack)
            {
                enemyProperty.ActionType = Constant.EnemyActionType.None;
            }
            switch (enemyProperty.ActionType)
            {
                case Constant.EnemyActionType.None:
                    break;

                case Constant.EnemyActionType.NormalAttack:
                    EnemyNormalAttack(character);
                    break;

                case Constant.EnemyActionType.NormalSkill:
                    if (!status.IsExecuteActiveSkill)
                    {
                        EnemyNormalAttack(character);
                    }
                    else
                    {
                        EnemyNormalSkill(character);
                    }
                    break;
            }
            if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Arena)
            {
                ResumeData.Recorder.ActionPatternRecordHelper(character, status.IsPlayerSide, (nowAction == null) ? 0L : nowAction.Id);
            }
            return nowAction;
        }

        public static void EnemyNormalAttack(CharacterCtrl character)
        {
            character.SwitchCommand(Constant.CmdType.NormalAttack);
            // A deactivated timer makes AttackChecker.IsAbleToAttack reject this unit.
            character.ActiveTimer.Deactivate();
        }

        public static void EnemyNormalSkill(CharacterCtrl character)
        {
            WaveEnemyProperty enemyProperty = character.EnemyProperty;
            // The cooldown is not decremented here.
            if (enemyProperty.SkillCoolTurn > 0)
            {
                EnemyNormalAttack(character);
            }
            else
            {
                character.OnSkillAttackEvent.OnExecute();
                // Restarts the cooldown; with a max of 3, calls fall back to normal attacks until
                // SkillCoolTurn returns to 0.
                enemyProperty.SkillCoolTurn = enemyProperty.SkillCoolTurnMax;
            }
        }
    }
}
