using System;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The town scene root (a Town) with the town's shared state: detail mode, the selected player
	/// and the hiding of the animals; finds the players among the RealtimePlayerAllControl figures.
	/// </summary>
	public class Town2 : Town
	{
		private static bool townDetailModeFlag;
		private static long selectedPlayerId;

		[SerializeField]
		private RealtimePlayerAllControl realtimePlayerAllControl;

		private bool animalHideFlag;

		public static bool GetTownDetailModeFlag()
		{
			return townDetailModeFlag;
		}

		public static void SetTownDetailModeFlag(bool flag)
		{
			townDetailModeFlag = flag;
		}

		public static long GetSelectedPlayerId()
		{
			return selectedPlayerId;
		}

		public static void SetSelectedPlayerId(long userId)
		{
			selectedPlayerId = userId;
		}

		public bool GetAnimalHideFlag()
		{
			return animalHideFlag;
		}

		public void SetAnimalHideFlag(bool flag)
		{
			animalHideFlag = flag;
		}

		private RealtimePlayerAllControl Players
		{
			get
			{
				if (realtimePlayerAllControl == null)
				{
					realtimePlayerAllControl = FindObjectOfType<RealtimePlayerAllControl>();
				}
				return realtimePlayerAllControl;
			}
		}

		public bool ExistPlayer(long userId)
		{
			return Players != null && Players.GetPlayerGameObject(userId.ToString()) != null;
		}

		public bool ExistPlayerModel(long userId)
		{
			var player = Players == null ? null : Players.GetRealtimePlayerControl(userId.ToString());
			return player != null && player.ExistModel();
		}

		/// <summary>Shows this player in detail mode.</summary>
		public void SelectPlayerId(long userId)
		{
			SetSelectedPlayerId(userId);
			SetTownDetailModeFlag(true);
			if (Players != null)
			{
				Players.ChangeModelMode();
			}
		}

		/// <summary>Back from detail mode to the town.</summary>
		public void ResetPlayerId()
		{
			SetSelectedPlayerId(0L);
			SetTownDetailModeFlag(false);
			if (Players != null)
			{
				Players.ChangeModelMode();
			}
		}
	}

	/// <summary>The camera of the town scene; the town turns it on once the player stands in the town.</summary>
	public class TownCamera : MonoBehaviour
	{
	}

	/// <summary>
	/// The cameras of the town: the 3D camera, the 2D (UI) camera and the overview camera's
	/// control. Cameras not set are made under this object. While it is on, the player's taps go to
	/// TownTap.
	/// </summary>
	public class TownCamera2 : MonoBehaviour
	{
		/// <summary>
		/// The last one awoken, kept when it is destroyed (it then reads as null), so the actions
		/// torn down with the town after it still reset the camera and their taps.
		/// </summary>
		public static TownCamera2 Instance { get; private set; }

		[SerializeField]
		private Camera camera3d;

		[SerializeField]
		private Camera camera2d;

		[SerializeField]
		private TownSimpleModeCamera simpleModeCamera;

		private void Awake()
		{
			Instance = this;
			ChildObjects.FindOrCreate(this, ref camera3d, "Camera3D");
			if (camera2d == null)
			{
				ChildObjects.FindOrCreate(this, ref camera2d, "Camera2D");
				camera2d.orthographic = true;
			}
			if (simpleModeCamera == null)
			{
				simpleModeCamera = camera3d.gameObject.AddComponent<TownSimpleModeCamera>();
			}
		}

		private void OnEnable()
		{
			IT_Gesture.onShortTapE += TownTap.OnTap;
		}

		private void OnDisable()
		{
			IT_Gesture.onShortTapE -= TownTap.OnTap;
		}

		public static Camera Get3DCamera()
		{
			return Instance.camera3d;
		}

		public static Camera Get2DCamera()
		{
			return Instance.camera2d;
		}

		public static TownSimpleModeCamera GetTownSimpleModeCameraCtrl()
		{
			return Instance.simpleModeCamera;
		}
	}

	/// <summary>
	/// The overview camera: looks down on its target point from its height. While the target
	/// camera is off it eases toward the point set (leap time: how fast, per second).
	/// </summary>
	public class TownSimpleModeCamera : MonoBehaviour
	{
		[SerializeField]
		private float height = 30f;

		private Vector3 targetPoint;
		private float leapTime = 1f;
		private bool targetCameraEnable = true;

		public bool ReadyFlag { get; private set; }

		private void Start()
		{
			targetPoint = new Vector3(transform.position.x, 0f, transform.position.z);
			ReadyFlag = true;
		}

		private void LateUpdate()
		{
			Vector3 goal = targetPoint + Vector3.up * height;
			transform.position = targetCameraEnable ? goal : Vector3.Lerp(transform.position, goal, Mathf.Clamp01(leapTime * Time.deltaTime));
			transform.LookAt(targetPoint);
		}

		/// <summary>On, the camera stands over its point at once; off, it eases toward it.</summary>
		public void TargetCameraEnable(bool flag)
		{
			targetCameraEnable = flag;
		}

		public void SetTargetPoint(Vector3 point)
		{
			targetPoint = point;
		}

		public void SetLeapTime(float time)
		{
			leapTime = time;
		}

		public float GetHeight()
		{
			return height;
		}

		public void SetHeight(float value)
		{
			height = value;
		}
	}

	/// <summary>
	/// What a tap in the town does, while an action replaces it: a tap on the map or on a person
	/// (the handler answers true when it used the tap). SetDefaultTap puts the town's own back.
	/// </summary>
	public static class TownTap
	{
		/// <summary>
		/// The input plugin's short tap (TownCamera2 listens while it is on): what the 3D camera's
		/// ray meets goes to PersonTap when it is a figure of the town, else to MapTap.
		/// </summary>
		public static void OnTap(Vector2 position)
		{
			RaycastHit hit;
			if (!Physics.Raycast(TownCamera2.Get3DCamera().ScreenPointToRay(position), out hit, float.PositiveInfinity))
			{
				return;
			}
			var tap = hit.collider.GetComponentInParent<TownCharacterBaseControl>() != null ? PersonTap : MapTap;
			if (tap != null)
			{
				tap(hit);
			}
		}

		public static Func<RaycastHit, bool> MapTap { get; private set; }

		public static Func<RaycastHit, bool> PersonTap { get; private set; }

		public static void SetMapTap(Func<RaycastHit, bool> tap)
		{
			MapTap = tap;
		}

		public static void SetPersonTap(Func<RaycastHit, bool> tap)
		{
			PersonTap = tap;
		}

		public static void SetDefaultTap()
		{
			MapTap = null;
			PersonTap = null;
		}
	}

	/// <summary>A signboard of the town.</summary>
	public class TownSignboard : MonoBehaviour
	{
		public Vector3 Position
		{
			get { return transform.position; }
		}
	}

	/// <summary>The mark pointing the way in the town.</summary>
	public class TownDirectionMark : MonoBehaviour
	{
	}

	/// <summary>
	/// The home spots of the town map: the children of the spot root (this object when none is
	/// set), each with its position, facing and name ("chair", "back"...). Spot 0 is the entrance.
	/// </summary>
	public class TownMapLoader : MonoBehaviour
	{
		[SerializeField]
		private Transform homeMovePoint;

		private Transform Spots
		{
			get { return homeMovePoint != null ? homeMovePoint : transform; }
		}

		public int GetHomeMovePositionCount()
		{
			return Spots.childCount;
		}

		public Vector3 GetHomeMovePosition(int index)
		{
			return Spots.GetChild(index).position;
		}

		public Vector3 GetHomeMoveEulerAngles(int index)
		{
			return Spots.GetChild(index).eulerAngles;
		}

		public string GetHomeMoveName(int index)
		{
			return Spots.GetChild(index).name;
		}
	}
}
