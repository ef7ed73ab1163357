/*
 * Queues battle crosstalk speech balloons when the trigger condition changes. A state machine
 * built in Awake holds one state per trigger timing, and SetConditionType maps a timing to a state
 * name and switches to it. Each state's Enter finds the matching message set supplied through
 * SetMessage, checks and decrements a static per-timing remaining-count list, then appends a
 * balloon parameter to BattleViewData's list. The counts are static, so every instance shares
 * them, and each Awake resets them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public class BattleNaviCharacter : MonoBehaviour
	{
		/// <summary>
		/// Passed as the first argument to every BalloonTextParameter the states create.
		/// </summary>
		private static readonly float drawTime = 2.0f;

		/// <summary>
		/// Last timing applied; SetConditionType ignores a repeat of it, so the same trigger cannot
		/// re-enter its state until a different timing is set.
		/// </summary>
		private Constant.CrossTalkTiming condition;
		private StateMachine<BattleNaviCharacter> stateMachine;
		private List<CharacterCrosstalkMessageSet> messageSet = new List<CharacterCrosstalkMessageSet>();

		/// <summary>
		/// Remaining balloon allowance per slot, indexed by the timing-to-slot switch; a timing may
		/// speak only while its slot is above zero.
		/// </summary>
		private static List<int> crossTalkCountList = new List<int>();

		/// <summary>
		/// Fills six zero slots on the first call only, then sets the allowances: slots 0, 4 and 5
		/// get 1 and slots 1 to 3 get 999. Must run before AddCrosstalkCount or IsCrosstalk, or
		/// indexing the empty list throws.
		/// </summary>
		public static void ResetCrosstalkCount()
		{
			if (crossTalkCountList.Count == 0)
			{
				for (int i = 0; i < 6; i++)
				{
					crossTalkCountList.Add(0);
				}
			}

			crossTalkCountList[0] = 1;
			crossTalkCountList[1] = 999;
			crossTalkCountList[2] = 999;
			crossTalkCountList[3] = 999;
			crossTalkCountList[4] = 1;
			crossTalkCountList[5] = 1;
		}

		/// <summary>
		/// Despite its name, this subtracts one from the slot. CoopPlayerHitPointLow and unlisted
		/// timings keep talkNum at 0, so they draw on the HitPointLow slot. Slot 5 is never reached
		/// by this mapping.
		/// </summary>
		public static void AddCrosstalkCount(Constant.CrossTalkTiming timing)
		{
			int talkNum = 0;

			switch (timing)
			{
				case Constant.CrossTalkTiming.HitPointLow:
					talkNum = 0;
					break;
				case Constant.CrossTalkTiming.SkillPointMax:
					talkNum = 1;
					break;
				case Constant.CrossTalkTiming.EnemySkill:
					talkNum = 2;
					break;
				case Constant.CrossTalkTiming.DrainGaugeMax:
					talkNum = 3;
					break;
				case Constant.CrossTalkTiming.EnemyHitPointLow:
					talkNum = 4;
					break;
				case Constant.CrossTalkTiming.CoopPlayerHitPointLow:
					break;
				default:
					break;
			}

			// Example: after a reset, HitPointLow goes from 1 to 0, so IsCrosstalk returns false
			// for it until the next reset. Calling this without checking first can push a slot
			// below zero.
			crossTalkCountList[talkNum] -= 1;
		}

		/// <summary>
		/// Uses the same timing-to-slot mapping as AddCrosstalkCount, so both must be changed
		/// together.
		/// </summary>
		public static bool IsCrosstalk(Constant.CrossTalkTiming timing)
		{
			int talkNum = 0;

			switch (timing)
			{
				case Constant.CrossTalkTiming.HitPointLow:
					talkNum = 0;
					break;
				case Constant.CrossTalkTiming.SkillPointMax:
					talkNum = 1;
					break;
				case Constant.CrossTalkTiming.EnemySkill:
					talkNum = 2;
					break;
				case Constant.CrossTalkTiming.DrainGaugeMax:
					talkNum = 3;
					break;
				case Constant.CrossTalkTiming.EnemyHitPointLow:
					talkNum = 4;
					break;
				case Constant.CrossTalkTiming.CoopPlayerHitPointLow:
					break;
				default:
					break;
			}

			return crossTalkCountList[talkNum] > 0;
		}

		/// <summary>
		/// State names registered here must match the strings used in SetConditionType.
		/// </summary>
		private void Awake()
		{
			stateMachine = new StateMachine<BattleNaviCharacter>(this);
			stateMachine.AddState(new StateEnemySkill());
			stateMachine.AddState(new StateDataDrainMax());
			stateMachine.AddState(new StateSkillPointMax());
			stateMachine.AddState(new StateDecreasingPlayerHitPoint());
			stateMachine.AddState(new StateDecreasingEnemyHitPoint());

			// Resetting here restores the shared counts for every instance, not just this one.
			ResetCrosstalkCount();
		}

		/// <summary>
		/// Stores the caller's list reference, so later changes the caller makes to that list are
		/// seen by GetCrossTalk.
		/// </summary>
		public void SetMessage(List<CharacterCrosstalkMessageSet> messageSet)
		{
			this.messageSet = messageSet;
		}

		public void SetConditionType(Constant.CrossTalkTiming type)
		{
			if (this.condition == type) 
			{
				return;
			}

			this.condition = type;

			// A timing with no case here, such as CoopPlayerHitPointLow, is still recorded in
			// condition but leaves the current state unchanged.
			switch (this.condition)
			{
				case Constant.CrossTalkTiming.EnemySkill:
					stateMachine.ChangeState("EnemySkill");
					break;
				case Constant.CrossTalkTiming.DrainGaugeMax:
					stateMachine.ChangeState("DataDrainMax");
					break;
				case Constant.CrossTalkTiming.SkillPointMax:
					stateMachine.ChangeState("SkillPointMax");
					break;
				case Constant.CrossTalkTiming.HitPointLow:
					stateMachine.ChangeState("DecreasingPlayerHitPoint");
					break;
				case Constant.CrossTalkTiming.EnemyHitPointLow:
					stateMachine.ChangeState("DecreasingEnemyHitPoint");
					break;
			}
		}

		/// <summary>
		/// Find returns the first set whose timing matches, or null. A set with no crosstalk is
		/// treated as missing, so callers can read ct.crosstalk without a null check.
		/// </summary>
		private CharacterCrosstalkMessageSet GetCrossTalk(Constant.CrossTalkTiming timing)
		{
			CharacterCrosstalkMessageSet ct = this.messageSet.Find ((CharacterCrosstalkMessageSet a) => {
				return a.condition.Timing == timing;
			});

			if (ct == null || ct.crosstalk == null)
			{
				return null;
			} 

			return ct;
		}

		/// <summary>
		/// The lookup comes before the count check, so an allowance is used up only when a message
		/// actually exists.
		/// </summary>
		private class StateEnemySkill : StateBase<BattleNaviCharacter>
		{
			public StateEnemySkill() : base("EnemySkill") { }
			public override void Enter(BattleNaviCharacter owner)
			{
				Constant.CrossTalkTiming type = Constant.CrossTalkTiming.EnemySkill;

				var ct = owner.GetCrossTalk(type);

				if (ct == null)
				{
					return;
				}

				if (!IsCrosstalk(type))
				{
					return;
				}

				AddCrosstalkCount(type);

				BalloonTextParameter param = new BalloonTextParameter(drawTime, ct.talkCharacterId, ct.crosstalk.MessageId, 0, ct.crosstalk.Priority);
				BattleViewData.Instance.BalloonTextParamList.AddLast(param);
			}
		}

		/// <summary>
		/// Same pattern as StateEnemySkill, using slot 3.
		/// </summary>
		private class StateDataDrainMax : StateBase<BattleNaviCharacter>
		{
			public StateDataDrainMax() : base("DataDrainMax") { }

			public override void Enter(BattleNaviCharacter owner)
			{
				Constant.CrossTalkTiming type = Constant.CrossTalkTiming.DrainGaugeMax;

				var ct = owner.GetCrossTalk(type);

				if (ct == null)
				{
					return;
				}

				if (!IsCrosstalk(type))
				{
					return;
				}
				 
				AddCrosstalkCount(type);

				BalloonTextParameter param = new BalloonTextParameter(drawTime, ct.talkCharacterId, ct.crosstalk.MessageId, 0, ct.crosstalk.Priority);
				BattleViewData.Instance.BalloonTextParamList.AddLast(param);
			}
		}

		/// <summary>
		/// Same pattern, using slot 1, which allows 999 balloons per reset.
		/// </summary>
		private class StateSkillPointMax : StateBase<BattleNaviCharacter>
		{
			public StateSkillPointMax() : base("SkillPointMax") { }

			public override void Enter(BattleNaviCharacter owner)
			{
				Constant.CrossTalkTiming type = Constant.CrossTalkTiming.SkillPointMax;

				var ct = owner.GetCrossTalk(type);

				if (ct == null)
				{
					return;
				}

				if (!IsCrosstalk(type))
				{
					return;
				}

				AddCrosstalkCount(type);

				BalloonTextParameter param = new BalloonTextParameter(drawTime, ct.talkCharacterId, ct.crosstalk.MessageId, 0, ct.crosstalk.Priority);
				BattleViewData.Instance.BalloonTextParamList.AddLast(param);
			}
		}

		/// <summary>
		/// Same pattern, using slot 0; it speaks once per reset.
		/// </summary>
		private class StateDecreasingPlayerHitPoint : StateBase<BattleNaviCharacter>
		{
			public StateDecreasingPlayerHitPoint() : base("DecreasingPlayerHitPoint") { }

			public override void Enter(BattleNaviCharacter owner)
			{
				Constant.CrossTalkTiming type = Constant.CrossTalkTiming.HitPointLow;

				var ct = owner.GetCrossTalk(type);

				if (ct == null)
				{
					return;
				}

				if (!IsCrosstalk(type))
				{
					return;
				}

				AddCrosstalkCount(type);

				BalloonTextParameter param = new BalloonTextParameter(drawTime, ct.talkCharacterId, ct.crosstalk.MessageId, 0, ct.crosstalk.Priority);
				BattleViewData.Instance.BalloonTextParamList.AddLast(param);
			}
		}

		/// <summary>
		/// Same pattern, using slot 4; it speaks once per reset.
		/// </summary>
		private class StateDecreasingEnemyHitPoint : StateBase<BattleNaviCharacter>
		{
			public StateDecreasingEnemyHitPoint() : base("DecreasingEnemyHitPoint") { }

			public override void Enter(BattleNaviCharacter owner)
			{
				Constant.CrossTalkTiming type = Constant.CrossTalkTiming.EnemyHitPointLow;

				var ct = owner.GetCrossTalk(type);

				if (ct == null)
				{
					return;
				}

				if (!IsCrosstalk(type))
				{
					return;
				}

				AddCrosstalkCount(type);

				BalloonTextParameter param = new BalloonTextParameter(drawTime, ct.talkCharacterId, ct.crosstalk.MessageId, 0, ct.crosstalk.Priority);
				BattleViewData.Instance.BalloonTextParamList.AddLast(param);
			}
		}
	}
}
