using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// What the battle's views show, written by the battle and read by the HUD: the party's hit
	/// point and statuses, the selected enemy, the data drain gauge, the wave counter, the combo
	/// and chain counts, and the flags that switch parts of the screen. Arrays "per side" are
	/// indexed 0 for the player's side and 1 for the opponent's, arrays "per unit" by the unit's
	/// party index.
	/// </summary>
	public class BattleViewData : UniqueComponent<BattleViewData>, IReadOnlyViewData
	{
		/// <summary>The same data, read only.</summary>
		public static IReadOnlyViewData ToReadInstance
		{
			get { return Instance; }
		}

		// per side
		public int[] HitCount { get; set; } = new int[2];
		public int[] RengekiCount { get; set; } = new int[2];
		public Constant.ComboResultType[] ResultType { get; set; } = new Constant.ComboResultType[2];
		public bool[] IsViewSkillSummaryWindow { get; set; } = new bool[2];

		// per unit
		public CharacterStatus[] PlayerStatusArray { get; set; } = new CharacterStatus[Constant.PartyFrontNumMax];
		public Transform[] PlayerModelTransArray { get; set; } = new Transform[Constant.PartyFrontNumMax];
		public bool[] IsActivateSkill { get; set; } = new bool[Constant.PartyFrontNumMax];
		public bool[] IsGuardActive { get; set; } = new bool[Constant.PartyFrontNumMax];

		public List<CharacterStatus> EnemyStatusList { get; set; } = new List<CharacterStatus>();
		public List<Transform> EnemyModelTransList { get; set; } = new List<Transform>();

		/// <summary>The balloons the characters' talk waits to show.</summary>
		public LinkedList<BalloonTextParameter> BalloonTextParamList { get; set; } = new LinkedList<BalloonTextParameter>();

		/// <summary>0 to DataDrainGaugeMax; full at 1.</summary>
		public float DataDrainGauge { get; set; }
		public float DataDrainGaugeMax { get; set; } = 1f;

		public BattlePoint PlayerHitPoint { get; set; }
		public bool IsSetupPlayerStatus { get; set; }

		public CharacterStatus SelectedEnemyStatus { get; set; }
		public Transform SelectedEnemyTransform { get; set; }

		public float LoadedRatio { get; set; }
		public int LoadProcessCount { get; set; }
		public bool IsEndInitializeLoad { get; set; }
		public bool IsEnableInitializeStart { get; set; }
		public bool IsAllPlayerBattleReady { get; set; }

		public bool IsPausing { get; set; }

		public int WaveNumCurrent { get; set; }
		public int WaveNumMax { get; set; }

		public int GoldNum { get; set; }
		public int ItemNum { get; set; }

		public bool IsDrawUIOnDisplay { get; set; } = true;
		public bool IsEffectDraw { get; set; } = true;
		public bool IsAssistEnable { get; set; } = true;
		public bool IsEnableChatInput { get; set; }
		public bool IsEnableEquipmentAbilityDemo { get; set; }
	}
}
