/*
 * Builds one page per chat stamp category, MaxCategoryCount in all, and starts each page's stamp
 * entry coroutine, which fills the page from the favourite list at that page index.
 */
using Bellero;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 全スタンプイニシャライザ
	/// </summary>
	public class StampButtonPageInitializer : ChatButtonPageInitializer
	{
		public override int PageMaxCount { get { return (int)ChatUtility.MaxCategoryCount; } }

		protected override void InitializePage(GameObject PageObject, int PageIndex)
		{
			StartCoroutine(PageObject.RequireComponent<StampButtonPageEntry>().InitializeChatButtonPage(PageIndex));
		}
	}
}
