using Bellero.Yatagarasu;
using Model;

/// <summary>
/// The arena selections held in the shared state (gv), read as their enums, and the replay of a
/// recorded arena battle.
/// </summary>
public static class ArenaUtils
{
	public static Constant.Arena.ArenaType GetSelectArenaType()
	{
		return (Constant.Arena.ArenaType)UniqueComponent<gv>.Instance.SelectArenaType;
	}

	public static Constant.Arena.BattleType GetSelectArenaBattleType()
	{
		return (Constant.Arena.BattleType)UniqueComponent<gv>.Instance.SelectArenaBattleType;
	}

	public static class ArenaHistoryData
	{
		/// <summary>
		/// Selects the record (of the held season) for replay and goes to the battle scene, which
		/// plays the arena battle in History mode.
		/// </summary>
		public static void PlayHistory(ArenaHistory arenaHistory)
		{
			var state = UniqueComponent<gv>.Instance;
			state.SelectArenaHistory = arenaHistory;
			state.SelectArenaType = (long)Constant.Arena.ArenaType.History;
			Next.BattleStartup.BattleType = Constant.BattleType.Arena;
			Navigator.Relocate(Next.BattleStartup.SceneName);
		}
	}
}
