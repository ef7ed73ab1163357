using UnityEngine;

namespace Next
{
	public static class UsefulFuncs
	{
		/// <summary>Puts the object and everything under it on a layer.</summary>
		public static void SetLayerRecursively(GameObject go, int layer)
		{
			go.layer = layer;
			foreach (Transform child in go.transform)
			{
				SetLayerRecursively(child.gameObject, layer);
			}
		}
	}
}
