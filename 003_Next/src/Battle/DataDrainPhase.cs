using UnityEngine;

namespace Next
{
	/// <summary>
	/// The data drain: the full gauge is spent (and counted in the score) and the data drain
	/// direction plays with the user's own character; the battle then goes back to the active
	/// phase. A single battle waits for no other player before the direction goes on.
	/// </summary>
	public class DataDrainPhase : PhaseBase
	{
		[SerializeField]
		private DataDrainDirection RefDirection;

		public override void OnBegin()
		{
			base.OnBegin();
			if (RefDirection == null)
			{
				ChildObjects.FindOrCreate(this, ref RefDirection, "DataDrainDirection");
			}
			BattleViewData.Instance.DataDrainGauge = 0f;
			++GameScoreSetting.Instance.DataDrainCount;

			RefDirection.BeginAction = () => CharacterVoice.CharacterVoicePlayer.PlayVoice(BattleParty.Instance.PlayerUnit, Constant.CharacterVoice.Timing.BattleGODStart);
			RefDirection.WaitAction = proceed => proceed();
			RefDirection.OnFinished = () => PhaseManager.Instance.ChangePhase(Constant.PhaseType.Active);
			RefDirection.Play();
		}
	}
}
