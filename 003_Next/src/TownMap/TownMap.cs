using Bellero;
using UnityEngine;

namespace Next.TownMap
{
	/// <summary>A loaded town map (town_map_XXXX): its near, middle and far views.</summary>
	public class TownMapReference : MonoBehaviour
	{
		public Renderer NearViewRenderer;
		public Renderer MiddleViewRenderer;
		public Renderer FarViewRenderer;
	}

	/// <summary>The part of a town map that changes with the time of day.</summary>
	public class TownMapContainer : MonoBehaviour
	{
	}

	/// <summary>Loads the town map and its container for the time of day, and tells the map's handlers.</summary>
	public class TownMapController : MonoBehaviour
	{
		[SerializeField]
		private int mapId;

		public bool IsInitialized { get; private set; }

		private TownMapReference reference;
		private TownMapContainer container;

		private void Start()
		{
			TownMapObjectLoader.LoadMapObject(mapId, gameObject)
				.Then(map =>
				{
					reference = map.GetComponent<TownMapReference>();
					return TownMapObjectLoader.LoadMapContainer(mapId, TownTimeSlotObserver.CurrentTimeSlot, gameObject);
				})
				.Then(loaded =>
				{
					container = loaded.GetComponent<TownMapContainer>();
					reference.transform.SetParent(transform, false);
					container.transform.SetParent(transform, false);
					IsInitialized = true;
					foreach (var handler in GetComponentsInChildren<ITownMapInitializedHandler>())
					{
						handler.OnTownMapInitialized(reference, container);
					}
					return loaded;
				});
		}
	}

	/// <summary>
	/// Loads the town maps from the asset bundles: the map (Background/Town/town_map_XXXX) and its
	/// container for a time of day (..._TT). A bundle with no map in it gives an empty map.
	/// </summary>
	public static class TownMapObjectLoader
	{
		public static Promise<GameObject> LoadMapObject(int id, GameObject requestor)
		{
			return load(string.Format("Background/Town/town_map_{0:D4}", id), requestor)
				.Then(map =>
				{
					map.RequireComponent<TownMapReference>();
					return map;
				});
		}

		public static Promise<GameObject> LoadMapContainer(int id, LocalData.UserData.TownTimeType type, GameObject requestor)
		{
			return load(string.Format("Background/Town/town_map_{0:D4}_{1:D2}", id, (int)type), requestor)
				.Then(container =>
				{
					container.RequireComponent<TownMapContainer>();
					return container;
				});
		}

		private static Promise<GameObject> load(string name, GameObject requestor)
		{
			return Takamagahara.assets.Fetch<GameObject>(new AssetRequest
			{
				AssetBundleName = name,
				Cancellation = AssetRequestOptions.Requestor(requestor),
			}).Then(asset => Object.Instantiate(asset));
		}
	}

	public static class TownMapControllerExtensions
	{
		/// <summary>Destroys the material a renderer of the map has made for itself.</summary>
		public static void DestroyInstanceMaterial(Renderer renderer)
		{
			if (renderer != null)
			{
				Object.Destroy(renderer.material);
			}
		}
	}

	/// <summary>The time of day of the town; the tutorial stops it and sets noon.</summary>
	public class TownTimeSlotObserver : MonoBehaviour
	{
		public static LocalData.UserData.TownTimeType CurrentTimeSlot { get; private set; }

		public void OnTownTimeSlotChanged(LocalData.UserData.TownTimeType timeSlot)
		{
			CurrentTimeSlot = timeSlot;
		}
	}
}
