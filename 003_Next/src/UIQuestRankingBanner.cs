/*
 * Shows a banner for the quest ranking that the player has a score in, once quest data is ready.
 * Start asks QuestUpdater to set up; on the second callback it re-runs the same request after
 * DelayByCount(2). On success, bannerSetup loads ranking master data, picks the first opened
 * ranking and fetches its rank categories. After another delay it stores both and calls
 * bannerInitialize to show the banner. Until then rankingMaster is null, so updateTimeLimit and
 * bannerOpen do nothing.
 */
using static Constant.Quest;
using Model.Master;
using Network;
using System.Collections.Generic;
using Bellero.Yatagarasu;
using UnityEngine;
using Utils;

namespace Next
{
	public class UIQuestRankingBanner : UniqueComponent<UIQuestRankingBanner>
	{
		[SerializeField]
		private GameObject target;
		[SerializeField]
		private UITexture bannerTextuer;
		[SerializeField]
		private UILabel timeLimitLabel;
		[SerializeField]
		private UITweener[] tweens;

		[SerializeField]
		private List<Category> questCategories;

		private ParsedQuestRanking rankingMaster = null;
		private List<ParsedQuestRankingRankCategory> rankingCategories;

		protected override void initialize()
		{
			// The banner stays hidden until bannerInitialize has a ranking to show.
			this.target.SetActive(false);
		}

		private void Start()
		{
			// The delegate is declared first so that its own body can call action() again to
			// retry.
			System.Action action = null;
			action = delegate
			{
				QuestUpdater.Instance.Setup(delegate
				{
					bannerSetup();
				}, delegate
				{
					CoroutinesProcessor.Add(Methods.DelayByCount(2, delegate
					{
						action();
					}));
				});
			};
			action();
		}

		private void Update()
		{
			updateTimeLimit();
		}

		private void OnEnable()
		{
			bannerOpen();
		}

		public void OnClickBanner()
		{
			gv.Instance.SelectQuestRanking = this.rankingMaster;
			gv.Instance.SelectQuestRankingCategories = this.rankingCategories;
			Navigator.Navigate("QuestRanking", null);
		}

		private void bannerSetup()
		{
			List<long> list = new List<long>();
			// Only the ranking from the player's own score is requested, so at most one ID is
			// sent.
			if (gv.Instance.MyQuestRankingScore != null)
			{
				list.Add(gv.Instance.MyQuestRankingScore.QuestRankingId);
			}

			if (list.Count > 0)
			{
				RequestHelper.LoadMaster(new RequestHelper.Orders.IOrder[]
				{
					new RequestHelper.Orders.QuestRanking(delegate(List<ParsedQuestRanking> rankingList)
					{
						foreach (ParsedQuestRanking rankingData in rankingList)
						{
							// Only the first opened ranking is used; the break stops the loop
							// after its category request is sent.
							if (QuestUpdater.Instance.IsOpendRankingQuest(rankingData))
							{
								List<long> list2 = new List<long>();
								list2.Add(rankingData.Id);
								RequestHelper.GetParsedQuestRankingRankCategoryByQuestRankingId(list2, delegate(List<ParsedQuestRankingRankCategory> rankingCategoryList)
								{
									CoroutinesProcessor.Add(Methods.DelayByCount(2, delegate
									{
										// The callback can arrive after this component is
										// destroyed, so the fields are set only while it still
										// exists.
										if (!Methods.IsDestroyedObject(this))
										{
											this.rankingMaster = rankingData;
											this.rankingCategories = rankingCategoryList;
											bannerInitialize();
										}
									}));
								});
								break;
							}
						}
					}, list)
				}, delegate
				{
				}, new RequestOption[0]);
			}
			else
			{
				// With no score, disabling stops Update, and target stays inactive.
				this.enabled = false;
			}
		}

		private void bannerInitialize()
		{
			updateTimeLimit();
			TextureLoader.LoadAsset(this.rankingMaster.BannerImageId, this.bannerTextuer, TextureLoader.IllustCategory.EventBanner);
			this.target.SetActive(true);
			// Setting enabled to true fires OnEnable, and so bannerOpen's tweens, only if the
			// component was disabled at that moment.
			this.enabled = true;
		}

		private void updateTimeLimit()
		{
			if (this.rankingMaster == null)
			{
				return;
			}
			this.timeLimitLabel.text = MenuHelper.GetEventTimeLimit(this.rankingMaster.EndDateAsDateTime);
		}

		private void bannerOpen()
		{
			if (this.rankingMaster == null)
			{
				return;
			}
			UITweener[] array = this.tweens;
			for (int i = 0; i < array.Length; i++)
			{
				UITweener uITweener = array[i];
				// Each tween restarts from its beginning on every enable, rather than resuming.
				uITweener.ResetToBeginning();
				uITweener.PlayForward();
			}
		}
	}
}
