/*
 * Shows a localized waiting message followed by zero to three dots that cycle as SetEnable(true)
 * is called; Awake starts loading the stamp icon and then hides the object.
 */
using UnityEngine;

namespace Next
{
	public class WaitForAllPlayerReadyInfoEntry : MonoBehaviour
	{
		[SerializeField]
		private GameObject refRoot;
		[SerializeField]
		private UiTweenContainer refTweener;
		[SerializeField]
		private UILabel refInfoLabel;
		[SerializeField]
		private UITexture refStamp;

		private static readonly string keyWaitForAllPlayerReady = "Battle_MultiBattle_WaitForAllPlayerReady";
		private static readonly int addDotNum = 3;
		private static readonly long StampIconId = 32;

		private float waitCount;
		/// <summary>
		/// Starts true so the SetEnable(false) in Awake actually deactivates the object; SetActive
		/// runs only when this flag changes.
		/// </summary>
		private bool isEnableWaitingView = true;

		private void Awake()
		{
			TextureLoader.LoadAsset(
				StampIconId.ToString(),
				refStamp,
				TextureLoader.IllustCategory.StampIcon,
				null);

			SetEnable(false);
		}

		public void SetEnable(bool Enable)
		{
			if (Enable == false)
			{
				if (isEnableWaitingView == true)
				{
					gameObject.SetActive(false);
					isEnableWaitingView = false;
				}
			}
			else
			{
				if (isEnableWaitingView == false)
				{
					gameObject.SetActive(true);
					isEnableWaitingView = true;
				}

				UpdateInfoLabel();
			}
		}

		private void UpdateInfoLabel()
		{
			waitCount += Time.deltaTime;
			// Wraps the accumulated time into [0, 4), so the floor gives 0 to 3 dots; e.g. 3.9
			// plus 0.2 wraps to 0.1, showing no dots.
			waitCount = Mathf.Repeat(waitCount, (addDotNum + 1));

			int viewDotNum = Mathf.FloorToInt(waitCount);

			refInfoLabel.text = Localization.Get(keyWaitForAllPlayerReady);
			for (int i = 0; i < viewDotNum; ++i)
			{
				refInfoLabel.text += ".";
			}
		}
	}
}
