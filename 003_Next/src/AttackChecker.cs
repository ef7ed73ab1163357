/*
 * Decides whether a unit may attack by running ordered checks, one of which reads a static last
 * attacker shared by all callers.
 */
namespace Next
{
    using UnityEngine;

    public class AttackChecker
    {
        /// <summary>
        /// Static and shared across all units; null makes CheckLastAttackerCommand pass.
        /// </summary>
        public static CharacterCtrl LastAttackCharacter;

        static AttackChecker()
        {
        }

        public static bool IsAbleToAttack(CharacterCtrl unit)
        {
            if (unit == null)
            {
                return false;
            }
            if (unit.Status.IsDying)
            {
                return false;
            }
            // Every unit is blocked while the last attacker's current command is still a normal
            // attack.
            if (!CheckLastAttackerCommand())
            {
                return false;
            }
            if (!unit.ActiveTimer.IsActive)
            {
                return false;
            }
            if (EnchantChecker.IsNotAvailableAttack(unit.Status.Enchants))
            {
                return false;
            }
            // When SkillState reports an existing skill player, no unit may attack.
            if (SkillState.IsExistsSkillPlayer)
            {
                return false;
            }
            return true;
        }

        public static bool CheckLastAttackerCommand()
        {
            if (LastAttackCharacter == null)
            {
                return true;
            }
            return (LastAttackCharacter.Command.CurrentType != Constant.CmdType.NormalAttack);
        }
    }
}
