using UnityEngine;

/// <summary>
/// Keeps its GameObject alive across scene loads; components that must survive them require it.
/// </summary>
public class BindDontDestroyOnLoad : MonoBehaviour
{
	private void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
	}
}
