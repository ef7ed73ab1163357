namespace Next
{
	public static class StringFuncs
	{
		/// <summary>The last length characters (the whole string when it is shorter).</summary>
		public static string Right(string text, int length)
		{
			return text.Length <= length ? text : text.Substring(text.Length - length);
		}
	}
}
