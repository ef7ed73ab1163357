namespace Next
{
	/// <summary>Pauses the battle (its time control) while a popup asks, and resumes it.</summary>
	public static class PauseStateSwitcher
	{
		public static void StartPause()
		{
			TimeCtrl.Instance.IsPause = true;
		}

		public static void EndPause()
		{
			TimeCtrl.Instance.IsPause = false;
		}
	}
}
