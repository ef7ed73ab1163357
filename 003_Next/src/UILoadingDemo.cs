/*
 * Builds a horizontally scrolling carousel of loading-screen cards from LoadingIntroductionData
 * components, skipping hidden ones and using the prefab that matches each card's type.
 * currentIndex counts pages without bounds in either direction, and both arrow clicks and
 * drag-to-centre update it. Each page change calls SwapItem, which exchanges the card shown at the
 * new page with a card chosen at random from the other slots. oldIndex keeps the previous page so
 * that card is not chosen.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Next
{
	public class UILoadingDemo : MyMonoBehaviour
	{
		#region SerializeField

		[SerializeField] GameObject refCharacterObject;
		[SerializeField] GameObject refTipsObject;
		[SerializeField] GameObject refWorldViewObject;
		[SerializeField] GameObject dataObject;
		[SerializeField] UIGrid grid;
		[SerializeField] UIScrollView scrollview;
		
		#endregion
		
		#region private member
		private long currentIndex = 0L;
		private long oldIndex = 0L;
		private UICenterOnChild centerOnChild;
		private List<UILoadingIntroduction> introductionList = new List<UILoadingIntroduction>();
		private List<GameObject> introductionParentList = new List<GameObject>();

		#endregion

		#region MonoBehaviour  

		void Start()
		{
			var datas = dataObject.GetComponentsInChildren<LoadingIntroductionData>(true);
			foreach (var data in datas)
			{
				if (data.IsHide)
				{
					continue;
				}
				// Types not listed in the switch fall back to the character prefab.
				GameObject refObj = refCharacterObject;

				switch (data.GetLoadingIntroductionType())
				{
					case LoadingIntroductionData.LoadingIntroductionType.Character:
						refObj = refCharacterObject;
						break;
					case LoadingIntroductionData.LoadingIntroductionType.Tips:
						refObj = refTipsObject;
						break;
					case LoadingIntroductionData.LoadingIntroductionType.WorldView:
						refObj = refWorldViewObject;
						break;
				}
				var obj = UILoadingIntroduction.Create(refObj, grid.gameObject, data);
				introductionList.Add(obj);
				// Slot parents are recorded because SwapObject moves cards between them; slots
				// keep their positions while the cards inside them change.
				introductionParentList.Add(obj.transform.parent.gameObject);
			}
			grid.repositionNow = true;
			// SwapItem also runs after every grid reposition, including the first layout.
			grid.onReposition = SwapItem;
			centerOnChild = grid.gameObject.GetComponent<UICenterOnChild>();
			if (centerOnChild != null)
			{
				centerOnChild.onCenter = onCenterScrollView;
			}
			this.currentIndex = 0L;
		}
		
		#endregion
		
		#region publicメソッド

		public void OnClick_ArrowL(){
			--this.currentIndex;	
			this.SwapItem();
			this.MoveItem();
			this.oldIndex = this.currentIndex;
		}
		
		public void OnClick_ArrowR(){
			++this.currentIndex;	
			this.SwapItem();
			this.MoveItem();
			this.oldIndex = this.currentIndex;
		}
		
		private void MoveItem(){
			var clipOffset = scrollview.gameObject.GetComponent<UIPanel>().clipOffset;
			// Page 2 with a cellWidth of 500 gives a clip offset x of -1000; SpringPanel moves
			// there with strength 10.
			clipOffset.x = grid.cellWidth * -currentIndex;
			SpringPanel.Begin(scrollview.gameObject, clipOffset, 10f);
			
			Next.Sound.PlaySE ("SE_UI_ChangePage");
		}

		private void SwapItem()
		{
			// C# % keeps the sign, so negative pages wrap by adding Count: page -1 with 5 cards
			// gives -1, then 4.
			int index1 = (int)currentIndex % introductionList.Count;
			if (index1 < 0)
			{
				index1 = introductionList.Count + index1;
			}
			int index2 = (int)oldIndex % introductionList.Count;
			if (index2 < 0)
			{
				index2 = introductionList.Count + index2;
			}

			// The pick covers only the first Count - 3 entries of the pool built below: with 6
			// cards, current 2 and old 1, the pool is {0,3,4,5} and the result is card 0, 3 or 4.
			int randIndex = Random.Range(0, introductionList.Count - 3/*真ん中と左右が今の場所*/);

			List<int> newIndexs = new List<int>();
			for (int index = 0; index < introductionList.Count; index++)
			{
				if (index == index1
				|| index == index2)
				{
					continue;
				}
				newIndexs.Add(index);
			}
			// The pool is empty when every slot is the current or previous page, for example with
			// two cards on different pages.
			if (newIndexs.Count == 0)
			{
				return;
			}
			randIndex = newIndexs[randIndex];
			// Cards are looked up through the slot's current child rather than introductionList,
			// because earlier swaps have moved them.
			UILoadingIntroduction newObj1 = introductionParentList[index1].GetComponentInChildren<UILoadingIntroduction>();
			UILoadingIntroduction newObj2 =  introductionParentList[randIndex].GetComponentInChildren<UILoadingIntroduction>();

			newObj1.SwapObject(newObj2);
		}

		public void onFinishedMoveScrollView()
		{
			grid.GetComponent<UICenterOnChild>().Recenter();
		}


		// UICenterOnChildがscrollviewを止めた時
		public void onCenterScrollView(GameObject go)
		{
			// The page is the card's x divided by cellWidth and truncated toward zero: x of 1000
			// with a cellWidth of 500 gives page 2.
			this.currentIndex = (long)(go.transform.localPosition.x / grid.cellWidth);
			// 動かし終わった時ではなく、Next.Pageに達した後、バウンドからUICenterOnChildに入る時に
			// 変更すると自然に見えるので下記のような修正を追加
			if (currentIndex != oldIndex && 
			    Mathf.Abs(UICamera.currentTouch.delta.x) < centerOnChild.nextPageThreshold &&
				Mathf.Abs(UICamera.currentTouch.totalDelta.x) >= centerOnChild.nextPageThreshold) {
				// Swaps only when the page changed through a drag whose total movement reached the
				// next-page threshold while its last frame moved less than that.
				SwapItem();
				Next.Sound.PlaySE ("SE_UI_Popup");
			}
			this.oldIndex = this.currentIndex;
		}

		#endregion
	}
}
