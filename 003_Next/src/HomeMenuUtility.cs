using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model.Master;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// A button of a feature that may be locked. IsDone turns true once its state is settled (at
	/// its first frame); a locked one is set so in the scene.
	/// </summary>
	public class UILockedFeature : MonoBehaviour
	{
		[SerializeField]
		private bool locked;

		public bool IsLocked
		{
			get { return locked; }
		}

		public bool IsDone { get; private set; }

		private void Start()
		{
			IsDone = true;
		}
	}

	/// <summary>The unlocking of a feature: one just unlocked, or the way to it being shown.</summary>
	public static class UnlockFeature
	{
		public static bool IsFeatureUnlocked { get; set; }

		public static bool IsNavigating { get; set; }
	}

	public static class UserInfo
	{
		/// <summary>The user's tutorial status (2: the tutorial is over).</summary>
		public enum TutorialStatusCode
		{
			FINAL_TUTORIAL = 2,
		}
	}

	public static class ItemBoxUtils
	{
		/// <summary>Tells the user when the item box holds treasure that can be opened.</summary>
		public static void CheckOpenableTreasure()
		{
			var treasures = UniqueComponent<gv>.Instance.ExtraUserData.OpenablaTreasureList;
			if (treasures != null && treasures.Count > 0)
			{
				UIMessageBox.Instance.Ok(string.Empty, "Label_OpenableTreasure_Message", "Label_MessageBox_Ok");
			}
		}
	}

	/// <summary>The news: pages of the game's web site shown in the web view window.</summary>
	public static class InformationUtility
	{
		private const string InformationTopUrl = "/web/information_list.php";

		/// <summary>Shows the pages of the news given (in their order), one after the other.</summary>
		public static void LunchInformation(List<ParsedInformation> informationList)
		{
			Utils.CoroutinesProcessor.Add(showing(informationList.Where(x => !string.IsNullOrEmpty(x.Url)).OrderBy(x => x.OrderNo).ToList()));
		}

		private static IEnumerator showing(List<ParsedInformation> informationList)
		{
			foreach (var information in informationList)
			{
				bool open = true;
				UIWebViewWindow.Instance.Open(information.Url, () => open = false);
				while (open)
				{
					yield return null;
				}
			}
		}

		/// <summary>Shows the news list; onClose runs when it is closed.</summary>
		public static void OpenInformationTop(Action onClose)
		{
			UIWebViewWindow.Instance.Open(InformationTopUrl, onClose);
		}
	}

	public static class HomeCharacterModelPreLoader
	{
		/// <summary>
		/// The news loaded ahead with the home characters at start; the start here loads none
		/// ahead, so the home loads its data itself.
		/// </summary>
		public static List<ParsedInformation> GetPreLoadInformation()
		{
			return null;
		}
	}

	/// <summary>The transition effect between the home and the town.</summary>
	public static class SceneChangeEffect
	{
		/// <summary>
		/// Shows the effect after wait seconds and plays its tweens to their end; the effect stays
		/// on when keep is set (the scene is being left).
		/// </summary>
		public static IEnumerator Start(GameObject effect, float wait, bool keep)
		{
			if (wait > 0f)
			{
				yield return new WaitForSeconds(wait);
			}
			effect.SetActive(true);
			TownUtility.TweenStartChildren(effect.transform);
			while (effect.GetComponentsInChildren<UITweener>().Any(tween => tween.enabled))
			{
				yield return null;
			}
			if (!keep)
			{
				effect.SetActive(false);
			}
		}
	}
}
