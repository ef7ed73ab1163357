/*
 * Shows the player's standing in the selected quest ranking: a banner loaded once, a countdown
 * refreshed every frame, and rank category labels. Start passes the player's rank category, or 0
 * when there is no score, to UpdateMyScore.
 */
using static Constant;
using Model.Master;
using UnityEngine;
using GameValue = gv;

namespace Next
{
	public partial class UIQuestRankingMyScore : MonoBehaviour
	{
		[SerializeField] private UITexture bannerTextuer;
		[SerializeField] private UILabel timeLimitLabel;
		[SerializeField] private UILabel rankCategoryLabel;
		[SerializeField] private UILabel rankRangeLabel;
		[SerializeField] private UILabel myRankLabel;
		[SerializeField] private UILabel myTotalPointLabel;

		void Start()
		{
			// 0 stands in for the rank category when the player has no ranking score.
			var rankCategory = UniqueComponent<GameValue>.Instance.MyQuestRankingScore == null ? 0 : UniqueComponent<GameValue>.Instance.MyQuestRankingScore.RankCategory;
			UpdateMyScore(rankCategory);

			// 上部画像
			TextureLoader.LoadAsset(UniqueComponent<GameValue>.Instance.SelectQuestRanking.BannerImageId, bannerTextuer, TextureLoader.IllustCategory.EventBanner);
		}

		void Update()
		{
			// Refreshed every frame so the countdown stays current.
			updateTimeLimit();
		}

		// 残り時間を更新
		private void updateTimeLimit()
		{
			timeLimitLabel.text = MenuHelper.GetEventTimeLimit(UniqueComponent<GameValue>.Instance.SelectQuestRanking.EndDateAsDateTime);
		}

		// ランキングカテゴリを更新
		private void updateRankCategory(ParsedQuestRankingRankCategory rankCategory)
		{
			// A null category clears both labels instead of leaving stale text.
			if (rankCategory != null)
			{
				rankCategoryLabel.text = MenuHelper.GetRankingRankCategoryName(rankCategory.RankCategory, true);
				// The range format receives the bottom rank first and then the top rank.
				rankRangeLabel.text = Localization.Format("Label_Quest_Ranking_Range", rankCategory.BottomRank, rankCategory.TopRank);
			}
			else
			{
				rankCategoryLabel.text = string.Empty;
				rankRangeLabel.text = string.Empty;
			}
		}
	}
}
