using System;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The result screen of a won battle, shown step by step once the server has taken the
	/// battle's end: the score, then the rank experience gained, then the rank-up popup (when
	/// the rank went up). A tap (NGUI OnClick) ends a step that waits for one; after the last step
	/// a tap leaves the battle. Each step's end runs the events added for it.
	/// </summary>
	public class ResultPhaseUiContainer : MonoBehaviour
	{
		public enum Step
		{
			None = -1,
			Score,
			RewardExp,
			RankUp,
			Finished,
		}

		[SerializeField] private UiResultBattleScoreEntry RefScoreEntry;
		[SerializeField] private UiBattleResultRewardExpEntry RefRewardExpEntry;
		[SerializeField] private UiPlayerRankUpViewEntry RefRankUpViewEntry;

		private readonly List<Action> endStepEvents = new List<Action>();
		private ResultPhase resultPhase;
		private Model.User.Parameter parameterBeforeBattle;

		public Step NowStep { get; private set; } = Step.None;

		public Constant.ResultRank ResultTotalRank { get; private set; }

		private List<Model.User.Parameter> parametersAfterBattle;

		protected void Start()
		{
			ChildObjects.FindOrCreate(this, ref RefScoreEntry, "ScoreEntry");
			ChildObjects.FindOrCreate(this, ref RefRewardExpEntry, "RewardExpEntry");
			ChildObjects.FindOrCreate(this, ref RefRankUpViewEntry, "RankUpViewEntry");
			var parameters = UniqueComponent<gv>.Instance.UserData.ParameterList;
			parameterBeforeBattle = parameters != null && parameters.Count > 0 ? parameters[0] : new Model.User.Parameter();
			resultPhase = PhaseManager.Instance.GetPhase(Constant.PhaseType.Result) as ResultPhase;
			resultPhase.AddListenner(response => OnSucceedBattleEnd(response.singleBattleEndResponse.ParameterList));
			resultPhase.AddMultiListenner(response => OnSucceedBattleEnd(response.multiBattleEndResponse.ParameterList));
		}

		/// <summary>Runs once more when the current step ends.</summary>
		public void AddEndStepEvent(Action onEndStep)
		{
			endStepEvents.Add(onEndStep);
		}

		/// <summary>Ends the current step (whatever it waits for) and begins the next.</summary>
		public void NextStepForcively()
		{
			if (NowStep == Step.Finished)
			{
				return;
			}
			var events = new List<Action>(endStepEvents);
			endStepEvents.Clear();
			events.ForEach(onEndStep => onEndStep());
			++NowStep;
			BeginStep();
		}

		protected void OnClick()
		{
			switch (NowStep)
			{
				case Step.Score:
					NextStepForcively();
					break;
				case Step.RewardExp:
					if (RefRewardExpEntry.IsEndInterpolation())
					{
						NextStepForcively();
					}
					break;
				case Step.Finished:
					resultPhase.OnFinishedBattleScene();
					break;
			}
		}

		private void OnSucceedBattleEnd(List<Model.User.Parameter> parameters)
		{
			parametersAfterBattle = parameters;
			NextStepForcively();
		}

		private void BeginStep()
		{
			switch (NowStep)
			{
				case Step.Score:
					Constant.ResultRank rank;
					RefScoreEntry.InitializeBattleScore(out rank);
					ResultTotalRank = rank;
					break;
				case Step.RewardExp:
					var parameterAfterBattle = parametersAfterBattle != null && parametersAfterBattle.Count > 0 ? parametersAfterBattle[0] : parameterBeforeBattle;
					RefRewardExpEntry.Setup(parameterBeforeBattle.Rank, parameterBeforeBattle.Exp, parameterAfterBattle.Rank, parameterAfterBattle.Exp);
					break;
				case Step.RankUp:
					RefRankUpViewEntry.TryOpenPlayerRankUpPopup(this);
					break;
			}
		}
	}
}
