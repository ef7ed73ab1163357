/*
 * Free-battle party experience entry that only forwards its constructor arguments to the base.
 */
namespace Network
{
	public class FreeBattleEndBattleParty: BattleBaseEndBattleParty
	{
		public FreeBattleEndBattleParty()
		{
		}

		public FreeBattleEndBattleParty(long UserCharacterFormId, long BaseExp, long Exp) : base(UserCharacterFormId, BaseExp, Exp)
		{
		}
	}
}
