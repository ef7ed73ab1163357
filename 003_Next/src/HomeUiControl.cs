/*
 * Switches the home screen UI between shown and hidden. A free tap while hidden, or the hide
 * button while shown, sets a trigger that LateUpdate consumes by flipping activeFlag and tweening
 * the UI objects and the off button. Cameras are switched at once. An open overlay object forces
 * the UI on and character zoom forces it off, and once both clear the chosen state is restored
 * without animation. busyFlag refuses new requests until TweenFinish or a dropped trigger clears
 * it.
 */
using UnityEngine;

namespace Next
{
	/// <summary>
	/// ホーム画面　UIの表示を切り替える処理
	/// </summary>
	public class HomeUiControl : MonoBehaviour
	{
		//ホームクラス
		[SerializeField]
		private Home home = null;
		//表示カメラ
		[SerializeField]
		private Camera[] uiCameras = null;
		//表示UIオブジェクト
		[SerializeField]
		private GameObject[] uiObject = null;
		//表示中ならUIを表示するオブジェクト
		[SerializeField]
		private GameObject[] onUi = null;
		//UI OFFボタン
		[SerializeField]
		private GameObject uiOffButton = null;

		//表示フラグ
		private bool activeFlag = false;
		//表示フラグ
		private bool nowActiveFlag = false;
		//切り替え
		private bool changeTrgFlag = false;
		//初期位置保存用
		private Vector3[] workPos = null;
		//例外によるフラグ
		private bool exceptionActiveFlag = false;
		//ビジーフラグ
		private bool busyFlag = false;
		//待ち時間
		private float waitTime = 0;
		//移動時間
		private readonly float durationTime = 0.25f;

		void Awake()
		{
			// activeFlag is the state the user chose and nowActiveFlag is the state last applied;
			// they differ while an overlay or zoom overrides the UI.
			activeFlag = true;
			nowActiveFlag = true;
			changeTrgFlag = false;

			if (IT_Gesture.instance == null) {
			}
		}

		void OnEnable() {
			// Paired with the removal in OnDisable so a disabled component gets no tap callbacks.
			HomeTap.FreeTapEvent += new HomeTap.FreeTapEventHandler(OnTouchUp);
		}

		void OnDisable() {
			HomeTap.FreeTapEvent -= new HomeTap.FreeTapEventHandler(OnTouchUp);
		}

		void Start()
		{
			if (uiObject != null) {
				workPos = new Vector3[uiObject.Length];
				for (int j = 0; j < uiObject.Length; j++) {
					// ChangeUIActive only checks that this array exists before tweening.
					workPos[j] = new Vector3(uiObject[j].transform.localPosition.x, uiObject[j].transform.localPosition.y, uiObject[j].transform.localPosition.z);
				}
			}
		}

		void LateUpdate()
		{
			if (!touchEnable()) {
				// While taps are blocked the wait is held at 0.5s, so a toggle is refused until
				// 0.5s after the block ends.
				waitTime = 0.5f;
			}else {
				//待ち時間計測
				waitTime -= Time.deltaTime;
				if (waitTime < 0.0f) {
					waitTime = 0.0f;
				}
			}

			//ほかの操作優先
			if (checkObjectActive()) {
				//表示中ではない？
				if (!nowActiveFlag) {
					// Shown instantly and marked, so the chosen state comes back when the overlay
					// closes.
					ChangeUIActive(true, 0.0f);
					exceptionActiveFlag = true;				
				}

				return;
			}else if (checkCharacterZoom()) {
				if (nowActiveFlag) {
					ChangeUIActive(false, durationTime);
					exceptionActiveFlag = true;
				}

				return;
			}else {
				//切り替え処理
				if (exceptionActiveFlag) {
					exceptionActiveFlag = false;
					// Restores the chosen state with zero duration once the override ends.
					ChangeUIActive(activeFlag, 0.0f);
					return;
				}else if (changeTrgFlag) {
					//制限する
					if (!touchEnable() || waitTime > 0.0f) {
						// The request is dropped and busy released so a later tap or button press
						// is accepted.
						changeTrgFlag = false;
						busyFlag = false;
						return;
					}

					if (!Home.CharacterPause) {
						activeFlag = !activeFlag;
						ChangeUIActive(activeFlag, durationTime);
					}else {
						// No tween runs while paused, so TweenFinish will not clear busy and it is
						// cleared here.
						busyFlag = false;
					}

					changeTrgFlag = false;
				}
			}
		}

		//タップ制限
		bool touchEnable()
		{
			//限定タップ中はダメ
			if (home.GetTap3DDisable()) {
				return false;
			}

			//WEB表示中はダメ
			if (UIWebViewWindow.Instance.isActiveAndEnabled) {
				return false;
			}

			//チャットログ表示中はダメ
			if (home.GetChatLogShowFlag()) {
				return false;
			}

			return true;
		}

		//タップイベント
		public void OnTouchUp(Vector2 pos)
		{
			//タップ制限
			if (!touchEnable()) {
				return;
			}

			//移動時はダメ
			if (TownUtility.Hit2dObject(pos, "2DMain", string.Empty)) {
				return;
			}

			//ビジー時はダメ
			if (!activeFlag) {
				if (busyFlag) {
					return;
				}				

				busyFlag = true;
				changeTrgFlag = true;
			}
		}

		//画面OFFボタン
		public void OnUiHideButton()
		{
			//ビジー時はダメ
			if (activeFlag) {
				if (busyFlag) {
					return;
				}

				busyFlag = true;
				changeTrgFlag = true;
			}
		}

		//UIOFF・ON
		void tweenPlay(GameObject gobj, bool flag, float duration)
		{
			//tweenの実行
			UITweener[] tweens = gobj.transform.GetComponents<UITweener>();

			foreach (UITweener tween in tweens) {
				// Each tween starts from a fixed end: hiding plays forward from 0 and showing
				// plays in reverse from 1.
				tween.ResetToBeginning();
				tween.duration = duration;

				//フラグに応じて再生方向を切り替える
				if (false == flag) {
					tween.tweenFactor = 0.0f;//初期位置に戻す
					tween.PlayForward();//順再生で呼び出す
				}else {
					tween.tweenFactor = 1.0f;//終了位置に置く
					tween.PlayReverse();//逆再生で呼び出す
				}
			}
		}

		//UIフラグを切り替える
		void ChangeUIActive(bool flag, float duration)
		{
			nowActiveFlag = flag;

			//カメラ表示のオンオフ
			if (uiCameras != null) {
				for (int j = 0; j < uiCameras.Length; j++) {
					uiCameras[j].enabled = flag;
				}
			}

			//オブジェクトのオンオフ
			if (uiObject != null && workPos != null) {
				for (int j = 0; j < uiObject.Length; j++) {
					tweenPlay(uiObject[j], flag, duration);
				}
			}

			// Kept active so its tween is visible both ways; TweenFinish then hides it when the UI
			// is off.
			uiOffButton.SetActive(true);
			tweenPlay(uiOffButton, flag, duration);
		}

		//UIを表示中？
		bool checkObjectActive()
		{
			if (onUi != null) {
				for (int j = 0; j < onUi.Length; j++) {
					if (onUi[j].activeSelf) {
						return true;
					}
				}
			}

			return false;
		}

		public void TweenFinish()
		{
			// Releases busy and matches the button to the final chosen state.
			uiOffButton.SetActive(activeFlag);
			busyFlag = false;
		}

		//キャラクターズームフラグ
		bool checkCharacterZoom()
		{
			if (Home.CharacterPause && Home.CharacterZoom) {
				return true;
			}

			return false;
		}
	}
}
