using UnityEngine;

namespace Next
{
	/// <summary>Base of the battle's debug loggers (TimeLogger): their lines go to the log.</summary>
	public class DebugBattleLogger : MonoBehaviour
	{
		protected void WriteLoadTime(string text)
		{
			Debug.Log(text);
		}
	}
}
