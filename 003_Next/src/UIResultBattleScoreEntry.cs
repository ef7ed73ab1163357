/*
 * Fills the battle result panel: it computes the score from the party's final HP, then writes the
 * clear time, max chain and hit count, each with its section rank, and picks the total-rank sprite
 * and sound. The total rank goes back to the caller through the out parameter.
 */
using UnityEngine;


namespace Next
{
	public class UiResultBattleScoreEntry : MonoBehaviour
	{
		[SerializeField]
		private UiResultScore RefClearTimeScore;
		[SerializeField]
		private UiResultScore RefHitScore;
		[SerializeField]
		private UiResultScore RefRengekiScore;
		[SerializeField]
		private UISprite RefUiScoreRank;
		[SerializeField]
		private UiSoundPlayer RefRankSEPlayer;

		/// <summary>
		/// バトルスコア初期化
		/// </summary>
		/// <param name="ResultTotalRank"></param>
		public void InitializeBattleScore(out Constant.ResultRank ResultTotalRank)
		{
			// Created by code, the entry makes the parts its prefab would hold.
			ChildObjects.FindOrCreate(this, ref RefClearTimeScore, "ClearTimeScore");
			ChildObjects.FindOrCreate(this, ref RefHitScore, "HitScore");
			ChildObjects.FindOrCreate(this, ref RefRengekiScore, "RengekiScore");
			ChildObjects.FindOrCreate(this, ref RefUiScoreRank, "ScoreRank");
			ChildObjects.FindOrCreate(this, ref RefRankSEPlayer, "RankSEPlayer");

			// The on-screen combo counter is turned off before the results are shown.
			BattleUtility.Instance.ComponentCache.PlayerCombo.Deactivate();

			// Both HP values must be stored before CalculateScore runs, because the score and
			// every rank read below come from that calculation.
			GameScoreSetting.Instance.MaxHpNum = BattleParty.Instance.Status.HitPoint.MaxValue;
			GameScoreSetting.Instance.RestHp = BattleParty.Instance.Status.HitPoint.Value;
			GameScoreSetting.Instance.CalculateScore();

			RefClearTimeScore.SetRecord(GameScoreSetting.Instance.ClearTimeRecordStr);
			RefRengekiScore.SetRecordWithManyTimesFormat(GameScoreSetting.Instance.RengekiMaxCount);
			RefHitScore.SetRecordWithManyTimesFormat(GameScoreSetting.Instance.HitCount);

			RefClearTimeScore.SetSectionRank(GameScoreSetting.Instance.GetSectionScoreRank(Constant.ResultScoreType.ClearTime));
			RefRengekiScore.SetSectionRank(GameScoreSetting.Instance.GetSectionScoreRank(Constant.ResultScoreType.RengekiCount));
			RefHitScore.SetSectionRank(GameScoreSetting.Instance.GetSectionScoreRank(Constant.ResultScoreType.ComboCount));


            // 総合ランク
            ResultTotalRank = (Constant.ResultRank)GameScoreSetting.Instance.ScoreRank;
            RefUiScoreRank.spriteName = GetResultRankSpriteName(ResultTotalRank);

            // The sound type is offset from the rank, so rank 0 gives SEType 5 and rank 2 gives
            // SEType 7.
            RefRankSEPlayer.SetPlayType((UiSoundPlayer.SEType)(5 + (int)ResultTotalRank));
        }

		/// <summary>
		/// 採点結果画像名取得 
		/// </summary>
		/// <param name="RankType"></param>
		/// <returns></returns>
		private string GetResultRankSpriteName(Constant.ResultRank RankType)
		{
			string[] rankSpriteName = new string[]
			{
				"A_UI_Result_Icon_Grade_B",
				"A_UI_Result_Icon_Grade_A",
				"A_UI_Result_Icon_Grade_S"
			};
			// Rank values 0, 1 and 2 pick B, A and S; any other value throws
			// IndexOutOfRangeException.
			return rankSpriteName[(int)RankType];
		}
	}
}
