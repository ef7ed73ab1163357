/*
 * Lets the player drag to orbit the lobby cameras around a center point, then eases them back and
 * resumes their scripted animation. On enable it subscribes to gesture events. A touch that hits a
 * 2D collider through the foreground camera, or that lands while a message box is open, blocks
 * rotation. Starting a drag pauses each camera's Animation, saves its play time and parents the
 * camera under a pivot, so drag deltas rotate that pivot within the X and Y limits. After release
 * and a quiet delay, a tween turns the pivots back, and once it finishes the animation resumes
 * from the saved time.
 */
using System.Collections;
using UnityEngine;

namespace Next {
	/// <summary>
	/// マルチバトルロビー用のカメラ回転の挙動
	/// </summary>
	public class MultiBattleLobbyCameraRotate : MonoBehaviour {
		[SerializeField] GameObject prefabCameraMoveTarget;
		[SerializeField] Transform refRotateCenterTarget;

		[SerializeField] ChatLogViewer refChatLogViewer;

		/// <summary>
		/// All cameras here move together; the first one supplies the drag start angle and the
		/// tween-finished callback.
		/// </summary>
		[SerializeField] private LobbyCameraTrans[] refLobbyCameras;
		[SerializeField] private BoxCollider2D refBlockingRotationCollider;
		[SerializeField] private Camera ref2DForegroundCamera;

		/// <summary>
		/// True while the cameras run their animation, false while they hang from the drag pivot;
		/// pause and resume each run only once per cycle because of it.
		/// </summary>
		bool isResetPosition;
		/// <summary>
		/// Sum of all clamped drag deltas since the last reset, kept in the -180..180 form the
		/// limit checks use.
		/// </summary>
		Vector3 totalMovingAngle;
		Vector3 lastPos;
		Vector3 dragStartAngle;
		/// <summary>
		/// One time value is shared by all cameras: StopCameraAnimation stores the last camera's
		/// time, and PlayCameraAnimation applies it to every camera.
		/// </summary>
		float lastAnimationPlayTime;

		float cameraActionDelayCount;

		/// <summary>
		/// Degrees per screen pixel of drag; for example, a 50 pixel horizontal swipe turns 5
		/// degrees about Y.
		/// </summary>
		[SerializeField] private float swipeToRotateCoeff = 0.1f;
		[SerializeField] private float rotateCenterDistance = 3.0f;
		[SerializeField] private float rotateLimitAngleX = 60.0f;
		[SerializeField] private float rotateLimitAngleY = 90.0f;
		/// <summary>
		/// Seconds after release before the cameras start easing back, unless a new touch cancels
		/// it.
		/// </summary>
		[SerializeField] private float touchEndInterval = 2.0f;

		private bool isAllowedRotation = true;

		/// <summary>
		/// カメラアニメーション開始遅延
		/// </summary>
		private static readonly float cameraAnimationStartDelay = 0.01f;

		void Awake()
		{
			foreach( var trans in refLobbyCameras ){
				trans.Initialize( prefabCameraMoveTarget, refRotateCenterTarget, rotateCenterDistance );
			}
		}
		void OnEnable()
		{
			RegisterGestureDelegate();
			// Treats the cameras as animating on enable, so the first drag pauses them and records
			// the start angle.
			isResetPosition = true;
		}

	void Update(){
	}
		void OnDisable()
		{
			UnregisterGestureDelegate();
		}

		void onTouchDown( Vector2 pos )
		{
			// The screen point is converted through the 2D foreground camera, and a raycast with
			// zero direction finds any collider at that point.
			Vector2 worldPoint = ref2DForegroundCamera.ScreenToWorldPoint( (Vector3)pos );
			RaycastHit2D hit = Physics2D.Raycast( worldPoint, Vector2.zero );

			// チャット画面の範囲上で操作しているならカメラ動かさない
			if( hit || UIMessageBox.Instance.IsOpen() ){
				isAllowedRotation = false;
			}else{
				isAllowedRotation = true;
			}
		}

		void onDraggingStart( DragInfo d )
		{
			if( isAllowedRotation ){
				lastPos = d.pos;
				// Only the first drag of a cycle records the start angle and clears the total;
				// later drags before the ease-back continue from the current offset.
				if( isResetPosition ){
					// ドラッグ開始時のカメラの角度を保持
					dragStartAngle = refLobbyCameras[0].refCameraAnimation.transform.localEulerAngles;
					totalMovingAngle = Vector3.zero;
				}

				StopCameraAnimation();
			}
		}

		void onDragging( DragInfo d )
		{
			if( isAllowedRotation ){
				// lastPos is a Vector3 holding the previous drag position.
				Vector2 movingPos = d.pos - (Vector2)lastPos;

				// Vertical movement tilts about X with the sign inverted, horizontal movement
				// turns about Y, and Z stays unchanged.
				Vector3 angle = new Vector3( -movingPos.y * swipeToRotateCoeff, movingPos.x * swipeToRotateCoeff, 0 );
				angle = CalcCameraRotateAngle( angle );

				foreach( var trans in refLobbyCameras ){
					// Every pivot gets the same clamped delta, so all cameras stay aligned.
					trans.RefCameraRotaterTrans.localEulerAngles += angle;
				}

				// ドラッグの前のスクリーン座標に更新
				lastPos = d.pos;
			}
		}

		void onDraggingEnd( DragInfo d )
		{
			if( isAllowedRotation ){
				// Clearing the flag lets the delay coroutine run; a new unblocked touch sets it
				// back to true and cancels the pending ease-back.
				isAllowedRotation = false;
				StartCoroutine( PlayCameraActionWithDelay( EndCameraMove, touchEndInterval ) );
			}
		}

		/// <summary>
		/// カメラの移動量を制限して取得
		/// </summary>
		/// <returns>The camera rotate angle.</returns>
		/// <param name="AddAngle">Add angle.</param>
		private Vector3 CalcCameraRotateAngle( Vector3 AddAngle )
		{
			// Example with an X limit of 60: a total of 55 plus a delta of 10 gives 65, which is 5
			// over, so the delta is cut to 5 and the total ends at 60. A limit of 180 or more
			// turns clamping off for that axis.
			var totalAngle = totalMovingAngle + AddAngle;
			totalAngle = ToTweenerAngle( totalAngle );

			// 加算したあとのをチェック
			if( Mathf.Abs( totalAngle.x ) >= rotateLimitAngleX &&
				rotateLimitAngleX < 180 ){
				// 加算したあとが制限角度の範囲外になる場合は、制限角度までに制限
				float overAngle = Mathf.Abs( totalAngle.x ) - rotateLimitAngleX;
				// For a negative total the sign flips, so a total of -65 with a limit of 60 raises
				// the delta by 5.
				AddAngle.x -= ( overAngle * Mathf.Sign( totalAngle.x ) );
			}
			if( Mathf.Abs( totalAngle.y ) >= rotateLimitAngleY &&
				rotateLimitAngleY < 180 ){
				// 加算したあとが制限角度の範囲外になる場合は、制限角度までに制限
				float overAngle = Mathf.Abs( totalAngle.y ) - rotateLimitAngleY;
				AddAngle.y -= ( overAngle * Mathf.Sign( totalAngle.y ) );
			}

			totalMovingAngle += AddAngle;
			totalMovingAngle = ToTweenerAngle( totalMovingAngle );
			return AddAngle;
		}

		private void EndCameraMove()
		{
			foreach( var trans in refLobbyCameras ){
				// Each pivot is tweened from its current local angles to the angle captured at the
				// start of the drag.
				SetTweenRotate( trans.RefTweener, trans.RefCameraRotaterTrans.localEulerAngles, dragStartAngle );
			}

			// Only the first camera's tween triggers the resume, after a short delay that a new
			// touch can still cancel.
			refLobbyCameras[0].RefTweener.SetOnFinished( () => {
				StartCoroutine( PlayCameraActionWithDelay( PlayCameraAnimation, cameraAnimationStartDelay ) );
			});
		}

		/// <summary>
		/// カメラアニメーションの再生
		/// </summary>
		private void PlayCameraAnimation()
		{
			// Returns at once if the cameras are already animating, so a second resume does
			// nothing.
			if( isResetPosition ){ return; }

			isResetPosition = true;

			foreach( var trans in refLobbyCameras ){
				// Puts the camera back under its original parent and the pivot under the camera
				// before playback.
				trans.SetParentToMoveCamera(false);

				// カメラアニメーション再開
				trans.refCameraAnimation[trans.refCameraAnimation.clip.name].time = lastAnimationPlayTime;
				trans.refCameraAnimation.Play();
			}
		}

		/// <summary>
		/// カメラアニメーションを止める
		/// </summary>
		private void StopCameraAnimation()
		{
			if( !isResetPosition ){ return; }

			isResetPosition = false;

			foreach( var trans in refLobbyCameras ){
				trans.SetParentToMoveCamera( true );

				// Each camera overwrites the field, so the value kept is the last camera's time.
				lastAnimationPlayTime = trans.refCameraAnimation[trans.refCameraAnimation.clip.name].time;
				trans.refCameraAnimation.Stop();
			}
		}


		/// <summary>
		/// カメラの操作から遅延して起動させる本体
		/// </summary>
		/// <returns>The camera action with delay.</returns>
		/// <param name="CameraAction">Camera movement.</param>
		/// <param name="StartDelay">Start delay.</param>
		private IEnumerator PlayCameraActionWithDelay( System.Action CameraAction, float StartDelay )
		{
			// Time is added from Time.deltaTime each frame, and the wait is abandoned if rotation
			// becomes allowed again before the delay has passed.
			cameraActionDelayCount = 0;
			while( cameraActionDelayCount < StartDelay ){
				if( isAllowedRotation ){ yield break; }

				cameraActionDelayCount += Time.deltaTime;
				yield return null;
			}

			CameraAction();
		}

		/// <summary>
		/// Tweenerで処理できるように値調整
		/// </summary>
		/// <returns>The tweener angle.</returns>
		/// <param name="EulerAngles">Euler angles.</param>
		private Vector3 ToTweenerAngle( Vector3 EulerAngles )
		{
			// Angles above 180 move into the negative range: 350 becomes -10, while 180 and below
			// stay as they are.
			EulerAngles.x = EulerAngles.x > 180 ? EulerAngles.x - 360 : EulerAngles.x;
			EulerAngles.y = EulerAngles.y > 180 ? EulerAngles.y - 360 : EulerAngles.y;
			EulerAngles.z = EulerAngles.z > 180 ? EulerAngles.z - 360 : EulerAngles.z;

			return EulerAngles;
		}

		/// <summary>
		/// 角度を戻すTweenRotationの調整済み登録
		/// </summary>
		/// <param name="Tweener">Tweener.</param>
		/// <param name="From">From.</param>
		/// <param name="To">To.</param>
		private void SetTweenRotate( TweenRotation Tweener, Vector3 From, Vector3 To )
		{
			// 360度UP現象の修正
			Vector3 toFromAngle = To - From;
			// Picks the shorter direction. From 350 to 10 the difference is -340, so To becomes
			// 370 and the tween turns 20 degrees forward instead of 340 back. Z is not adjusted.
			if( toFromAngle.y > 180 ){
				From.y += 360;
			}else if( toFromAngle.y < -180 ){
				To.y += 360;
			}
			if( toFromAngle.x > 180 ){
				From.x += 360;
			}else if( toFromAngle.x < -180 ){
				To.x += 360;
			}

			Tweener.from = From;
			Tweener.to = To;
			// Restarts the tween from its beginning on every call.
			Tweener.ResetToBeginning();
			Tweener.PlayForward();
		}

		/// <summary>
		/// カメラの可動域を超えた位置にいるか判定
		/// </summary>
		/// <returns><c>true</c>, if over rotate limit was ised, <c>false</c> otherwise.</returns>
		private bool IsOverRotateLimit()
		{
			// Normalizes the stored total in place before comparing; a limit of 360 or more turns
			// the check off for that axis.
			totalMovingAngle = ToTweenerAngle( totalMovingAngle );

			if( rotateLimitAngleX < 360 && Mathf.Abs( totalMovingAngle.x ) > rotateLimitAngleX ){
				return true;
			}
			if( rotateLimitAngleY < 360 && Mathf.Abs( totalMovingAngle.y ) > rotateLimitAngleY ){
				return true;
			}

			return false;
		}

		private void RegisterGestureDelegate( )
		{
			// Presses of mouse button 1 go to the same handler as touches; each subscription here
			// has a matching removal below.
			IT_Gesture.onTouchDownE += onTouchDown;
			IT_Gesture.onMouse1DownE += onTouchDown;
			IT_Gesture.onDraggingStartE += onDraggingStart;
			IT_Gesture.onDraggingE += onDragging;
			IT_Gesture.onDraggingEndE += onDraggingEnd;
		}
		private void UnregisterGestureDelegate()
		{
			IT_Gesture.onTouchDownE -= onTouchDown;
			IT_Gesture.onMouse1DownE -= onTouchDown;
			IT_Gesture.onDraggingStartE -= onDraggingStart;
			IT_Gesture.onDraggingE -= onDragging;
			IT_Gesture.onDraggingEndE -= onDraggingEnd;
		}

		/// <summary>
		/// カメラアニメーションと回転トランスの初期化クラス
		/// </summary>
		[System.Serializable]
		public class LobbyCameraTrans
		{
			/// <summary>
			/// 回転するカメラのアニメーション
			/// </summary>
			public Animation refCameraAnimation;

			/// <summary>
			/// ドラッグ終了ごとの調整に使うTweener
			/// </summary>
			TweenRotation refTweener;

			// 回転の中心
			GameObject refRotateCenter;

			// 回転の中心から見たカメラの場所
			GameObject refMoveTarget;

			// カメラの親
			Transform refCameraParent;

			// カメラの注視位置のダミー
			Transform refRotateCenterDummy;

			/// <summary>
			/// 回転させるメインの方を返します
			/// </summary>
			public Transform RefCameraRotaterTrans{
				// This is the pivot instantiated from the move-target prefab, not the scene's
				// center dummy.
				get{ return refRotateCenter.transform; }
			}

			/// <summary>
			/// TweenRotationを外で使う時
			/// </summary>
			public TweenRotation RefTweener
			{
				get{ return refTweener; }
			}

			/// <summary>
			/// 初期化処理
			/// </summary>
			public void Initialize( GameObject MoveTargetPrefab, Transform RotateCenterDummy, float RotateCenterDistance ){
				// Instantiates the pivot through PrefabFactory, passing the camera's object as the
				// parent argument. It is then placed RotateCenterDistance units along local
				// forward, for example 3 units, with no rotation and unit scale.
				refRotateCenter = PrefabFactory.create( MoveTargetPrefab, MoveTargetPrefab.name,
														refCameraAnimation.gameObject, true );

				refRotateCenter.transform.localPosition = Vector3.forward * RotateCenterDistance;
				refRotateCenter.transform.localRotation = Quaternion.identity;
				refRotateCenter.transform.localScale = Vector3.one;

				// The prefab needs at least one child; its first child is the point the camera
				// hangs from during a drag.
				refMoveTarget = refRotateCenter.transform.GetChild(0).gameObject;

				refCameraParent = refCameraAnimation.transform.parent;
				refRotateCenterDummy = RotateCenterDummy;
				// Expects the prefab to carry its own TweenRotation component, which EndCameraMove
				// drives.
				refTweener = refRotateCenter.GetComponent<TweenRotation>();
			}

			/// <summary>
			/// カメラアニメーションの位置更新
			/// </summary>
			/// <param name="ToMove">If set to <c>true</c> to move.</param>
			public void SetParentToMoveCamera( bool ToMove )
			{
				if( ToMove ){
					// Moves the pivot to the dummy center and the hang point onto the camera
					// before reparenting, so the camera keeps its world position when it becomes
					// the hang point's child.
					TranslateCameraLookAtPosition();

					refRotateCenter.transform.parent = refCameraParent;
					refCameraAnimation.transform.parent = refMoveTarget.transform;
				}else{
					// The order matters: the camera leaves the hang point first, because the pivot
					// cannot become a child of its own descendant.
					refCameraAnimation.transform.parent = refCameraParent;
					refRotateCenter.transform.parent = refCameraAnimation.transform;
				}
			}

			/// <summary>
			/// カメラアニメーションのポジション更新
			/// </summary>
			private void TranslateCameraLookAtPosition(){
				refRotateCenter.transform.position = refRotateCenterDummy.position;
				refMoveTarget.transform.position = refCameraAnimation.transform.position;
			}
		}
	}
}
