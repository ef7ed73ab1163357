using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using Object = UnityEngine.Object;

namespace Next.Character
{
	/// <summary>
	/// The pool of built character models, one a pooling id (Information.PoolingCharacterID): an
	/// inactive copy kept under a holder that outlives scene changes, together with the record it
	/// was built from, so a second request for the same parts is answered by copying it.
	/// </summary>
	public static class PooledObjectInstantiator
	{
		private class Entry
		{
			public Information Information;
			public GameObject Original;
		}

		private static readonly Dictionary<int, Entry> pool = new Dictionary<int, Entry>();

		private static GameObject holder;

		/// <summary>The pooled model under the record's pooling id if it has the same parts, else null.</summary>
		public static GameObject Find(Information information)
		{
			Entry entry;
			if (pool.TryGetValue(information.PoolingCharacterID, out entry) && entry.Original != null && entry.Information.IsSameModel(information))
			{
				return entry.Original;
			}
			return null;
		}

		/// <summary>Keeps a copy of the character under the record's pooling id, in place of any before.</summary>
		public static void Add(Information information, GameObject character)
		{
			if (holder == null)
			{
				holder = new GameObject(typeof(PooledObjectInstantiator).Name);
				holder.SetActive(false);
				Object.DontDestroyOnLoad(holder);
			}
			Dispose(information.PoolingCharacterID);
			var original = Object.Instantiate(character, holder.transform);
			original.name = character.name;
			pool.Add(information.PoolingCharacterID, new Entry { Information = information.ToInformation(), Original = original });
		}

		public static bool Dispose(int key)
		{
			Entry entry;
			if (!pool.TryGetValue(key, out entry))
			{
				return false;
			}
			pool.Remove(key);
			if (entry.Original != null)
			{
				Object.Destroy(entry.Original);
			}
			return true;
		}

		/// <summary>Disposes every pooled model whose id is not one of the given ones.</summary>
		public static void DisposeUnselectedKeys(List<int> selectedKeys)
		{
			foreach (var key in pool.Keys.Where(key => !selectedKeys.Contains(key)).ToList())
			{
				Dispose(key);
			}
		}
	}
}
