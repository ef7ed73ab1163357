using UnityEngine;

namespace Next
{
	/// <summary>
	/// The phase in which a wave is fought: each frame the auto battle lets the next ready unit
	/// act. Once every enemy of the wave is down, or the party is, and no attack, skill, counter
	/// or chain finish is still playing (BattleFinishChecker), the battle goes on to the next wave
	/// phase or to game over.
	/// </summary>
	public class ActivePhase : PhaseBase
	{
		private static bool isActiveEvent;

		/// <summary>Makes the next active phase open with the wave-start talk of the party.</summary>
		public static void SetActiveEvent()
		{
			isActiveEvent = true;
		}

		public override void OnBegin()
		{
			base.OnBegin();

			if (isActiveEvent && CharacterCrosstalkCtrl.Instance != null)
			{
				var timing = WaveSetting.Instance.NowWave.BossFlag != 0 ? Constant.CrossTalkTiming.BossWaveStart : Constant.CrossTalkTiming.NormalWaveStart;
				StartCoroutine(CharacterCrosstalkCtrl.Instance.TalkStart(timing, BattleParty.Instance.PlayerUnits));
			}
			isActiveEvent = false;
		}

		protected void Update()
		{
			BattleOptionSetting.Instance.AutoBattle.Update();

			bool isPartyDown = BattleParty.Instance.Status.IsDying;
			bool isWaveDown = BattleParty.Instance.GetEnemiesWithoutNull().TrueForAll(enemy => enemy.Status.IsDying);
			if ((!isPartyDown && !isWaveDown) || !BattleFinishChecker.IsFinished(false))
			{
				return;
			}
			PhaseManager.Instance.ChangePhase(isPartyDown ? Constant.PhaseType.GameOver : Constant.PhaseType.NextWavePhase);
		}
	}
}
