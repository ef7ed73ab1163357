namespace Next
{
	/// <summary>
	/// The battle's initialization phase: OnInitializeEnd is what runs once initialization has
	/// ended (the guard tutorial holds it back until its script is ready). The battle's start
	/// (BattleStartup) goes straight to the active phase, so no battle enters this phase.
	/// </summary>
	public class InitializePhase : PhaseBase
	{
		public InitializeEndEventHandler OnInitializeEnd;
	}

	/// <summary>
	/// The battle's standby phase: IsSkipWaitPhase puts the skip wait phase in before the battle
	/// (the guard tutorial's script turns it off). No battle enters this phase (see InitializePhase).
	/// </summary>
	public class StandbyPhase : PhaseBase
	{
		public bool IsSkipWaitPhase = true;
	}
}
