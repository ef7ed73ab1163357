using UnityEngine;

namespace Next.Achievement.Challenge
{
	/// <summary>
	/// UI challenge content node.
	/// 挑戦機能画面のノード
	/// </summary>
	/// 
	public class UIChallengeContentNode : MonoBehaviour
	{
		/// <summary>
		/// ラベル
		/// </summary>
		/// 
		[SerializeField]
		private UILabel labelForContent;

		/// <summary>
		/// フィルタ用スプライト
		/// </summary>
		/// 
		[SerializeField]
		private UISprite spriteForFilter;

		/// <summary>
		/// 達成スプライト
		/// </summary>
		/// 
		[SerializeField]
		private UISprite spriteForAchievement;

		/// <summary>
		/// Set the specified Content, Active and Achieved.
		/// セット
		/// </summary>
		/// <param name="Content">Content. 内容</param>
		/// <param name="Active">If set to <c>true</c> active. アクティブかどうか</param>
		/// <param name="Achieved">If set to <c>true</c> achieved. 達成しているかどうか</param>
		/// 
		public void Set(string Content, bool Active, bool Achieved)
		{
			// Achieved controls the achievement sprite. The filter sprite is shown when the node
			// is not active. The two are independent, so a node can be both achieved and filtered.
			this.labelForContent.text = Content;
			this.spriteForAchievement.gameObject.SetActive(Achieved);
			this.spriteForFilter.gameObject.SetActive(!Active);
		}
	}
}
