using UnityEngine;

namespace Next
{
	/// <summary>
	/// Banner of one party member on the party screen (main or support). A click goes to the
	/// manager's onTap (after the tutorial hook); the member index is the last digit of the name.
	/// </summary>
	public class CharaBannerCtrl : MonoBehaviour
	{
		/// <summary>Name of the banner chosen last on the party screen.</summary>
		public static string strSelected = string.Empty;

		public OrganizeManager manager;
		public OrganizeManager.UnitInfo unitInfo;
		public System.Action onTutorial;

		public void OnClick()
		{
			if (onTutorial != null) onTutorial();
			strSelected = name;
			if (manager != null) manager.onTap(gameObject);
		}
	}
}
