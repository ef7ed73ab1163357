/*
 * Keeps this GameObject registered with the boost manager while enabled, and removes it on
 * disable; nothing happens while no manager instance exists.
 */
using UnityEngine;

namespace Next
{
	public class UIQuestRankingBoost : MonoBehaviour
	{
		private void Start()
		{
			if (UIQuestRankingBoostManager.Instance != null)
			{
				UIQuestRankingBoostManager.Instance.AddBoostTarget(gameObject);
			}
		}

		/// <summary>
		/// Unity calls OnEnable before Start on first activation, so AddBoostTarget then receives
		/// this object twice.
		/// </summary>
		private void OnEnable()
		{
			if (UIQuestRankingBoostManager.Instance != null)
			{
				UIQuestRankingBoostManager.Instance.AddBoostTarget(gameObject);
			}
		}

		private void OnDisable()
		{
			if (UIQuestRankingBoostManager.Instance != null)
			{
				UIQuestRankingBoostManager.Instance.RemoveBoostTarget(gameObject);
			}
		}
	}
}
