namespace Next
{
	/// <summary>
	/// The battle's initialization phase: its begin runs OnInitializeEnd, what runs once
	/// initialization has ended (BattleStartup sets it to the start direction; the guard tutorial
	/// holds it back until its script is ready).
	/// </summary>
	public class InitializePhase : PhaseBase
	{
		public InitializeEndEventHandler OnInitializeEnd;

		public override void OnBegin()
		{
			base.OnBegin();
			if (OnInitializeEnd != null)
			{
				OnInitializeEnd();
			}
		}
	}

	/// <summary>
	/// The battle's standby phase, before each wave (after the start direction, the next wave
	/// phase or the demo): the current wave's enemies are put in when none are, then the wait
	/// phase. IsSkipWaitPhase lets the wait phase pass at once (the guard tutorial's script turns
	/// it off to hold the battle there).
	/// </summary>
	public class StandbyPhase : PhaseBase
	{
		public bool IsSkipWaitPhase = true;

		public override void OnBegin()
		{
			base.OnBegin();
			if (BattleParty.Instance.EnemyUnits.Count == 0)
			{
				WaveSetting.Instance.CreateNowWaveEnemies(WaveSetting.Instance.transform);
			}
			PhaseManager.Instance.ChangePhase(Constant.PhaseType.Wait);
		}
	}

	/// <summary>
	/// The wait before a wave is fought, on its screen (UiWaitPhase): passed at once when the
	/// standby phase skips it, else held on the tap screen until its tap; both end in the active
	/// phase (UiWaitPhase.FinishWaitPhase).
	/// </summary>
	public class WaitPhase : PhaseBase
	{
		[UnityEngine.SerializeField]
		private UiWaitPhase RefUiWaitPhase;

		public override void OnBegin()
		{
			ChildObjects.FindOrCreate(this, ref RefUiWaitPhase, "UiWaitPhase");
			base.OnBegin();
			if (((StandbyPhase)PhaseManager.Instance.GetPhase(Constant.PhaseType.Standby)).IsSkipWaitPhase)
			{
				RefUiWaitPhase.StartCoroutine(RefUiWaitPhase.FinishWaitPhase());
			}
			else
			{
				RefUiWaitPhase.Initialize();
			}
		}
	}
}
