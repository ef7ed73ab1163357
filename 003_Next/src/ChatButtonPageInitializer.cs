using Next;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// チャットのボタン区画を生成する
	/// </summary>
	[RequireComponent(typeof(SlidePanelScroller))]
	public class ChatButtonPageInitializer : MonoBehaviour
	{
		/// <summary>
		/// ページ 親オブジェクト
		/// </summary>
		[SerializeField]
		protected GameObject RefPagesParent;

		/// <summary>
		/// ページ 内容prefab
		/// </summary>
		[SerializeField]
		protected GameObject PrefabPage;

		/// <summary>
		/// ページ 横幅
		/// </summary>
		public virtual float PageWidth { get { return 740f; } }

		/// <summary>
		/// ページ 最大数(1から)
		/// </summary>
		public virtual int PageMaxCount { get { return 1; } }

		private void Start()
		{
			InitializeScrollPages();
		}

		private void InitializeScrollPages()
		{
			var scroller = this.gameObject.GetComponent<SlidePanelScroller>();
			// The scroller's page count and width must match the pages created below, or the
			// paging drifts from the content.
			scroller.InitializeScrollParam(PageMaxCount, PageWidth);

			for (int i = 0; i < PageMaxCount; ++i)
			{
				CreateScrollPage(this.PrefabPage, i);
			}
		}

		/// <summary>
		/// ページ生成
		/// </summary>
		protected virtual void CreateScrollPage(GameObject Prefab, int PageIndex)
		{
			// Made by code (no prefab, no parent), a page is an empty object under this one, which
			// InitializePage gives its entry.
			var obj = Prefab != null ? GameObject.Instantiate(Prefab) : new GameObject(PageIndex.ToString());
			obj.transform.parent = (this.RefPagesParent ?? this.gameObject).transform;

			// Pages are laid out side by side; with a width of 740, page 2 sits at x 1480.
			obj.transform.localPosition = Vector3.right * this.PageWidth * PageIndex;
			obj.transform.localRotation = Quaternion.identity;
			obj.transform.localScale = Vector3.one;

			// Runs after parenting and placement, so subclasses see a page already in position.
			InitializePage(obj, PageIndex);
		}

		/// <summary>
		/// ページの初期化（必要な場合）
		/// </summary>
		protected virtual void InitializePage(GameObject PageObject, int PageIndex) { }
	}
}
