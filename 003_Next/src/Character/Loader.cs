using System;
using Bellero;
using Bellero.Obmelia.Requirements;
using UnityEngine;

using Object = UnityEngine.Object;

namespace Next.Character
{
	/// <summary>A request of an asset shipped with the game (Resources), by its path.</summary>
	public class LocalAssetRequest : IUsePath
	{
		public string Path { get; set; }
	}

	public static class Loader
	{
		/// <summary>Loads the asset at the request's path and gives a new instance of it; rejected when there is none.</summary>
		public static Promise<T> InstantiatedLoadRequest<T>(LocalAssetRequest request) where T : Object
		{
			return new Promise<T>((resolve, reject) =>
			{
				var asset = Resources.Load<T>(request.Path);
				if (asset == null)
				{
					reject(new NullReferenceException(request.Path));
					return;
				}
				resolve(Object.Instantiate(asset));
			});
		}
	}

	public static class AdjustmentExtensions
	{
		/// <summary>Puts the object under the parent at the parent's origin, unrotated and unscaled.</summary>
		public static void LinkObject(Transform target, Transform parent)
		{
			target.SetParent(parent, false);
			target.localPosition = Vector3.zero;
			target.localRotation = Quaternion.identity;
			target.localScale = Vector3.one;
		}
	}
}
