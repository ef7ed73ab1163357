using UnityEngine;

namespace Next.Develop
{
	/// <summary>Reports a fault the game has found in itself (CheckedValue's cheat check) to the error log.</summary>
	public static class ErrorReport
	{
		public static void Send(string message)
		{
			Debug.LogError(message);
		}
	}
}
