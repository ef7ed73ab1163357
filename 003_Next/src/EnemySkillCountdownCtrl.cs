/*
 * Holds the panel for enemy skill countdowns, hides it during the data drain and result phases or
 * when a rengeki has finished, and creates countdown instances under itself.
 */
using UnityEngine;

namespace Next
{
	public class EnemySkillCountdownCtrl : MonoBehaviour 
	{
		public static EnemySkillCountdownCtrl Instance { get; private set; }

		[SerializeField]
		private UIPanel panel = null;

		[SerializeField]
		private UIEnemySkillDelayCountdown skillCountdownPrefab = null;


		private void Awake()
		{
			Instance = this;
		}

		private void Update()
		{
			// The panel is hidden through alpha only, so the countdowns stay active underneath; a
			// finished state in either of the first two RengekiState entries hides it.
			bool isDeside = true;
			
			if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.DataDrain) isDeside = false;
			if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.SyncDataDrain) isDeside = false;
			if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Result) isDeside = false;
			
			if (BattleOptionSetting.Instance.AutoBattle.RengekiState[0] != null &&
				BattleOptionSetting.Instance.AutoBattle.RengekiState[0].IsRengekiFinish)
			{
				isDeside = false;
			}
			if (BattleOptionSetting.Instance.AutoBattle.RengekiState[1] != null &&
				BattleOptionSetting.Instance.AutoBattle.RengekiState[1].IsRengekiFinish)
			{
				isDeside = false;
			}

			panel.alpha = isDeside ? 1f : 0f;
		}

		public UIEnemySkillDelayCountdown CreateCountdown()
		{
			UIEnemySkillDelayCountdown countdown =
				Instantiate(skillCountdownPrefab);

			// Each countdown starts at this object's origin with unit scale.
			countdown.transform.SetParent(gameObject.transform);
			countdown.transform.localPosition = Vector3.zero;
			countdown.transform.localScale = Vector3.one;

			return countdown;
		}
	}
}
