/*
 * Free-battle finish record; both constructors only forward to the battle base type and add no
 * state.
 */
namespace Network
{
	public class FreeBattleEndBattleFinishInfo: BattleBaseEndBattleFinishInfo
	{
		public FreeBattleEndBattleFinishInfo()
		{
		}

		public FreeBattleEndBattleFinishInfo(long FinishType, long EnemyId, long SkillId, long WeaponType) : base(FinishType, EnemyId, SkillId, WeaponType)
		{
		}
	}
}
