/*
 * Free-battle skill usage tally that adds no state beyond its battle base type.
 */
namespace Network
{
	public class FreeBattleEndBattleSkill: BattleBaseEndBattleSkill
	{
		public FreeBattleEndBattleSkill()
		{
		}

		public FreeBattleEndBattleSkill(long SkillId, long Count, long SuccessCount) : base(SkillId, Count, SuccessCount)
		{
		}
	}
}
