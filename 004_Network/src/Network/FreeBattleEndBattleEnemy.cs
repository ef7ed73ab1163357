/*
 * Free-battle enemy tally that adds nothing to its battle base type.
 */
namespace Network
{
	public class FreeBattleEndBattleEnemy: BattleBaseEndBattleEnemy
	{
		public FreeBattleEndBattleEnemy()
		{
		}

		public FreeBattleEndBattleEnemy(long EnemyId, long Count) : base(EnemyId, Count)
		{
		}
	}
}
