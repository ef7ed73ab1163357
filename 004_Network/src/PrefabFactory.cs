using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Creates GameObjects from prefabs, by Resources path or from a loaded original. A prefab missing
/// from Resources (engine scenes and prefabs are not shipped) becomes an empty GameObject carrying
/// the component named by the last part of the path, when such a component class exists, e.g.
/// "Boot/GlobalObjectStore" gives a GameObject with a GlobalObjectStore.
/// </summary>
public static class PrefabFactory
{
	/// <summary>
	/// isAutoDestroy false keeps a root object alive across scene loads.
	/// </summary>
	public static GameObject create(string path, string name, GameObject parent = null, bool isAutoDestroy = false)
	{
		GameObject prefab = Resources.Load(path, typeof(GameObject)) as GameObject;
		if (prefab != null)
		{
			return create(prefab, name, parent, isAutoDestroy);
		}

		GameObject created = new GameObject(name ?? NameOf(path));
		Type componentType = FindComponentType(NameOf(path));
		if (componentType != null)
		{
			created.AddComponent(componentType);
		}
		return Place(created, parent, isAutoDestroy);
	}

	public static GameObject create(GameObject original, string name = null, GameObject parent = null, bool isAutoDestroy = false)
	{
		GameObject created = Object.Instantiate(original);
		if (name != null)
		{
			created.name = name;
		}
		return Place(created, parent, isAutoDestroy);
	}

	/// <summary>
	/// Returns the active object named after the path when there is one, else creates it.
	/// </summary>
	public static GameObject createUnique(string path, GameObject parent = null, bool isAutoDestroy = false)
	{
		string name = NameOf(path);
		return GameObject.Find(name) ?? create(path, name, parent, isAutoDestroy);
	}

	private static GameObject Place(GameObject created, GameObject parent, bool isAutoDestroy)
	{
		if (parent != null)
		{
			created.transform.SetParent(parent.transform, false);
		}
		else if (!isAutoDestroy)
		{
			Object.DontDestroyOnLoad(created);
		}
		return created;
	}

	private static string NameOf(string path)
	{
		return path.Substring(path.LastIndexOf('/') + 1);
	}

	private static Type[] TypesOf(System.Reflection.Assembly assembly)
	{
		try
		{
			return assembly.GetTypes();
		}
		catch (System.Reflection.ReflectionTypeLoadException e)
		{
			// Types whose dependencies cannot be loaded are left out.
			return e.Types.Where(type => type != null).ToArray();
		}
	}

	private static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();

	private static Type FindComponentType(string name)
	{
		Type found;
		if (!componentTypes.TryGetValue(name, out found))
		{
			found = AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(assembly => TypesOf(assembly))
				.FirstOrDefault(type => type.Name == name && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract);
			componentTypes[name] = found;
		}
		return found;
	}
}
