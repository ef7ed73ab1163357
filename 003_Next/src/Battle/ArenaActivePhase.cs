namespace Next
{
	/// <summary>The active phase of an arena battle.</summary>
	public class ArenaActivePhase : ActivePhase
	{
	}
}
