/*
 * Hides list children that fall outside the parent panel's clip area and sizes a top-pivoted
 * widget to the list's full height. Start takes over the panel's onClipMove, so every scroll
 * reruns culling. StartCulling must be called after the children exist so the active ones are
 * recorded, and EndCulling forgets them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Bellero;

namespace Next
{
	public class UIScrollCullingController : MonoBehaviour {

		public int itemSize = 100;
		public int offset;

		private List<Transform>		mChildren = new List<Transform>();
		private Transform			mTrans;
		private UIPanel				mPanel;
		private UIScrollView		mScroll;

		private void OnMove(UIPanel panel)
		{ 
			UpdateCulling();
		}

		void Start()
		{
			mTrans = transform;
			mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
			mScroll = mPanel.GetComponent<UIScrollView>();

			if (mScroll != null)
			{
				UIPanel panel = mScroll.GetComponent<UIPanel>();
				// Plain assignment replaces any handler already on onClipMove instead of adding to
				// it.
				panel.onClipMove = OnMove;
			}
		}

		public void StartCulling()
		{
			mChildren.Clear();
			for (int i = 0; i < mTrans.childCount; ++i)
			{
				Transform t = mTrans.GetChild(i);
				if(t.gameObject.activeSelf)
					mChildren.Add(mTrans.GetChild(i));
			}

			UpdateCulling();
			UpdateScrollRangeWidget();
		}

		public void EndCulling()
		{
			mChildren.Clear();
		}

		void Update()
		{
			UpdateScrollRangeWidget();
		}

		void UpdateScrollRangeWidget()
		{
			var range = gameObject.RequireComponent<UIWidget>();
			// Example: itemSize 100, five recorded children and offset 20 give a height of 480.
			range.height = (itemSize * mChildren.Count) - offset;
			range.pivot = UIWidget.Pivot.Top;
		}

		void UpdateCulling()
		{
			// 外側の座標を変換する
			Vector3[] corners = mPanel.worldCorners;
			for (int i = 0; i < 4; ++i)
			{
				//変換する 外側の座標を内側の座標にする
				Vector3 v = corners[i];
				v = mTrans.InverseTransformPoint(v);
				corners[i] = v;
			}

			Vector3 center = Vector3.Lerp(corners[0], corners[2], 0.5f);
			// NGUI orders corners bottom-left, top-left, top-right, bottom-right, so despite the
			// names top is the lower limit and bottom the upper one, each widened by one item.
			float top = corners[0].y - itemSize;
			float bottom = corners[2].y + itemSize;

			for (int i = 0, imax = mChildren.Count; i < imax; ++i)
			{
				Transform t = mChildren[i];
				float dist = t.localPosition.y - center.y;
				dist += mPanel.clipOffset.y - mTrans.localPosition.y;

				// UICameraがタッチしているかどうか
				if (!UICamera.IsPressed(t.gameObject))
					 NGUITools.SetActive(t.gameObject, (dist > top && dist < bottom), false);
			}
		}
	}
}
