using UnityEngine;

/// <summary>
/// Base of the components that stand once in the running game. Instance is the live component of
/// type T: the one that woke first, else one found on an active GameObject. It does not create
/// one, so it is null until a T is in the scene (callers wait for it or check it for null).
/// </summary>
public class UniqueComponent<T> : MonoBehaviour where T : Component
{
	private static T instance;

	public static T Instance
	{
		get
		{
			// Unity's == treats a destroyed component as null, so a destroyed instance is looked
			// up again.
			if (instance == null)
			{
				instance = Object.FindObjectOfType<T>();
			}
			return instance;
		}
	}

	private void Awake()
	{
		if (instance == null)
		{
			instance = this as T;
		}
		this.initialize();
	}

	/// <summary>
	/// Runs at Awake; subclasses set themselves up here.
	/// </summary>
	protected virtual void initialize()
	{
	}
}
