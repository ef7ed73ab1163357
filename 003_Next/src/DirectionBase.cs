/*
 * Base for battle cutscene components. Play shows the object; Finish marks it ended, hides it, and
 * fires OnFinished once before clearing it.
 */
using UnityEngine;

namespace Next
{
	public abstract class DirectionBase : MonoBehaviour
	{
		public bool IsEnd
		{
			get;
			protected set;
		}
		
		public System.Action OnFinished
		{
			get;
			set;
		}

		/// <summary>
		/// Re-enabling the object, as Play does for a hidden one, resets IsEnd for the new run.
		/// </summary>
		protected virtual void OnEnable()
		{
			IsEnd = false;
		}

		public virtual void Play()
		{
			gameObject.SetActive( true );
		}

		public virtual void Finish()
		{
			IsEnd = true;
			gameObject.SetActive( false );

			if( OnFinished != null )
			{
				OnFinished();
				OnFinished = null;
			}
		}
	}
}
