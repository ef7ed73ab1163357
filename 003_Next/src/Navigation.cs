namespace Next.Navigation
{
	/// <summary>
	/// Whether a scene transition of the Navigator is under way: while it loads the next scene, the
	/// assets of the scene left are being unloaded.
	/// </summary>
	public static class Navigation
	{
		private static int transitions;

		static Navigation()
		{
			Bellero.Yatagarasu.Navigator.StartTransition += (from, to) => transitions++;
			Bellero.Yatagarasu.Navigator.EndTransition += (from, to) => transitions = System.Math.Max(0, transitions - 1);
		}

		public static bool IsLoading
		{
			get { return transitions > 0; }
		}

		public static bool IsAssetUnloading
		{
			get { return transitions > 0; }
		}
	}
}
