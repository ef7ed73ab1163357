/*
 * Lets the user drag and pinch-zoom a texture while keeping four corner markers inside fixed world
 * bounds. Gesture events subscribed in OnEnable either move this object (swipe) or rescale spr
 * (pinch). Update runs Limit every frame, and Limit snaps the object back to the last accepted
 * position in _tempP whenever a marker leaves the bounds. Each swipe start or pinch disables pt
 * and sets a half-second timer; Update counts it down and then enables pt again. Start places the
 * markers on spr's world corners once, so spr, pt and all four signpost entries must exist by
 * then.
 */
using UnityEngine;

namespace Next
{
	public class Stretch : MonoBehaviour
	{
		public UIPlayTween pt;
		/// <summary>
		/// Seconds left before pt is enabled again. A value of 0 means idle and lets a new swipe
		/// start.
		/// </summary>
		float timer;

		public GameObject[]	signpost;
		public void Init(){
			this._tempP = default( Vector3 );
		}

		private Vector2 startSwipe;
		private Vector3 defaultPos;
		private bool bSwiping;

		private float minScale = 1f;
		private float maxScale = 4f;
		/// <summary>
		/// Pinch magnitude is multiplied by this, so a magnitude of -50 raises nowScale by 0.5
		/// before the 1 to 4 clamp.
		/// </summary>
		private float Zoom = 0.01f;
		private float nowScale = 1f;

		/// <summary>
		/// Bounds checked by Limit and the pinch handler. The third marker's x must not exceed xmin
		/// (0.8), and the first marker's x must not drop below xmax (-0.8). The third marker's y
		/// must not drop below ymax (-0.5), and the first marker's y must not exceed ymin (0.5).
		/// </summary>
		private float xmin = 0.8f;
		private float xmax = -0.8f;
		private float ymin = 0.5f;
		private float ymax = -0.5f;

		private void Start(){
			timer = 0f;
			pt = GetComponent<UIPlayTween> ();
			setMaxPoint ();
		}

		private void Update(){
			if (timer > 0) {
				timer -= UnityEngine.Time.deltaTime;
				if (timer < 0) {
					timer = 0;
					pt.enabled = true;
				}
			}
			Limit ();
		}

		void OnEnable(){
			IT_Gesture.onSwipeStartE += Gesture_onSwipeStartE;
			IT_Gesture.onSwipingE += Gesture_onSwipingE;
			IT_Gesture.onSwipeEndE += Gesture_onSwipeEndE;
			IT_Gesture.onPinchE += Gesture_onPinchE;
		}

		void OnDisable(){
			
			IT_Gesture.onSwipeStartE -= Gesture_onSwipeStartE;
			IT_Gesture.onSwipingE -= Gesture_onSwipingE;
			IT_Gesture.onSwipeEndE -= Gesture_onSwipeEndE;
			IT_Gesture.onPinchE -= Gesture_onPinchE;
			// Enables pt again so that disabling the object mid-gesture does not leave pt switched
			// off.
			pt.enabled = true;
		}

		public UITexture spr;
		public void setInit(){
			nowScale = 1f;
		}

		public void setMaxPoint(){
			setSignpost ();
			Vector3[] vs = new Vector3[]{
				signpost [0].transform.position,
				signpost [1].transform.position,
				signpost [2].transform.position,
				signpost [3].transform.position,
			};
		}

		private void setSignpost(){
			Vector3[] vs = new Vector3[4];
			vs = spr.worldCorners;
			signpost [0].transform.position = vs [0];
			signpost [1].transform.position = vs [1];
			signpost [2].transform.position = vs [2];
			signpost [3].transform.position = vs [3];
		}

		void Gesture_onSwipeStartE (SwipeInfo sw)
		{
			if (timer > 0)
				return;

			timer = 0.5f;
			pt.enabled = false;
			bSwiping=true;
			// The swipe offset is measured from this start point and added to the local position
			// captured here, so each drag frame sets an absolute position rather than adding to
			// the last one.
			startSwipe= sw.startPoint;
			defaultPos = gameObject.transform.localPosition;
			this._tempP = gameObject.transform.position;
		}
		
		void Gesture_onSwipeEndE (SwipeInfo sw)
		{
			bSwiping=false;
		}
		private Vector3 _tempP;
		void  Gesture_onSwipingE(SwipeInfo sw)
		{
			if(!bSwiping) return;
			Vector2 delta = sw.endPoint - startSwipe;
			// Screen-space deltas are applied directly as local-position units.
			gameObject.transform.localPosition = defaultPos + new Vector3 (delta.x, delta.y, 0f);
		}

		private void Limit(){
			if (xmin < signpost [2].transform.position.x) {
				gameObject.transform.position = _tempP;
			}
			if (signpost [0].transform.position.x < xmax) {
				gameObject.transform.position = _tempP;
			}
			if (signpost [2].transform.position.y < ymax) {
				gameObject.transform.position = _tempP;
			}
			if (ymin < signpost [0].transform.position.y) {
				gameObject.transform.position = _tempP;
			}
			// Recorded every frame, so _tempP always holds the last position that passed all four
			// checks.
			this._tempP = gameObject.transform.position;
		}

		void Gesture_onSwipeE (SwipeInfo sw)
		{
		}

		private Vector3 setXFactor(Vector3 v,float x){
			return new Vector3 (x,v.y,v.z);
		}

		private Vector3 setYFactor(Vector3 v,float y){
			return new Vector3 (v.x,y,v.z);
		}

		void  Gesture_onPinchE(PinchInfo PI)
		{
			timer = 0.5f;
			pt.enabled = false;
			nowScale -= (PI.magnitude * Zoom);
			if (nowScale < minScale) {
				nowScale = minScale;
			}
			if (nowScale > maxScale) {
				nowScale = maxScale;
			}
			spr.transform.localScale = new Vector3 (nowScale, nowScale, 1f);

			// If the new scale pushes a marker out of bounds, the object's scale is reset to
			// minScale. The offending axis of both its local position and _tempP is set to 0, so
			// the next Limit does not restore an out-of-range position.
			if (xmin < signpost [2].transform.position.x) {
				gameObject.transform.localScale = new Vector3 (minScale, minScale, 1f); 
				gameObject.transform.localPosition = setXFactor (gameObject.transform.localPosition,0f);
				_tempP = setXFactor (_tempP,0f);
			}
			if (signpost [0].transform.position.x < xmax) {
				gameObject.transform.localScale = new Vector3 (minScale, minScale, 1f); 
				gameObject.transform.localPosition = setXFactor (gameObject.transform.localPosition,0f);
				_tempP = setXFactor (_tempP,0f);
			}
			if (signpost [2].transform.position.y < ymax) {
				gameObject.transform.localScale = new Vector3 (minScale, minScale, 1f); 
				gameObject.transform.localPosition = setYFactor (gameObject.transform.localPosition, 0f);
				_tempP = setYFactor (_tempP, 0f);
			}
			if (ymin < signpost [0].transform.position.y) {
				gameObject.transform.localScale = new Vector3 (minScale, minScale, 1f); 
				gameObject.transform.localPosition = setYFactor (gameObject.transform.localPosition, 0f);
				_tempP = setYFactor (_tempP, 0f);
			}
		}
	}
}
