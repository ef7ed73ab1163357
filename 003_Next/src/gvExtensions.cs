/// <summary>
/// What the game's screens ask of the global state (gv, in 004) that reads the story of the
/// master quest waves, which the master models of 004 do not carry yet.
/// </summary>
public static class gvExtensions
{
	/// <summary>
	/// Looks from index on for the first selected quest wave that has a story: index is moved to
	/// it and true returned; false, with index left as it was, when none has.
	/// </summary>
	public static bool GetHaveStoryWaveIndex(this gv self, ref int index)
	{
		for (int i = index; i < self.SelectQuestWaveList.Count; i++)
		{
			if (!string.IsNullOrEmpty(self.SelectQuestWaveList[i].Story))
			{
				index = i;
				return true;
			}
		}
		return false;
	}
}
