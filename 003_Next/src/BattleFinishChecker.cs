/*
 * Decides whether a battle is over, and which side leads, by reading shared singletons for the
 * timer, the auto-battle commands and the skill state. IsFinished returns true only after every
 * one of its checks passes, in order.
 */
using static Constant;

namespace Next
{
    /// <summary>
    /// 戦闘が終了したかどうかをチェック.
    /// </summary>
    public static class BattleFinishChecker
    {
        /// <summary>
        /// プレイヤー陣営が勝利しているかを判定する.
        /// </summary>
        public static bool IsHigher(int point, int opponentPoint)
        {
            // Ties count for the player side: 100 against 100 returns true.
            return point >= opponentPoint;
        }
        public static bool IsWinnerPlayerSide()
        {
            var point = ArenaBattleParty.Instance.Status.HitPoint.Value;
            var opponentPoint = PartyStatusCalculator.GetHp(ArenaBattleParty.Instance.GetEnemiesWithoutNull());
            return IsHigher(point, opponentPoint);
        }

        /// <summary>
        /// 戦闘が終了したかどうか.
        /// </summary>
        public static bool IsFinished(bool isCheckTimer = true)
        {
            // Passing false skips the timer, so only the action checks below decide; with true,
            // time must be over before anything else is looked at.
            if (isCheckTimer && !PhaseManager.Instance.PhaseProcedure.IsTimeOver)
                return false;

            var autoBatleSetting = BattleOptionSetting.Instance.AutoBattle;
            var isExistsNormalAttack = false;
            // Null units are skipped, and an empty list counts as no normal attack. The first unit
            // with a normal-attack command stops the scan and keeps the battle running.
            for (int i = 0; i < autoBatleSetting.AutoBattleUnits.Count; i++)
            {
                var unit = autoBatleSetting.AutoBattleUnits[i];
                if (unit == null)
                    continue;

                isExistsNormalAttack = (unit.Command.CurrentType == Constant.CmdType.NormalAttack);
                if (isExistsNormalAttack)
                    break;
            }
            if (isExistsNormalAttack)
                return false;

            // スキルが発動中ならfalse.
            if (SkillState.IsExistsSkillPlayer)
                return false;

            // カウンターが継続していればfalse.
            if (SkillState.IsExecutedCounter)
                return false;

            // 連撃・必殺スキルが発動してるならfalse.
            if (SkillState.IsExistsRengekiFinishCharacter)
                return false;

            return true;
        }
    }
}
