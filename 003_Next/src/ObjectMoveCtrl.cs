/*==========================================================================================*/
/* INCLUDE																					*/
/*==========================================================================================*/
using UnityEngine;
using System;


/*==========================================================================================*/
/* CLASS															CLASS NAMING : class name	*/
/* MEMBER																				VALUE :	*/
/*==========================================================================================*/

namespace Next
{
	/// <summary>
	/// Drives a transform's local position from a start point to an end point over a duration,
	/// either by linear interpolation or along a quadratic Bezier curve.
	/// </summary>
	public class ObjectMoveCtrl : MonoBehaviour
	{
		public delegate void MoveEndCallBack( GameObject Ctrl);

		[SerializeField]
		private Transform		RefTrans;
		private float			speed;
		private float			movedTime;
		private bool			isMoveEnd = true;
		private bool			isCalcBezier;
		private float			delay;
		private Bezier			bezier		= new Bezier();
		TimeCtrl.Group			timeScaleGroup	= TimeCtrl.Group.Other;
		TimeScale				localTimeScale	= new TimeScale();


		public Transform AttachTrans
		{
			get
			{
				return RefTrans;
			}
			set
			{
				RefTrans		= value;
			}
		}
		public bool IsMoveEnd
		{
			get
			{
				return isMoveEnd;
			}
			private set
			{
				isMoveEnd		= value;
			}
		}
		public Vector3 FromPos
		{
			get; private set;
		}
		public Vector3 ToPos
		{
			get; private set;
		}
		public MoveEndCallBack CallBack
		{
			get;
			set;
		}
		public TimeCtrl.Group	TimeScaleGroup	{ get{ return timeScaleGroup; }		set { timeScaleGroup		= value; } }
		public TimeScale		LocalTimeScale	{ get{ return localTimeScale; }		set { localTimeScale		= value; } }


		public void Update()
		{
			if ( IsMoveEnd == true)
			{	return;	}

			UpdateMoveTime();
			Move();
			// The callback runs in the same frame as the final position write.
			if ( IsMoveEnd == true)
			{	ExecuteCallback();	}
		}

		/*========================================================================================*/
		/*	<!--	public void SetMovePosition(		Vector3 To, float duration, MoveEndCallBack OnCallBack = null)	/apidoc 
			!	<instruct>	移動位置の設定			</instruct>
			*/
		public void SetMovePosition(		Vector3 To, float duration, MoveEndCallBack OnCallBack = null)
		{
			// The start point is taken from the current local position, so RefTrans must be set
			// before this call.
			SetMovePosition( RefTrans.localPosition, To, duration, OnCallBack);
		}
		/*========================================================================================*/
		/*	<!--	public void SetMovePosition(		Vector3 To, float duration, float Delay, MoveEndCallBack OnCallBack = null)	/apidoc 
			!	<instruct>	移動位置の設定			</instruct>
			*/
		public void SetMovePosition(		Vector3 To, float duration, float Delay, MoveEndCallBack OnCallBack = null)
		{
			SetMovePosition( RefTrans.localPosition, To, duration, Delay, OnCallBack);
		}
		/*========================================================================================*/
		/*	<!--	public void SetMovePosition(		Vector3 From, Vector3 To, float duration, MoveEndCallBack OnCallBack = null )	/apidoc 
			!	<instruct>	移動位置の設定			</instruct>
			*/
		public void SetMovePosition(		Vector3 From, Vector3 To, float duration, MoveEndCallBack OnCallBack = null )
		{
			SetMovePosition( From, To, duration, 0, OnCallBack);
		}
		/*========================================================================================*/
		/*	<!--	public void SetMovePosition(		Vector3 From, Vector3 To, float duration, float Delay, MoveEndCallBack OnCallBack = null )	/apidoc 
			!	<instruct>	移動位置の設定			</instruct>
			*/
		public void SetMovePosition(		Vector3 From, Vector3 To, float duration, float Delay, MoveEndCallBack OnCallBack = null )
		{
			FromPos			= From;
			ToPos			= To;
			// A zero or negative duration gives a rate of 1000 per second, so the move completes
			// on the first frame that advances time by at least 1/1000 s.
			speed			= (duration > 0.0f)
							? 1.0f / duration
							: 1000.0f;
			CallBack		= OnCallBack;
			movedTime		= 0.0f;
			IsMoveEnd		= false;
			isCalcBezier	= false;
			delay			= Delay;
		}
		/*========================================================================================*/
		/*	<!--	public void SetBezierPosition(         Vector3 P0, Vector3 P1, Vector3 P2, float duration, MoveEndCallBack OnCallBack = null )	/apidoc 
			!	<instruct>	ベジエ移動位置の設定			</instruct>
			*/
		public void SetBezierPosition(         Vector3 P0, Vector3 P1, Vector3 P2, float duration, MoveEndCallBack OnCallBack = null )
		{
			bezier.							SetQBPoint( P0, P1, P2);
			speed			= (duration > 0.0f)
							? 1.0f / duration
							: 1000.0f;
			CallBack		= OnCallBack;
			movedTime		= 0.0f;
			IsMoveEnd		= false;
			// The Bezier path does not reset delay, so any delay still remaining from an earlier
			// SetMovePosition call also applies here.
			isCalcBezier	= true;
		}

		public void Stop()
		{
			// Stop leaves the transform where it is, because Move() is not called; it only marks
			// the move as finished and fires the callback.
			movedTime		= 1;
			IsMoveEnd		= true;
			ExecuteCallback();
		}

		/*========================================================================================*/
		/*	<!--	protected void UpdateMoveTime()				/apidoc 
			!	<instruct>	移動割合の更新			</instruct>
			*/
		protected void UpdateMoveTime()
		{
			if ( delay > 0)
			{
				// The frame that finishes the delay does not advance progress, and any leftover
				// negative delay is not carried into movedTime.
				delay		-= TimeCtrl.GetDeltaTime(TimeScaleGroup);
				return;
			}
			
			// movedTime is the progress fraction from 0 to 1; for example, a duration of 2 gives
			// speed 0.5, and a delta of 0.1 s at local scale 1 adds 0.05.
			movedTime		+= TimeCtrl.GetDeltaTime(TimeScaleGroup) * speed * LocalTimeScale.Scale;
		}

		/*========================================================================================*/
		/*	<!--	protected void Move()			/apidoc 
			!	<instruct>	移動処理			</instruct>
			*/
		protected void Move()
		{
			// Progress is clamped to 1 so the last frame lands exactly on the end point before the
			// move is flagged finished.
			if ( movedTime >= 1.0f)
			{
				movedTime		= 1;
				IsMoveEnd		= true;
			}

			Vector3 moved	= Vector3.zero;

			if (isCalcBezier == false)
			{
				moved				= Vector3.Lerp( FromPos, ToPos, movedTime);
			}
			else
			{
				moved				= bezier.CalcCurve( movedTime);
			}
			
			// A NaN result leaves the position unchanged for this frame; only x and z are checked.
			if ( Single.IsNaN( moved.x) == true)
			{	return;	}

			if ( Single.IsNaN( moved.z) == true)
			{	return;	}

			RefTrans.localPosition		= moved;
		}

		/*========================================================================================*/
		/*	<!--	protected void ExecuteCallback()				/apidoc 
			!	<instruct>	コールバックの実行			</instruct>
			*/
		protected void ExecuteCallback()
		{
			if ( CallBack == null)
			{	return;	}

			// The callback is cleared before it runs, so a Stop() after arrival, or arrival after
			// Stop(), fires it at most once per move.
			MoveEndCallBack	callBack	= CallBack;
			CallBack	= null;
			callBack.Invoke( RefTrans.gameObject);
		}
	}
}

// EOF
