/*
 * Shows the gift-box entry with a badge that counts gifts. It also opens the gift box screen, at
 * most once per instance.
 */
using Bellero.Yatagarasu;
using UnityEngine;

namespace Next
{
	public class HomeGift : MonoBehaviour
	{
		[SerializeField] private GameObject giftObject = default(GameObject);

		[SerializeField] private GameObject badgeIconObject = default(GameObject);

		void Awake()
		{
			giftObject.SetActive(true);
			// Child tweens stay stopped until writeBadgeIcon sees a non-zero count.
			TownUtility .TweenStopChildren (gameObject.transform);

			tapFlag = false;
		}

		void Start()
		{
			badgeIconObject.SetActive(false);
		}

		/// <summary>
		/// Nothing shown clears it, so the gift button navigates only once per instance.
		/// </summary>
		bool tapFlag = false;

		public void Show()
		{
			if (UniqueComponent<gv>.Instance == null) {
				return;
			}

			giftObject.SetActive(true);
			writeBadgeIcon (this.badgeIconObject, UniqueComponent<gv>.Instance.GiftBoxCount);
		}

		public void OpenGiftButton()
		{
			if (tapFlag) {
				return;
			}

			tapFlag = true;

			Navigator.Navigate ("GiftBox", null);
		}

		void writeBadgeIcon(GameObject badgeObj,long count)
		{
			badgeObj.SetActive(count != 0L);
			// Counts from 1 to 999 are shown as digits, while 1000 or more is shown as "!". A
			// count of 0 hides the badge.
			TownUtility.SetUILabelText(badgeObj, "Count",
			                           count >= 1000 ? "!" : count.ToString());

			if( count != 0L ) {
				TownUtility.TweenStartChildren( gameObject.transform );
			} else {
				TownUtility.TweenStopChildren( gameObject.transform );
			}
		}
	}
}
