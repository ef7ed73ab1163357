using UnityEngine;

/// <summary>
/// Destroys a GameObject after the delay, at the end of the frame at the earliest, so it stays in
/// its parent while the current frame still walks the children.
/// </summary>
public static class DelayedDestroy
{
	public static void destroy(GameObject gameObject, float delay = 0f)
	{
		Object.Destroy(gameObject, delay);
	}
}
