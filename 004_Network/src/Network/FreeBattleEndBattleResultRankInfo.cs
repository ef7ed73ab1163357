/*
 * Sealed free-battle result-rank entry whose constructors only pass category and rank to the base.
 */
namespace Network
{
	public sealed class FreeBattleEndBattleResultRankInfo: BattleBaseEndBattleResultRankInfo
	{
		public FreeBattleEndBattleResultRankInfo()
		{
		}

		public FreeBattleEndBattleResultRankInfo(long Category, long ResultRank) : base(Category, ResultRank)
		{
		}
	}
}
