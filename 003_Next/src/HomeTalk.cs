/*
 * Makes home characters turn toward one another in pairs by driving the animator's Dir, Mirror and
 * Talk parameters. Initialize gives each instance an ID string from HomePersonUtility, End clears
 * it, and Update does nothing while it is null. Pairing is a handshake:
 * selectConversationalPartner picks a random HomeTalk and calls its SetConversationalPartner, and
 * faceEachOther keeps turning only while the partner still names this ID. checkProfileTarget runs
 * first each frame and can point an NPC at the camera.
 */
using UnityEngine;
using System.Collections.Generic;


namespace Next
{
	public class HomeTalk : MonoBehaviour
	{
		[SerializeField] private HomeUnitAllControl		unitRoot		= null;
		[SerializeField] private HomePlayerControl		player			= null;
		[SerializeField] private Camera					cameraObject	= null;
		[SerializeField] private HomeUnitProfile		homeUnitProfile	= null;

		public string			uniqId;
		public string			targetUniqId;

		private Animator		animBaseCtrl	= null;
		private GameObject		characterObj	= null;
		private float			waitTime		= 0.0f;

		bool					oneShotAnimation = true;

		protected void OnDestroy()
		{
			animBaseCtrl	= null;
			characterObj	= null;
		}

		protected void Awake()
		{
			uniqId			= null;
			targetUniqId	= null;
			waitTime		= 0.0f;
		}

		protected void Update()
		{
			if(uniqId == null)
			{
				return;
			}

			checkProfileTarget();

			// 向き直りしてる
			if(!faceEachOther())
			{
				waitTime -= Time.deltaTime;

				if(waitTime < 0.0f)
				{
					// 対象選択
					selectConversationalPartner();

					// 測定して対象いたら待機時間設定してこっちが向く
					if(targetUniqId != null)
					{
						// The countdown is paused while a target is held, so this 1 to 5 second
						// delay applies after the pair separates.
						waitTime = Random.Range(1.0f, 5.0f);
					}
					else
					{
						// いなかったら即再挑戦
						waitTime = 0.0f;
					}
				}
			}
		}

		/// <summary>
		/// Returns the signed yaw from this character's facing to gobj on the horizontal plane,
		/// divided by angleLimit. The angle is folded into [-180, 180), and a negative angle past
		/// the limit is flipped positive. With a limit of 170: +90° gives 90/170, and -175° gives
		/// 175/170.
		/// </summary>
		private float getTargetWeight(GameObject gobj, float angleLimit)
		{
			if(gobj == null)
			{
				return 0.0f;
			}

			Vector3 myPos		= new Vector3(characterObj.transform.position.x,		0.0f, characterObj.transform.position.z);
			Vector3 targetPos	= new Vector3(gobj.transform.position.x,				0.0f, gobj.transform.position.z);
			Quaternion rot		= Quaternion.LookRotation(targetPos - myPos);
			float frot			= ((rot.eulerAngles.y - characterObj.transform.eulerAngles.y) + 360.0f) % 360.0f;

			if(frot >= 180.0f)
			{
				frot = -(360.0f - frot);
			}
			if(angleLimit < Mathf.Abs(frot) && frot < 0.0f)
			{
				frot = -frot;
			}

			return frot / angleLimit;
		}

		// gobjが対象でいいか？
		private bool checkConversationalPartner(GameObject gobj)
		{
			// True only when gobj's HomeTalk currently names this character as its partner, so the
			// pairing is mutual.
			if(gobj != null)
			{
				HomeTalk targetTalk = gobj.GetComponent<HomeTalk>();

				if(targetTalk != null)
				{
					string target = targetTalk.GetConversationalPartner();

					if(target != null && target.Equals(uniqId))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Steps from toward to by at most |a| without overshooting, so it is a fixed-rate move.
		/// Example: from 10 to 90 with a 2.8 gives 12.8, and from 89 it gives 90.
		/// </summary>
		private float lerp(float from, float to, float a)
		{
			a = Mathf.Abs(a);
			if(from < to)
			{
				from += a;
				from = (from > to) ? to : from;
			}
			else if(from > to)
			{
				from -= a;
				from = (from < to) ? to : from;
			}
			return from;
		}

		// 対象向いてる
		private bool faceEachOther()
		{
			// This is the only false return, so Update's countdown runs only while no target is
			// held.
			if(targetUniqId == null)
			{
				return false;
			}

			GameObject targetObj	= null;
			int targetType			= HomePersonUtility.GetHomeCharacterType(targetUniqId);

			if(targetType == (int)HomePersonUtility.HomeCharacterType.NPC)
			{
				targetObj = unitRoot.GetCharacterObject(HomePersonUtility.GetHomeCharacterID(targetUniqId));
			}
			else if(targetType == (int)HomePersonUtility.HomeCharacterType.Player)
			{
				targetObj = player.gameObject;
			}
			else if(targetType == (int)HomePersonUtility.HomeCharacterType.Cam)
			{
				targetObj = cameraObject.gameObject;
			}

			// The partner no longer points back, so it is released; a camera target is exempt from
			// the mutual check.
			if(!checkConversationalPartner(targetObj) && (targetType != (int)HomePersonUtility.HomeCharacterType.Cam))
			{
				if(targetUniqId != null)
				{
					// "0_0" keeps targetUniqId non-null while Dir eases back to 0, so the
					// countdown stays paused and SetConversationalPartner refuses any other ID.
					targetUniqId = "0_0";
					float dir = animBaseCtrl.GetFloat("Dir");
					animBaseCtrl.SetFloat("Dir", lerp(dir, 0.0f, Time.deltaTime * 170.0f));
					// dir was read before this frame's step, so END is set one frame after Dir
					// reaches 0.
					if(dir == 0.0f)
					{
						animBaseCtrl.SetInteger(Constant.HomeAnimation.AnimatorParamHashes[(int)(Constant.HomeAnimation.AnimatorParamKind.Talk)], (int)Constant.HomeAnimation.TalkState.END);
						targetUniqId = null;
					}
				}
				return true;
			}

			// Multiplying by the same 170 gives back the signed angle. Dir moves toward it by 170
			// units per second, and Mirror marks negative angles.
			float weight = getTargetWeight(targetObj, 170.0f) * 170.0f;
			animBaseCtrl.SetFloat("Dir", lerp(animBaseCtrl.GetFloat("Dir"), weight, Time.deltaTime * 170.0f));
			animBaseCtrl.SetBool("Mirror", weight < 0 ? true : false);
			return true;
		}

		// 対象を抽選する
		private void selectConversationalPartner()
		{
			if(uniqId == null)
			{
				return;
			}

			targetUniqId = "0_0";

			List<HomeTalk> selectList = new List<HomeTalk>();

			Transform tr = unitRoot.gameObject.transform;
			// Candidates are the direct children of unitRoot that carry a HomeTalk, plus the
			// player, excluding this object.
			foreach(Transform tr2 in tr)
			{
				HomeTalk talk = tr2.GetComponent<HomeTalk>();
				if(talk != null && talk.gameObject != gameObject && !selectList.Contains(talk))
				{
					selectList.Add(talk);
				}
			}

			{
				HomeTalk talk = player.gameObject.GetComponent<HomeTalk>();
				if(talk != null && talk.gameObject != gameObject && !selectList.Contains(talk))
				{
					selectList.Add(talk);
				}

				if(0 < selectList.Count)
				{
					int r = Random.Range(0, selectList.Count);
					r %= selectList.Count;
					// Only one draw is made. A disabled pick leaves the target null, and Update
					// retries next frame because waitTime is 0.
					if(selectList[r].enabled)
					{
						targetUniqId = selectList[r].SetConversationalPartner(uniqId);
						if(targetUniqId != null)
						{
							animBaseCtrl.SetInteger(Constant.HomeAnimation.AnimatorParamHashes[(int)(Constant.HomeAnimation.AnimatorParamKind.Talk)], (int)Constant.HomeAnimation.TalkState.START);
						}
						return;
					}
				}
				targetUniqId = null;
			}
		}

		// 指定したuidに向く処理要求、拒否されるケースあり
		public string SetConversationalPartner(string uid)
		{
			if(uniqId == null)
			{
				return null;
			}

			// Accepts when free, or confirms again when already paired with uid; a character busy
			// with anyone else returns null.
			if(targetUniqId != null)
			{
				if(targetUniqId.Equals(uid))
				{
					return uniqId;
				}
			}
			else
			{
				animBaseCtrl.SetInteger(Constant.HomeAnimation.AnimatorParamHashes[(int)(Constant.HomeAnimation.AnimatorParamKind.Talk)], (int)Constant.HomeAnimation.TalkState.START);
				targetUniqId = uid;
				return uniqId;
			}
			return null;
		}

		// 会話対象は？
		public string GetConversationalPartner()
		{
			if(uniqId == null)
			{
				return null;
			}
			return targetUniqId;
		}

		// 初期化
		public void Initialize(HomePersonUtility.HomeCharacterType charaType, long id, GameObject characterObj, Animator ani)
		{
			this.characterObj	= characterObj;
			animBaseCtrl		= ani;
			uniqId				= HomePersonUtility.GetUniqId(charaType, id);

		}

		public void End()
		{
			if(uniqId != null)
			{
				if(animBaseCtrl != null)
				{
					animBaseCtrl.SetInteger(Constant.HomeAnimation.AnimatorParamHashes[(int)(Constant.HomeAnimation.AnimatorParamKind.Talk)], (int)Constant.HomeAnimation.TalkState.NONE);
				}
				// Partners then get null from GetConversationalPartner and release this character
				// in their faceEachOther.
				uniqId = null;
			}
		}

		private void checkProfileTarget()
		{
			// Only NPCs react to the profile. The NPC whose ID matches the active profile's UnitId
			// targets the camera every frame, and ATTRACT is set once per display through
			// oneShotAnimation.
			if(HomePersonUtility.GetHomeCharacterType(uniqId) == (int)HomePersonUtility.HomeCharacterType.NPC)
			{
				if(homeUnitProfile.GetProfileActivate())
				{
					if(homeUnitProfile.UnitId == HomePersonUtility.GetHomeCharacterID(uniqId))
					{
						targetUniqId = HomePersonUtility.GetUniqId(HomePersonUtility.HomeCharacterType.Cam, 0);
						if(oneShotAnimation)
						{
							oneShotAnimation = false;
							if(animBaseCtrl != null)
							{
								animBaseCtrl.SetInteger(Constant.HomeAnimation.AnimatorParamHashes[(int)Constant.HomeAnimation.AnimatorParamKind.Talk], (int)Constant.HomeAnimation.TalkState.ATTRACT);
							}
						}
					}
				}
				else
				{
					// When the profile closes, a camera target is dropped with Talk NONE, while a
					// character partner is kept.
					if(targetUniqId != null)
					{
						oneShotAnimation = true;
						if(HomePersonUtility.GetHomeCharacterType(targetUniqId) == (int)HomePersonUtility.HomeCharacterType.Cam)
						{
							if(animBaseCtrl != null)
							{
								animBaseCtrl.SetInteger(Constant.HomeAnimation.AnimatorParamHashes[(int)Constant.HomeAnimation.AnimatorParamKind.Talk], (int)Constant.HomeAnimation.TalkState.NONE);
							}
							targetUniqId = null;
						}
					}
				}
			}
			else
			{
				oneShotAnimation = true;
			}

		}
	}
}
