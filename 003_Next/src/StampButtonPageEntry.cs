/*
 * Fills one page of favourite stamp buttons. The coroutine fetches the stamp master list once per
 * entry and then fetches constant properties. ChatUtility picks the favourites from both lists,
 * and up to five buttons on this page are filled. The coroutine finishes only after the fill has
 * set isInitialized. Buttons beyond the available favourites stay as they were, which is inactive
 * when Awake created them.
 */
using Model.Master;
using Next;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>スタンプページ操作クラス</summary>
	public class StampButtonPageEntry : MonoBehaviour
	{
		public static readonly int StampMaxCountInOnePage = 5;

		public static readonly int StampFavoriteMaxCount = 10;
		
		/// <summary>ページに置かれるボタン</summary>
		[SerializeField]
		private UITexture[] RefStampButton;

		private bool isInitialized = false;

		private List<ParsedChatStamp> masterStampList = null;

		private void Awake()
		{
			// Made by code, the page makes its own stamp buttons, hidden until a favourite is set on them.
			if (this.RefStampButton == null)
			{
				this.RefStampButton = new UITexture[StampMaxCountInOnePage];
				for (int i = 0; i < StampMaxCountInOnePage; ++i)
				{
					// Each code-made button is a child object carrying StampFavorIconDraw, whose
					// UITexture is what the array keeps.
					this.RefStampButton[i] = NGUITools.AddChild(this.gameObject, null).AddComponent<StampFavorIconDraw>().GetComponent<UITexture>();
					this.RefStampButton[i].gameObject.SetActive(false);
				}
			}
		}

		/// <summary>ページ初期化処理</summary>
		public IEnumerator InitializeChatButtonPage(int PageIndex)
		{
			// スタンプマスターのフェッチ
			if (this.masterStampList == null)
			{
				Next.Promisify.Fetch(
					(System.Action<List<ParsedChatStamp>> onGot) =>
					{
						Network.RequestHelper.GetParsedChatStampListVer2(
							new Network.RequestHelper.Listeners.ChatStamp(onGot), null);
					}
				)
				.Then(csList => this.masterStampList = csList);

				// The loop polls every frame until the Then callback has stored the fetched list.
				while (this.masterStampList == null) { yield return null; }
			}

			// Const値フェッチ
			Next.Promisify.Fetch(
				(System.Action<List<ParsedConstantProperty>> onGot) =>
				{
					Network.RequestHelper.GetParsedConstantPropertyListVer2(
						new Network.RequestHelper.Listeners.ConstantProperty(onGot), null);
				}
			)
			.Then(constantPropertyList =>
			{
				// The favourite list is derived from both fetched lists; this callback is the only
				// place the page is filled.
				var favStampList = ChatUtility.GetFavorStampList(this.masterStampList, constantPropertyList);
				InitializeChatButtonPage(PageIndex, favStampList);
				return constantPropertyList;
			});

			// The coroutine ends only after the fill, so a caller running it with StartCoroutine
			// can yield on it to wait for the page.
			while (this.isInitialized == false) { yield return null; }
		}

		/// <summary>
		/// スタンプページを生成 マスターデータが用意できた時の処理
		/// </summary>
		/// <param name="PageIndex">ページ数</param>
		/// <param name="StampMasterList">お気に入りスタンプのリスト</param>
		private void InitializeChatButtonPage(int PageIndex, List<ParsedChatStamp> StampMasterList)
		{
			for (int i = 0; i < StampMaxCountInOnePage; ++i)
			{
				//スタンプが10および足りない場合は処理を抜ける
				if (i >= (StampFavoriteMaxCount - (StampMaxCountInOnePage * PageIndex)) || StampMaxCountInOnePage * PageIndex + i >= StampMasterList.Count)
				{
					break;
				}

				var stamp = StampMasterList[StampMaxCountInOnePage * PageIndex + i];
				string name = ChatUtility.GetStampId(stamp).ToString();

				this.RefStampButton[i].gameObject.SetActive(true);
				this.RefStampButton[i].gameObject.name = name;

				var slotUI = this.RefStampButton[i].gameObject.GetComponent<StampFavorIconDraw>();

				// The icon receives both the page index and the stamp it shows.
				slotUI.SetData(PageIndex, stamp);
			}

			this.isInitialized = true;
		}
	}
}
