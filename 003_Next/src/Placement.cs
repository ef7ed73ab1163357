using System;
using System.Collections.Generic;
using Bellero;
using Model.Master;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>The finds placed in the town: one claim to the server at a time.</summary>
	public static class Placement
	{
		/// <summary>A claim of a find is on its way to the server.</summary>
		public static bool ApiBusy { get; set; }

		/// <summary>The user town find id a find object is named by ("12" or "Find_12"); 0 for any other name.</summary>
		public static long ObjectNameToId(string name)
		{
			long id;
			return long.TryParse(name.Substring(name.LastIndexOf('_') + 1), out id) ? id : 0L;
		}
	}

	public class PlacementData
	{
		/// <summary>What a find gave, for the label shown over it.</summary>
		public enum PlacementDataType
		{
			Item,
			Exp,
		}
	}

	/// <summary>A label with an icon shown for a while at a point of the town.</summary>
	public class PlacementPanelDraw : MonoBehaviour
	{
		[SerializeField]
		private float showSecond = 2f;

		public PlacementData.PlacementDataType Type { get; private set; }

		public void Set(string spriteName, string text, Vector3 position, PlacementData.PlacementDataType type)
		{
			Type = type;
			transform.position = position;
			var sprite = GetComponentInChildren<UISprite>(true);
			if (sprite != null)
			{
				sprite.spriteName = spriteName;
			}
			var label = GetComponentInChildren<UILabel>(true);
			if (label == null)
			{
				label = new GameObject("Label").AddComponent<UILabel>();
				TownUtility.ChangeParent(label.transform, transform);
			}
			label.text = text;
			Destroy(gameObject, showSecond);
		}
	}

	/// <summary>
	/// The gold counter of the town: shows the user's gold, and takes the gold of each coin that
	/// flies into it. The counter's label is made under this object when none is set.
	/// </summary>
	public class PlacementGoldRoot : MonoBehaviour
	{
		[SerializeField]
		private UILabel goldLabel;

		private long gold;

		private void Awake()
		{
			if (goldLabel == null)
			{
				goldLabel = new GameObject("Gold").AddComponent<UILabel>();
				TownUtility.ChangeParent(goldLabel.transform, transform);
			}
		}

		private void Start()
		{
			gold = UniqueComponent<gv>.Instance.UserData.Gold;
			goldLabel.text = gold.ToString();
		}

		public void AddGold(long value)
		{
			gold += value;
			goldLabel.text = gold.ToString();
		}

		public Vector3 GetGoldLabelPosition()
		{
			return goldLabel.transform.position;
		}
	}

	/// <summary>A 2D (UI) object kept over a point of the 3D town.</summary>
	public class TownUIPanel3DTo2D : MonoBehaviour
	{
		private Camera camera3d;
		private Camera camera2d;

		public void Initialize(Camera camera3d, Camera camera2d, GameObject root2d)
		{
			this.camera3d = camera3d;
			this.camera2d = camera2d;
			if (root2d != null)
			{
				TownUtility.ChangeParent(transform, root2d.transform);
			}
		}

		public void SetPosition(Vector3 worldPosition)
		{
			Vector3 screen = camera3d.WorldToScreenPoint(worldPosition);
			Vector3 position = camera2d.ScreenToWorldPoint(new Vector3(screen.x, screen.y, 0f));
			transform.position = new Vector3(position.x, position.y, transform.position.z);
		}
	}

	/// <summary>Master rows the town actions read; a requestor destroyed meanwhile rejects the promise.</summary>
	public static class MasterData
	{
		private class ItemListener : IGetItemListListener
		{
			public Action<List<Item>> OnGot;

			public void OnGetItemList(List<Item> list)
			{
				OnGot(list);
			}
		}

		public static Promise<List<Item>> GetMasterItemList(MonoBehaviour requestor)
		{
			return Alive(requestor, Promisify.Fetch<Item>(onGot => RequestHelper.GetItemList(new ItemListener { OnGot = onGot }, null)));
		}

		public static Promise<List<ParsedTownFindMaterial>> GetMasterTownFindMaterialList(MonoBehaviour requestor)
		{
			return Alive(requestor, Promisify.Fetch<ParsedTownFindMaterial>(onGot =>
				RequestHelper.GetParsedTownFindMaterialListVer2(new RequestHelper.Listeners.TownFindMaterial(onGot), null)));
		}

		private static Promise<T> Alive<T>(MonoBehaviour requestor, Promise<T> fetch)
		{
			return fetch.Then(list => requestor == null ? Promise.Reject<T>(new AssetRequestCanceledException()) : Promise.Resolve(list));
		}
	}
}
