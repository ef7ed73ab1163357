using UnityEngine;

namespace Next
{
	/// <summary>
	/// Fills a screen's widget references that its scene would set: a reference left empty is
	/// taken from the child of the given name (the field's name), and that child, or the component
	/// on it, is made when missing. A reference already set is kept.
	/// </summary>
	public static class ChildObjects
	{
		public static void FindOrCreate<T>(Component owner, ref T field, string name) where T : Component
		{
			if (field != null)
			{
				return;
			}
			Transform child = owner.transform.Find(name);
			if (child == null)
			{
				child = new GameObject(name).transform;
				child.SetParent(owner.transform, false);
			}
			field = child.GetComponent<T>();
			if (field == null)
			{
				field = child.gameObject.AddComponent<T>();
			}
		}

		/// <summary>The same for a GameObject reference whose object carries a T.</summary>
		public static void FindOrCreate<T>(Component owner, ref GameObject field, string name) where T : Component
		{
			if (field != null)
			{
				return;
			}
			T component = null;
			FindOrCreate(owner, ref component, name);
			field = component.gameObject;
		}
	}
}
