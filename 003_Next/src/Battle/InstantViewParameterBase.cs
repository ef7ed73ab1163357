using System;

namespace Next
{
	/// <summary>
	/// What a short-lived battle view is shown with: how long it stays and what to run when it is
	/// shown and when it goes.
	/// </summary>
	public class InstantViewParameterBase
	{
		/// <summary>Seconds the view stays.</summary>
		public float Time;
		public Action OnEnable;
		public Action OnDisable;
	}
}
