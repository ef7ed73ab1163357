using System;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using Next.Character;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The user's own figure in the home: builds the player's character (CreatePlayerCharacterInfo
	/// then the character loader) under the model root, this object when none is set. ReadyFlag is
	/// set once the build has ended, whether the model came or not, so the home goes on.
	/// </summary>
	public class HomePlayerControl : MonoBehaviour, ICreatePlayerCharacterInfo
	{
		/// <summary>The move a home figure makes at its move point.</summary>
		public enum MotionCode
		{
			MoveIn = 1,
			MoveOut = 2,
		}

		[SerializeField]
		private GameObject createPersonModel;

		private CreatePlayerCharacterInfo createPlayerCharacterInfo;

		public bool ReadyFlag { get; private set; }

		/// <summary>Asks the animator for a move at a move point (parameters MovePoint and Motion).</summary>
		public static void SetMecanimMotion(Animator animator, MotionCode code, int movePointNumber)
		{
			animator.SetInteger(Constant.HomeAnimation.AnimatorParamHashes[0], movePointNumber);
			animator.SetInteger("Motion", (int)code);
		}

		private void OnEnable()
		{
			if (createPlayerCharacterInfo == null)
			{
				createPlayerCharacterInfo = gameObject.AddComponent<CreatePlayerCharacterInfo>();
				createPlayerCharacterInfo.CreateInfo(this);
			}
		}

		public void OnGetPlayerCharacterInformation(CreatePlayerCharacterInfo.Info info)
		{
			info.characterInfo.WeaponType = Constant.WeaponType.None;
			info.characterInfo.WeaponModelID = -1;
			LocalData.data.characterInfo = info.characterInfo;

			GameObject root = createPersonModel != null ? createPersonModel : gameObject;
			root.RequireComponent<CharacterLoader>().LoadFromPoolOrDownload(info.characterInfo)
				.Then(character =>
				{
					if (this != null && character != null)
					{
						TownUtility.ChangeParent(character.transform, root.transform);
						character.SetActive(true);
						var talk = GetComponent<HomeTalk>();
						if (talk != null)
						{
							talk.Initialize(HomePersonUtility.HomeCharacterType.Player, UniqueComponent<gv>.Instance.UserData.UserId, character, character.GetComponent<Animator>());
						}
						ReadyFlag = true;
					}
					return character;
				})
				.Catch(e =>
				{
					ReadyFlag = true;
				});
		}

		public void OnGetPlayerCharacterInformationError(long unitId)
		{
			ReadyFlag = true;
		}
	}

	/// <summary>
	/// The units standing in the home, one a move point: copies of the unit template (inactive,
	/// wired to the scene) made under this object for the user's units, those asked for first.
	/// Without a template no unit is shown.
	/// </summary>
	public class HomeUnitAllControl : MonoBehaviour
	{
		[SerializeField]
		private HomeUnitControl unitTemplate;

		[SerializeField]
		private HomeMapMovepoint homeMapMovepoint;

		[SerializeField]
		private int unitMax = 3;

		private readonly List<long> insertedIds = new List<long>();
		private readonly Dictionary<HomeUnitControl, int> movePoints = new Dictionary<HomeUnitControl, int>();
		private long notRemoveId;

		public bool ReadyFlag { get; private set; }

		/// <summary>The units in the home: the active units under this object.</summary>
		private IEnumerable<HomeUnitControl> Units
		{
			get { return GetComponentsInChildren<HomeUnitControl>(); }
		}

		private int PointCount
		{
			get { return Math.Min(unitMax, homeMapMovepoint == null ? 0 : homeMapMovepoint.GetMovePointCount()); }
		}

		public void StartUnitAllControl()
		{
			var ids = insertedIds.Concat(UniqueComponent<gv>.Instance.UserData.CharacterFormList.Select(form => form.Id)).Distinct();
			int point = 0;
			foreach (long id in ids)
			{
				if (point >= PointCount)
				{
					break;
				}
				create(id, point++);
			}
			insertedIds.Clear();
			ReadyFlag = true;
		}

		public HomeUnitControl GetHomeUnitControl(long unitId)
		{
			return Units.FirstOrDefault(unit => unit.UnitId == unitId);
		}

		public GameObject GetCharacterObject(long unitId)
		{
			var unit = GetHomeUnitControl(unitId);
			return unit == null ? null : unit.gameObject;
		}

		/// <summary>Brings the unit into the home, sending away one not kept when every point is taken.</summary>
		public void InsertCharacterId(long unitId)
		{
			if (GetHomeUnitControl(unitId) != null)
			{
				return;
			}
			if (!ReadyFlag)
			{
				insertedIds.Add(unitId);
				return;
			}
			var taken = Units.Where(unit => !unit.GetRemoveFlag()).ToList();
			int point = Enumerable.Range(0, PointCount).FirstOrDefault(n => !taken.Any(unit => movePointOf(unit) == n));
			if (taken.Count >= PointCount)
			{
				var leaving = taken.FirstOrDefault(unit => unit.UnitId != notRemoveId);
				if (leaving == null)
				{
					return;
				}
				leaving.SetRemoveFlag();
				point = movePointOf(leaving);
			}
			create(unitId, point);
		}

		/// <summary>This unit is not sent away (0: none kept).</summary>
		public void SetNotRemoveCharacter(long unitId)
		{
			notRemoveId = unitId;
		}

		private int movePointOf(HomeUnitControl unit)
		{
			int point;
			return movePoints.TryGetValue(unit, out point) ? point : -1;
		}

		private void create(long unitId, int movePointNumber)
		{
			if (unitTemplate == null)
			{
				return;
			}
			GameObject unit = Instantiate(unitTemplate.gameObject);
			unit.SetActive(false);
			TownUtility.ChangeParent(unit.transform, transform);
			unit.SetActive(true);
			var control = unit.GetComponent<HomeUnitControl>();
			movePoints[control] = movePointNumber;
			control.Initialize(unitId, false, movePointNumber);
		}
	}

	/// <summary>The names of the home's people: "type_id".</summary>
	public static class HomePersonUtility
	{
		/// <summary>Units of the user are the home's people (NPC).</summary>
		public enum HomeCharacterType
		{
			NPC = 0,
			Player = 1,
			Cam = 2,
			Unit = NPC,
		}

		public static string GetUniqId(HomeCharacterType type, long id)
		{
			return TownUtility.GetUniqId((TownUtility.TownCharacterType)type, id);
		}

		public static int GetHomeCharacterType(string uniqId)
		{
			return (int)TownUtility.GetCharacterType(uniqId);
		}

		public static long GetHomeCharacterID(string uniqId)
		{
			return TownUtility.GetCharacterId(uniqId);
		}

		/// <summary>
		/// Gives a character colliders to be tapped on: its head (the first part named "Head") and
		/// its body (the root). onAdd gets each collider's object, the object a tap marker stands on
		/// (the head) and whether it is the head.
		/// </summary>
		public static void AddCollision(Transform root, Action<GameObject, GameObject, bool> onAdd)
		{
			Transform head = root.GetComponentsInChildren<Transform>(true).FirstOrDefault(part => part.name.Contains("Head"));
			Transform marker = head != null ? head : root;
			if (head != null)
			{
				head.gameObject.RequireComponent<SphereCollider>();
				onAdd(head.gameObject, marker.gameObject, true);
			}
			root.gameObject.RequireComponent<CapsuleCollider>();
			onAdd(root.gameObject, marker.gameObject, false);
		}
	}

	/// <summary>The profile panel of a home unit; it is open while this object is active.</summary>
	public class HomeUnitProfile : MonoBehaviour
	{
		public long UnitId { get; set; }

		public bool GetProfileActivate()
		{
			return isActiveAndEnabled;
		}
	}

	/// <summary>The move points of the home: the children of this object.</summary>
	public class HomeMapMovepoint : MonoBehaviour
	{
		public class MoveObjectInfo
		{
			public Vector3 MovePoint;
		}

		public int GetMovePointCount()
		{
			return transform.childCount;
		}

		public MoveObjectInfo GetMoveObjectInfo(int movePointNumber)
		{
			return new MoveObjectInfo { MovePoint = transform.GetChild(movePointNumber).position };
		}
	}

	/// <summary>
	/// Taps of the home screen (the input plugin's short tap, cast as a ray from the 3D camera): on
	/// an object (TapEvent handlers answer true when they used it; a unit's tap no handler used
	/// opens its profile) or on nothing (FreeTapEvent, with the screen position). While a unit is
	/// set, only that unit can be tapped.
	/// </summary>
	public class HomeTap : MonoBehaviour
	{
		public delegate bool TapEventHandler(GameObject gobj);

		public delegate void FreeTapEventHandler(Vector2 position);

		public static event TapEventHandler TapEvent;

		public static event FreeTapEventHandler FreeTapEvent;

		[SerializeField]
		private Camera camera3d;

		[SerializeField]
		private HomeUnitProfile homeUnitProfile;

		public long TapUserCharacterFormId { get; private set; }

		private void OnEnable()
		{
			IT_Gesture.onShortTapE += onTap;
		}

		private void OnDisable()
		{
			IT_Gesture.onShortTapE -= onTap;
		}

		private void onTap(Vector2 position)
		{
			RaycastHit hit;
			GameObject tapped = Physics.Raycast(camera3d.ScreenPointToRay(position), out hit, float.PositiveInfinity) ? hit.collider.gameObject : null;
			PersonId person = tapped == null ? null : tapped.GetComponent<PersonId>();
			bool unit = person != null && !person.PlayerFlag;
			if (TapUserCharacterFormId != 0 && !(unit && person.Id == TapUserCharacterFormId))
			{
				return;
			}
			if (tapped != null && TapEvent != null && TapEvent.GetInvocationList().Cast<TapEventHandler>().Any(handler => handler(tapped)))
			{
				return;
			}
			if (unit)
			{
				homeUnitProfile.UnitId = person.Id;
				homeUnitProfile.gameObject.SetActive(true);
			}
			else if (FreeTapEvent != null)
			{
				FreeTapEvent(position);
			}
		}

		public void SetTapUserCharacterFormId(long unitId)
		{
			TapUserCharacterFormId = unitId;
		}
	}
}
