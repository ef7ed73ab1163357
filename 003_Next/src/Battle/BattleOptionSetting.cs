using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The settings of the battle being played: its type, the auto battle (the attack queue and
	/// the chain state of each side), the play speed and whether touch input is taken. One stands
	/// in the battle scene; IsBattleScene tells the other screens that one is up.
	/// </summary>
	public class BattleOptionSetting : UniqueComponent<BattleOptionSetting>
	{
		/// <summary>True from the battle's setting waking until it is destroyed.</summary>
		public static bool IsBattleScene { get; private set; }

		/// <summary>
		/// The chain (rengeki) state of one side, indexed by Constant.E_BATTLEMODE (0 the player's
		/// side, 1 the opponent's). The skill events write it; the views and SkillState read it.
		/// </summary>
		public class RengekiStateData
		{
			public Constant.RengekiStateType State { get; set; }
			/// <summary>Chained skills so far.</summary>
			public int Count { get; set; }
			/// <summary>True while a skill can be chained onto the running one.</summary>
			public bool IsRengekiTiming { get; set; }
			/// <summary>True while the chain's finishing move plays.</summary>
			public bool IsRengekiFinish { get; set; }
		}

		/// <summary>
		/// Units act in turn: a unit whose active gauge is full joins the end of NextAttackUnits,
		/// and the first unit of the queue attacks once AttackChecker lets it.
		/// </summary>
		public class AutoBattleSetting
		{
			public RengekiStateData[] RengekiState = { new RengekiStateData(), new RengekiStateData() };

			/// <summary>Every unit of both sides that acts by itself.</summary>
			public List<CharacterCtrl> AutoBattleUnits = new List<CharacterCtrl>();

			/// <summary>Units whose active gauge is full, in the order they act.</summary>
			public List<CharacterCtrl> NextAttackUnits = new List<CharacterCtrl>();

			/// <summary>False keeps the enemy side from attacking (ActionPatternExecutor).</summary>
			public bool IsAbleToAttack = true;

			/// <summary>Runs one frame of the queue (the active phase calls it).</summary>
			public void Update()
			{
				AutoBattleUnits.RemoveAll(unit => unit == null);
				NextAttackUnits.RemoveAll(unit => unit == null || unit.Status.IsDying);
				foreach (var unit in AutoBattleUnits)
				{
					if (!unit.Status.IsDying && unit.ActiveTimer.IsActive && !NextAttackUnits.Contains(unit))
					{
						NextAttackUnits.Add(unit);
					}
				}
				if (NextAttackUnits.Count == 0)
				{
					return;
				}
				var attacker = NextAttackUnits[0];
				if (!AttackChecker.IsAbleToAttack(attacker))
				{
					return;
				}
				NextAttackUnits.RemoveAt(0);
				AttackChecker.LastAttackCharacter = attacker;
				if (attacker.Status.IsPlayerSide)
				{
					attacker.SwitchCommand(Constant.CmdType.NormalAttack);
					attacker.ActiveTimer.Deactivate();
				}
				else
				{
					ActionPatternExecutor.ExecuteActionPattern(attacker);
				}
			}
		}

		/// <summary>Normal or double play speed.</summary>
		public class BattleSpeedSetting
		{
			public bool IsDoubleSpeed { get; set; }

			public float Speed
			{
				get { return IsDoubleSpeed ? 2f : 1f; }
			}
		}

		private readonly AutoBattleSetting autoBattle = new AutoBattleSetting();
		private readonly BattleSpeedSetting battleSpeed = new BattleSpeedSetting();

		/// <summary>The kind of battle; starts as the one BattleStartup was asked for.</summary>
		public Constant.BattleType BattleType { get; set; }

		public AutoBattleSetting AutoBattle
		{
			get { return autoBattle; }
		}

		public BattleSpeedSetting BattleSpeed
		{
			get { return battleSpeed; }
		}

		/// <summary>True in a battle that goes over the realtime connection (co-op).</summary>
		public bool IsCommunication
		{
			get { return BattleType == Constant.BattleType.Multi; }
		}

		/// <summary>True while an arena record is played back.</summary>
		public bool IsArenaHistory { get; set; }

		/// <summary>Set once the battle's units and waves are set up.</summary>
		public bool IsBattleInitialized { get; set; }

		protected override void initialize()
		{
			IsBattleScene = true;
			BattleType = BattleStartup.BattleType;
		}

		protected void OnDestroy()
		{
			IsBattleScene = false;
		}

		/// <summary>Turns the play speed between normal and double.</summary>
		public void OnSwitchGameSpeed()
		{
			battleSpeed.IsDoubleSpeed = !battleSpeed.IsDoubleSpeed;
		}

		/// <summary>Lets the UI camera take touches, or not.</summary>
		public void SetEnableTouchInput(bool isEnable)
		{
			var uiCamera = FindObjectOfType<UICamera>();
			if (uiCamera != null)
			{
				uiCamera.enabled = isEnable;
			}
		}
	}
}
