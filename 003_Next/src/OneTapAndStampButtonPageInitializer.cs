/*
 * Builds one paged chat panel with stamp pages first and one-tap pages after them. Page counts are
 * ceilings: 10 favourites at 5 per page gives 2 stamp pages, and 10 one-taps at 6 per page gives 2
 * one-tap pages, for 4 pages in all. Stamp pages use the base prefab and start the stamp entry's
 * coroutine. One-tap pages use their own prefab and get indexes renumbered from zero.
 */
using Bellero;
using UnityEngine;

namespace Next
{
	public class OneTapAndStampButtonPageInitializer : ChatButtonPageInitializer
	{
		///<summary>ワンタップの最大数</summary>
		private static readonly int oneTapIconMax = 10;

		/// <summary>
		/// The page entry sizes its buttons from
		/// OneTapChatButtonPageInitializer.OneTapIconNumInOnePage, not from this field, so both
		/// values must stay equal for the page count to match.
		/// </summary>
		public static readonly int OneTapIconNumInOnePage = 6;
		
		private int stampPageMax { get { return Mathf.CeilToInt((float)StampButtonPageEntry.StampFavoriteMaxCount / (float)StampButtonPageEntry.StampMaxCountInOnePage); } }
		private int oneTapPageMax { get { return Mathf.CeilToInt((float)oneTapIconMax / (float)OneTapIconNumInOnePage); } }

		public override int PageMaxCount { get { return this.stampPageMax + this.oneTapPageMax; } }

		[SerializeField]
		private GameObject refOneTapPageMaxPagePrefab;

		// 前半ページがスタンプページ
		private bool IsFormerPage(int Index){ return Index <= this.stampPageMax - 1; }

		protected override void InitializePage(GameObject PageObject, int PageIndex)
		{
			if (this.IsFormerPage(PageIndex))
			{
				this.InitializeStampPage(PageObject, PageIndex);
			}
			else
			{
				this.InitializeOneTapPage(PageObject, PageIndex);	
			}
		}

		protected override void CreateScrollPage(GameObject Prefab, int PageIndex)
		{
			if (this.IsFormerPage(PageIndex))
			{
				base.CreateScrollPage(Prefab, PageIndex);
			}
			else
			{
				// Pages past the stamp ones ignore the given prefab and use the one-tap page
				// prefab instead.
				base.CreateScrollPage(this.refOneTapPageMaxPagePrefab, PageIndex);
			}
		}

		/// <summary>スタンプ初期化起動</summary>
		private void InitializeStampPage(GameObject PageObject, int PageIndex)
		{
			base.StartCoroutine(PageObject.RequireComponent<StampButtonPageEntry>().InitializeChatButtonPage(PageIndex));
		}

		/// <summary>ワンタップ初期化起動</summary>
		private void InitializeOneTapPage(GameObject PageObject, int PageIndex)
		{
			var oneTapSystem = base.gameObject.RequireComponent<OneTap>();
			// Subtracting the stamp page count turns panel page 2 into one-tap page 0, so the
			// entry's offset into the one-tap list starts at the first message.
			PageObject.RequireComponent<OneTapChatButtonPageEntry>().InitializeChatButtonPage(PageIndex - this.stampPageMax, oneTapSystem);
		}
	}
}
