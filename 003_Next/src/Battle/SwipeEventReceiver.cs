using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Takes a touch on a battle control (a skill icon) and runs the events registered for it;
	/// disabled, it runs nothing.
	/// </summary>
	public class SwipeEventReceiver : MonoBehaviour
	{
		private readonly List<EventDelegate> onCallBackList = new List<EventDelegate>();

		public List<EventDelegate> OnCallBackList
		{
			get { return onCallBackList; }
		}

		public void AddEvent(EventDelegate callback)
		{
			onCallBackList.Add(callback);
		}

		public void Execute()
		{
			if (enabled)
			{
				EventDelegate.Execute(onCallBackList);
			}
		}
	}
}
