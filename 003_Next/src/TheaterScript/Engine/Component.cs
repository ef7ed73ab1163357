using UnityEngine;

namespace Next.TheaterScript.Engine
{
	public static class Component
	{
		/// <summary>The script text of a script asset; none gives an empty script.</summary>
		public static string GetJSText(TextAsset script)
		{
			return script == null ? string.Empty : script.text;
		}
	}
}
