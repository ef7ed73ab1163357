/*
 * Builds the one-tap-only chat panel. It has ceil(10 / 6) = 2 pages, and each page's entry is
 * filled from the OneTap component this class requires on its own object, with page indexes passed
 * unchanged.
 */
using Bellero;
using UnityEngine;

namespace Next
{
	/// <summary>ワンタップチャットページ作成クラス</summary>
	[RequireComponent(typeof(OneTap))]
	public class OneTapChatButtonPageInitializer : ChatButtonPageInitializer
	{
		/// <summary>ワンタップの最大数</summary>
		private static readonly int oneTapIconMax = 10;

		// 1ページあたりのワンタップ数
		public static readonly int OneTapIconNumInOnePage = 6;
		public override int PageMaxCount { get { return Mathf.CeilToInt((float)oneTapIconMax / (float)OneTapIconNumInOnePage); } }

		protected override void InitializePage(GameObject PageObject, int PageIndex)
		{
			var oneTapSystem = this.gameObject.GetComponent<OneTap>();
			PageObject.RequireComponent<OneTapChatButtonPageEntry>().InitializeChatButtonPage(PageIndex, oneTapSystem);
		}
	}
}
