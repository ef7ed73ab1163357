/*
 * Sets the UIRoot on the same object to constrained-on-mobiles scaling at the Constant screen
 * size, fitting height only. It also runs in edit mode, and in play mode it destroys itself once
 * Awake has applied the settings.
 */
using UnityEngine;


namespace Next
{
	[RequireComponent(typeof(UIRoot))]
	[DisallowMultipleComponent]
	[ExecuteInEditMode]
	public sealed class UIRootAdjuster : MonoBehaviour
	{
		void Awake()
		{
			this.Adjust();

			if (Application.isPlaying)
				Destroy(this);
		}

		public static void Adjust(UIRoot uiRoot)
		{
			uiRoot.scalingStyle		= UIRoot.Scaling.ConstrainedOnMobiles;

			uiRoot.manualWidth		= (int)Constant.ScreenWidth;
			uiRoot.fitWidth			= false;

			uiRoot.manualHeight		= (int)Constant.ScreenHeight;
			uiRoot.fitHeight		= true;
		}

		public void Adjust()
		{
			Adjust(GetComponent<UIRoot>());
		}
	}
}
