namespace Next
{
	/// <summary>
	/// The generation time of one model, which BattleDevelopTools.Character.DebugModelGenerateTime
	/// keeps by name for the battle's debug view.
	/// </summary>
	public class DebugTimeWatcher
	{
	}
}
