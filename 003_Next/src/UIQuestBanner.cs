/*
 * Shows one quest category banner and animates it in and out with a set of tweens, deactivating
 * itself once the closing animation ends.
 */
namespace Next
{
	using Next.Quest.Data;
	using UnityEngine;

	public class UIQuestBanner : MyMonoBehaviour
	{
		[SerializeField]
		private UITweener[] tweens;
		[SerializeField]
		private UITexture bannerTexture;

		public QuestCategoryData QuestCategoryData { get; private set; }
		private UITweener lastTweener;

		private void Awake()
		{
			// The longest tween decides when the whole animation is done, and a later tween wins
			// ties.
			lastTweener = tweens[0];

			foreach (var tween in tweens)
			{
				lastTweener = (tween.duration >= lastTweener.duration) ? tween : lastTweener;
			}

			lastTweener.AddOnFinished(new EventDelegate(() => { OnFinish(); }));
		}

		/// <summary>
		/// バナー情報を設定します。
		/// </summary>
		public void Set(QuestCategoryData data)
		{
			if (data == null)
			{
				return;
			}

			QuestCategoryData = data;
			// The banner image is loaded from the category's ImageId.
			TextureLoader.LoadAsset(QuestCategoryData.QuestCategory.ImageId, bannerTexture);
		}

		public void Open()
		{
			activate(true);

			foreach (var tween in tweens)
			{
				tween.PlayForward();
			}
		}

		public void Close()
		{
			foreach (var tween in tweens)
			{
				tween.PlayReverse();
			}
		}

		/// <summary>
		/// バナーが閉じるのを待っているか返します。
		/// </summary>
		/// <returns>true : 閉じるのを待っている。</returns>
		public bool IsPlayReverse()
		{
			// A negative amountPerDelta means the tween is running in reverse, that is, closing.
			return lastTweener != null && lastTweener.amountPerDelta < 0;
		}

		/// <summary>
		/// アニメーション終了
		/// </summary>
		public void OnFinish()
		{
			// Finishing a forward play leaves the banner shown; only a finished close hides it.
			if (IsPlayReverse())
			{
				deactivate();
			}
		}
	}
}
