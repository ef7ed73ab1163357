using UnityEngine;

namespace Next
{
	/// <summary>
	/// UIパネルのスクロールを担当
	/// </summary>
	public class SlidePanelScroller : MonoBehaviour
	{
		/// <summary>
		/// スクロールのアニメーション時間(sec)
		/// </summary>
		private static readonly float duration = 0.25f;

		/// <summary>
		/// スクロールさせるTween
		/// </summary>
		[SerializeField]
		private TweenPosition RefScrollTweenRoot;

		/// <summary>
		/// 現在のページ数
		/// </summary>
		[SerializeField]
		private UILabel RefPageLabel;

		/// <summary>
		/// ボタン
		/// </summary>
		[SerializeField]
		private UIButton RefPreviousPageButton;

		/// <summary>
		/// ボタン
		/// </summary>
		[SerializeField]
		private UIButton RefNextPageButton;

		/// <summary>
		/// 一ページ移動の幅(px)
		/// </summary>
		private Vector3 pageMoveDistance = new Vector3(-740f, 0f, 0f);

		/// <summary>
		/// 現在のページ数
		/// </summary>
		private int nowPageNum;

		/// <summary>
		/// ページの最小値数 == 最初に戻った場合の値
		/// </summary>
		private static readonly int minPageNum = 0;

		/// <summary>
		/// ページの最大数
		/// </summary>
		private int maxPageNum = 3;

		/// <summary>
		/// ページ表記のフォーマット
		/// </summary>
		private static readonly string pageLabelFormat = "{0}/{1}";

		/// <summary>
		/// 最初のページにいる
		/// </summary>
		private bool IsFirstPageNow { get { return this.nowPageNum <= SlidePanelScroller.minPageNum; } }

		/// <summary>
		/// 最後のページにいる
		/// </summary>
		private bool IsEndPageNow { get { return this.nowPageNum >= this.maxPageNum - 1; } }

		private void Start()
		{
		}

		private void Update()
		{

		}

		/// <summary>
		/// 初期化
		/// </summary>
		public void InitializeScrollParam(int MaxPageNum, float PageWidth)
		{
			this.maxPageNum = MaxPageNum;
			// Negative width, because going to the next page slides the content left.
			this.pageMoveDistance.x = -PageWidth;
			// Made by code, the scroller slides its own object, which holds the pages.
			if (this.RefScrollTweenRoot == null)
			{
				this.RefScrollTweenRoot = this.gameObject.AddComponent<TweenPosition>();
				this.RefScrollTweenRoot.enabled = false;
			}
			this.RefScrollTweenRoot.duration = duration;

			// Refreshes the label and button states so they match the new page count straight
			// away.
			this.UpdatePageInfo();
		}

		/// <summary>
		/// 右端に向けてスクロールする
		/// </summary>
		public void ScrollNext()
		{
			if (this.IsEndPageNow)
			{
				return;
			}
			this.ScrollPage(true);
		}

		/// <summary>
		/// 左端に向けてスクロールする
		/// </summary>
		public void ScrollPrevious()
		{
			if (this.IsFirstPageNow)
			{
				return;
			}
			this.ScrollPage(false);
		}

		/// <summary>
		/// ページ移動
		/// </summary>
		/// <param name="ToNext">trueで右にいく</param>
		public void ScrollPage(bool ToNext)
		{
			int sign = ToNext == true ? 1 : -1;

			// Starting from the previous target rather than the current position keeps pages
			// aligned when a tap comes mid-tween.
			this.RefScrollTweenRoot.from = this.RefScrollTweenRoot.to;
			this.RefScrollTweenRoot.to += (sign * this.pageMoveDistance);

			this.RefScrollTweenRoot.ResetToBeginning();
			this.RefScrollTweenRoot.PlayForward();

			// ScrollPage itself has no bounds check; ScrollNext and ScrollPrevious do it.
			this.nowPageNum += sign;

			this.UpdatePageInfo();
		}

		/// <summary>
		/// ページ情報を更新
		/// </summary>
		private void UpdatePageInfo()
		{
			// ページ表記が無い場合は無視
			if (this.RefPageLabel == null) { return; }

			// Shown one-based; the first of 4 pages reads "1/4".
			this.RefPageLabel.text = string.Format(SlidePanelScroller.pageLabelFormat, this.nowPageNum + 1, this.maxPageNum);

			if (this.IsFirstPageNow)
			{
				this.RefPreviousPageButton.isEnabled = false;
			}
			else
			{
				this.RefPreviousPageButton.isEnabled = true;
			}

			if (this.IsEndPageNow)
			{
				this.RefNextPageButton.isEnabled = false;
			}
			else
			{
				this.RefNextPageButton.isEnabled = true;
			}
		}
	}
}
