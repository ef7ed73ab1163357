/*
 * Shows a scrollable list of skill descriptions that is toggled open and closed, and reveals or
 * hides it by setting the panel alpha and the background collider together.
 * SwitchSkillDescriptionViewer flips the open flag, lays out the list and resets the scroll.
 * Update runs every frame and shows the scroll arrows only while the list overflows. While the
 * viewer is open, Update also hides the window in the listed phases or during a pause. The arrow
 * tweens replay in an endless loop through their finish callbacks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next {
	public class UiSkillDescriptionViewer : MonoBehaviour {

		#region SerializeField
		[SerializeField]
		private UIPanel windowPanel;
		[SerializeField]
		private BoxCollider2D backgroundCollider;
		[SerializeField]
		private UIScrollView scrollView;
		[SerializeField]
		private UITable listTable;
		[SerializeField]
		private UISprite upperArrowSprite;
		[SerializeField]
		private UISprite underArrowSprite;
		[SerializeField]
		private TweenPosition upperArrowTweenPosition;
		[SerializeField]
		private TweenPosition underArrowTweenPosition;
		[SerializeField]
		private UIWidget underSpaceWidget;
		[SerializeField]
		private SkillSummaryWindow[] skillSummaryArray;
		[SerializeField]
		private Transform[] descriptionTransformArray;
		#endregion
		#region Property
		/// <summary>
		/// Set in Awake, so other code can use it from Start onward; if more than one viewer wakes,
		/// the last one to do so is kept.
		/// </summary>
		public static UiSkillDescriptionViewer Instance;
		#endregion
		#region Field
		/// <summary>
		/// Flipped only by SwitchSkillDescriptionViewer; while false, Update leaves the window as
		/// InitializeViewer last set it.
		/// </summary>
		private bool isEnable;
		#endregion
		#region Method
		private void Awake() {
			Instance = this;
		}
		private void Start() {
			isEnable = false;

			InitializeViewer();
			InitializeArrow();
		}
		private void Update() {
			// Arrows and the spacer are cleared each frame and shown only when the content
			// overflows: at scrollbar value 0 the upper arrow stays hidden, at 1 or more the under
			// arrow does, and a value such as 0.5 shows both.
			upperArrowSprite.alpha = 0f;
			underArrowSprite.alpha = 0f;
			underSpaceWidget.enabled = false;
			if (scrollView.shouldMoveVertically) {
				upperArrowSprite.alpha = scrollView.verticalScrollBar.value <= 0f ? 0f : 1f;
				underArrowSprite.alpha = scrollView.verticalScrollBar.value >= 1f ? 0f : 1f;
				underSpaceWidget.enabled = true;
			}
			// A listed phase or a pause hides the window without clearing isEnable, so the window
			// comes back by itself once a default phase returns.
			if(isEnable){
				switch(PhaseManager.Instance.NowPhaseType){
				//Touchによって展開される。Phase変化によって閉じる。
				case Constant.PhaseType.Standby:
				case Constant.PhaseType.Wait:
				case Constant.PhaseType.DataDrain:
				case Constant.PhaseType.NextWavePhase:
				case Constant.PhaseType.Result:
				case Constant.PhaseType.Continue:
				case Constant.PhaseType.GameOver:
				case Constant.PhaseType.ExCharaTrespassing:
				case Constant.PhaseType.Demo:
				case Constant.PhaseType.BattleEndRestTime:
					windowPanel.alpha = 0f;
					backgroundCollider.enabled = false;
					break;
				default:
					if(BattleViewData.Instance.IsPausing){
						//ポーズ中は表示しない
						windowPanel.alpha = 0f;
						backgroundCollider.enabled = false;
					} else {
						windowPanel.alpha = 1f;
						backgroundCollider.enabled = true;
					}
					
					break;
				}
			}
		}
		public void SetupSkill(int index, CharacterStatus status, long rarity){
			// index must fall within skillSummaryArray or the access throws.
			skillSummaryArray[index].Setup(status, rarity);
		}
		public void SwitchSkillDescriptionViewer(){
			isEnable = !isEnable;
			// Order matters: the scrollbar is zeroed when opening, then the table is laid out
			// before the scroll view is reset so it measures the repositioned content.
			InitializeViewer();
			RepositionList();
			scrollView.ResetPosition();
			scrollView.UpdatePosition();
		}
		
		public void RepositionList(){
			listTable.Reposition ();
			for (int i = 0; i < descriptionTransformArray.Length; i++) {
				// After Reposition, each description's x is forced to 0 while the y and z from the
				// table layout are kept.
				descriptionTransformArray [i].localPosition = new Vector3 (0f, descriptionTransformArray [i].localPosition.y, descriptionTransformArray [i].localPosition.z);
			}
		}
		
		private void InitializeViewer() {
			if (isEnable) {
				scrollView.verticalScrollBar.value = 0f;
				windowPanel.alpha = 1f;
				backgroundCollider.enabled = true;
			} else {
				windowPanel.alpha = 0f;
				backgroundCollider.enabled = false;
			}
		}
		//スクロールできることを示す矢印Tweenを初期化
		private void InitializeArrow() {
			// Called once from Start, so each callback is registered only once.
			upperArrowTweenPosition.AddOnFinished(OnFinishMoveUpperArrow);
			underArrowTweenPosition.AddOnFinished(OnFinishMoveUnderArrow);
			upperArrowTweenPosition.PlayForward();
			underArrowTweenPosition.PlayForward();
		}
		private void OnFinishMoveUpperArrow() {
			StartCoroutine(WaitIntervalUpperArrow());
		}
		private void OnFinishMoveUnderArrow() {
			StartCoroutine(WaitIntervalUnderArrow());
		}
		private IEnumerator WaitIntervalUpperArrow() {
			yield return new WaitForSeconds(0.4f);
			// ResetToBeginning is needed so PlayForward runs the move again from its start after
			// the 0.4 s pause.
			upperArrowTweenPosition.ResetToBeginning();
			upperArrowTweenPosition.PlayForward();
		}
		private IEnumerator WaitIntervalUnderArrow() {
			yield return new WaitForSeconds(0.4f);
			underArrowTweenPosition.ResetToBeginning();
			underArrowTweenPosition.PlayForward();
		}
		#endregion
	}
}
