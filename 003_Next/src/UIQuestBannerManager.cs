/*
 * Rotates a list of quest banners, showing one at a time and swapping to the next every
 * waitTimeSec seconds while open. Open and Close switch the rotation on and off through enabled
 * and hide or bring back the navigator character.
 */
namespace Next
{
	using System.Collections.Generic;
	using UnityEngine;

	public class UIQuestBannerManager : MonoBehaviour
	{
		[SerializeField]
		private GameObject refBannerObject;
		[SerializeField]
		private int waitTimeSec;

		public static UIQuestBannerManager Instance { get; set; }

		private readonly List<UIQuestBanner> banners = new List<UIQuestBanner>();
		private int bannerIndex;
		private float timer;
		private bool isOpened;

		private void Awake()
		{
			UIQuestBannerManager.Instance = this;

			// Rotation stays off until Open enables it.
			enabled = false;
		}

		private void OnDestroy()
		{
			UIQuestBannerManager.Instance = null;
		}

		private void Update()
		{
			if (!IsExistBanners())
			{
				return;
			}

			// Uses NGUI's real-time delta, not scaled game time.
			timer += RealTime.deltaTime;

			if (timer >= waitTimeSec)
			{
				timer = 0;

				// With one banner, nextIndex equals bannerIndex, so nothing swaps.
				int nextIndex = (bannerIndex + 1) % banners.Count;

				if (nextIndex != bannerIndex)
				{
					banners[bannerIndex].Close();
					banners[nextIndex].Open();

					bannerIndex = nextIndex;
				}
			}
		}

		public void Setup()
		{
		}

		/// <summary>
		/// バナー表示開始
		/// </summary>
		public void Open()
		{
			if (!IsExistBanners())
			{
				return;
			}
			if (isOpened)
			{
				return;
			}

			// isOpened makes repeated Open and Close calls do nothing.
			isOpened = true;

			enabled = true;

			NaviCharacter.Instance.Exit();
			banners[bannerIndex].Open();
		}

		/// <summary>
		/// バナー表示終了
		/// </summary>
		public void Close()
		{
			if (!IsExistBanners())
			{
				return;
			}
			if (!isOpened)
			{
				return;
			}

			isOpened = false;

			banners[bannerIndex].Close();
			enabled = false;

			NaviCharacter.Instance.Enter();
		}

		/// <summary>
		/// バナーの存在確認
		/// </summary>
		/// <returns>存在する</returns>
		public bool IsExistBanners()
		{
			return this.banners.Count > 0;
		}
	}
}
