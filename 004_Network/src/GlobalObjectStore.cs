using UnityEngine;

/// <summary>
/// Holds the objects that live for the whole game as its children; it survives scene loads, and
/// so do they.
/// </summary>
[RequireComponent(typeof(BindDontDestroyOnLoad))]
public class GlobalObjectStore : UniqueComponent<GlobalObjectStore>
{
	public void Add(GameObject gameObject)
	{
		gameObject.transform.SetParent(this.transform, false);
	}

	/// <summary>
	/// Creates the prefab at path under the store once; a second call finds the first object.
	/// </summary>
	public void LoadAndAdd(string path)
	{
		this.Add(PrefabFactory.createUnique(path, this.gameObject, true));
	}
}
