/*
 * Writes a ranking reward's details into one label, a line each; the label is found among the
 * children, or added, on the first SetData.
 */
using System.Text;
using Next.Quest.Data;

namespace Next
{
	/// <summary>What a quest ranking reward gives, a line a thing with its count.</summary>
	public class UIQuestRankingRewardItem : MyMonoBehaviour
	{
		private UILabel rewardLabel;

		public void SetData(QuestRankingRewardData data)
		{
			if (rewardLabel == null)
			{
				rewardLabel = GetComponentInChildren<UILabel>(true) ?? gameObject.AddComponent<UILabel>();
			}
			var text = new StringBuilder();
			foreach (var detail in data.DetailList)
			{
				// A newline goes only between lines, so there is no trailing break.
				if (text.Length > 0)
				{
					text.Append('\n');
				}
				text.Append(MenuHelper.GetRewardItemText(detail.Name, detail.RewardDetail.Type, detail.RewardDetail.Count));
			}
			rewardLabel.text = text.ToString();
		}
	}
}
