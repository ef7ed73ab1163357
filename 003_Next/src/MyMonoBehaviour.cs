using UnityEngine;

/// <summary>
/// Base of the game's behaviours: shows and hides the GameObject it stands on.
/// </summary>
public class MyMonoBehaviour : MonoBehaviour
{
	public void activate(bool isActive)
	{
		gameObject.SetActive(isActive);
	}

	public void deactivate()
	{
		gameObject.SetActive(false);
	}
}
