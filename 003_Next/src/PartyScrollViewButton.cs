using UnityEngine;

namespace Next
{
	/// <summary>
	/// Page button of the party's skill list: a click centres the next page (direction 1) or the
	/// previous one (-1) of the pages the list has (children named "0", "1", ...).
	/// </summary>
	public class PartyScrollViewButton : MonoBehaviour
	{
		[SerializeField] private UICenterOnChild center;
		[SerializeField] private int direction = 1;

		public System.Action onPageTutorial;

		private int maxPage = 1;

		public void setMaxPage(int n)
		{
			maxPage = n;
		}

		public void OnClick()
		{
			if (onPageTutorial != null) onPageTutorial();
			if (center == null || center.centeredObject == null) return;
			int page;
			if (!int.TryParse(center.centeredObject.name, out page)) return;
			page = Mathf.Clamp(page + direction, 0, maxPage - 1);
			Transform target = center.transform.Find(page.ToString());
			if (target != null) center.CenterOn(target);
		}
	}
}
