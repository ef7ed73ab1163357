using GameValue = gv;

namespace Next
{
	public partial class UIQuestRankingMyScore
	{
		/// <summary>The user's rank and points, and the rank category they fall in (of the selected ranking's categories).</summary>
		private void UpdateMyScore(long rankCategory)
		{
			var score = UniqueComponent<GameValue>.Instance.MyQuestRankingScore;
			myRankLabel.text = score == null ? string.Empty : Localization.Format("Label_Quest_Ranking_MyRank", score.RankNo);
			myTotalPointLabel.text = score == null ? string.Empty : Localization.Format("Label_Quest_Ranking_MyPoint", score.Point);
			var categories = UniqueComponent<GameValue>.Instance.SelectQuestRankingCategories;
			updateRankCategory(categories == null ? null : categories.Find(x => x.RankCategory == rankCategory));
		}
	}
}
