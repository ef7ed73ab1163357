/*
 * Waits for the nearest parent panel to gain an onClipMove callback, then wraps it once so the old
 * callback runs first and the scroll view's restrictWithinPanel is set afterwards. Start and each
 * LateUpdate retry until a callback exists, which covers content created later.
 */
using UnityEngine;

namespace Next
{
	public class UIRestrictMovingContent : MonoBehaviour
	{
		private UIPanel			targetPanel;
		private UIScrollView	targetScrollView;

		private void Start()
		{
			hookScrollViewClipMove();
		}

		private void LateUpdate()
		{
			// 動的に生成されるコンテンツに対応
			hookScrollViewClipMove();
		}

		//!< 既にデフォルトでhook済みだが、restrictWithinPanel の設定を確実に true に戻す為
		//!< 元のonClipMoveを上書き
		private void hookScrollViewClipMove()
		{
			// The panel is searched for again on every call while no scroll view has been cached.
			cacheScrollView();

            if (targetScrollView == null)
            {
                return;
            }

            if( targetPanel.onClipMove == null )
            {
                return;
            }
            else
            {
                var hooked = targetPanel.onClipMove;
                targetPanel.onClipMove = ( panel ) =>
                {
                    hooked( panel );
                    targetScrollView.restrictWithinPanel = true;
                };
                // Disabling the component stops LateUpdate, so the callback is not wrapped again
                // every frame.
                enabled = false;
            }
			
		}

		private void cacheScrollView()
		{
			if (targetScrollView == null)
			{
				targetPanel		= NGUITools.FindInParents<UIPanel>(gameObject);
				targetScrollView= targetPanel.GetComponent<UIScrollView>();
			}
		}
	}
}
