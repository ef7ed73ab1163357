using System;
using System.Collections.Generic;

namespace Next
{
	public static class UIEventHook
	{
		/// <summary>
		/// The button's next click runs hook in place of the button's own handlers; they run after
		/// it only when it returns true. Once hooked, the button gets its handlers back, unless
		/// isPersistent keeps the hook for every click.
		/// </summary>
		public static void HookOnClick(this UIButton button, Func<bool> hook, bool isPersistent = false)
		{
			List<EventDelegate> hooked = button.onClick;
			button.onClick = new List<EventDelegate>();
			EventDelegate.Add(button.onClick, () =>
			{
				if (!isPersistent)
				{
					button.onClick = hooked;
				}
				if (hook())
				{
					EventDelegate.Execute(hooked);
				}
			});
		}
	}
}
