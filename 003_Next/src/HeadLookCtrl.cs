/*
 * Drives a character Animator from a peer object's yaw. Each frame it first searches its child
 * transforms for the head and pelvis bones; once both are found it fetches the Animator and starts
 * the neutral state. After that it turns the peer's local Y rotation into a 0–1 "Direction" float.
 * Once per second it may also trigger a one-off motion, and it clears the trigger after the action
 * state starts.
 */
using UnityEngine;
using System.Collections;

namespace Next
{
	public class HeadLookCtrl : MonoBehaviour
	{
		private GameObject HeadScale = null;
		public float MaxYawingAngle = 45f;	//	ヨー方向の最大値
		public float MaxPitchingAngle = 30f;
		public Peering peer;

		Vector3 v1;
		Vector3 v2;
		Vector3 v3;

		int nSetLocalRot = 0;
		Animator animCtrl = null;
		float timeleft = 0f;
		string AnimVal = "Direction";

		// Update is called once per frame
		void Update () 
		{

			timeleft -= Time.deltaTime;
			if( animCtrl != null)
			{
				if( timeleft <= 0.0 )
				{
					timeleft = 1.0f;
					int motion = 0;
					// Random.Range with ints excludes 15, so this is roughly one chance in fifteen
					// per second. Holding LeftControl in the Windows editor suppresses it.
					if( Random.Range(0,15) == 0 )
					{
						motion = 1;
						if (Application.platform == RuntimePlatform.WindowsEditor)
						{
							if( Input.GetKey (KeyCode.LeftControl) )
							{
								motion = 0;
							}
						}
					}
					animCtrl.SetInteger( Animator.StringToHash("Motion"), motion );
				}

				// フレームが切り替わった時に、モーションアンロックが発動していたら一旦0に戻す
				if( animCtrl.GetCurrentAnimatorStateInfo(0).IsName("action_000") && animCtrl.GetInteger( Animator.StringToHash("Motion") ) == 1 )
				{
					animCtrl.SetInteger( Animator.StringToHash("Motion"), 0 );
				}
			}

			HeadLookByAnimator ();
		}
	
		public System.Collections.IEnumerator WaitLoad()
		{
			yield return new WaitForSeconds(0.1f);
		}
		public void GetAnimCtrl()
		{
			GameObject Model = GameObject.Find("CombinedCustomCharacter");
			if( Model == null) 
			{
				if( transform.childCount > 0 ) 
				{
					Model = transform.GetChild(0).gameObject;
				}
			}

			// Either the named scene object or a first child must exist here. Setting 0.5 centres
			// the Direction parameter.
			animCtrl = Model.GetComponent<Animator> ();

			int val = Animator.StringToHash (AnimVal);
			animCtrl.SetFloat (val, 0.5f);
		}

		void HeadLookByAnimator()
		{
			if (HeadScale == null) 
			{
				Transform[] transforms = gameObject.GetComponentsInChildren<Transform>();
				foreach( var tr in transforms)
				{
					if( tr.name.EndsWith("Head Scale") )
					{
						HeadScale = tr.gameObject;
						v3 = HeadScale.transform.localRotation.eulerAngles;
						nSetLocalRot += 1;
					}
					if( tr.name.EndsWith("Pelvis") )
					{
						nSetLocalRot += 1;
					}
					if (nSetLocalRot == 2) 
					{
						GetAnimCtrl ();
						animCtrl.Play ("neutral_000");
						break;
					}
				}
			} 
			else 
			{
				// If the first scan matched the head but not the pelvis, HeadScale is already set
				// and the count stays below 2, so head tracking never runs.
				if (nSetLocalRot < 2) 
				{
					return;
				}
				float angle = peer.gameObject.transform.localRotation.eulerAngles.y;

				OrganizeDataHolder.dbgline = angle.ToString();

				// Flips the yaw by half a turn, so a peer at 0° gives 180°, the centre of the
				// range below.
				angle += 180;
				if (angle > 360f) 
				{
					angle -= 360f;
				}
				OrganizeDataHolder.dbgline = OrganizeDataHolder.dbgline + " => " +angle.ToString();
				v3.y = angle;

				v3.x = angle;

				float val = 0;
				// Maps angle to 0–1 in two pieces that meet at 20° and 340°. For example, 10°
				// gives 0.25, 350° gives 0.75, 180° gives 0.5, 20° gives 0 and 340° gives 1.
				if(angle < 20 || angle> 340 )
				{
					angle = angle > 180 ? angle - 360 : angle;
					angle = angle / 20;
					val = 0.5f - angle/2;
				} 
				else 
				{
					angle = (angle - 20) /160 - 1;
					val = 0.5f + angle/2;
				}
				v3.y = val;
				val = Mathf.Clamp01 (val);

				if (animCtrl != null) 
				{
					int nKey = Animator.StringToHash (AnimVal);
					animCtrl.SetFloat (nKey, val);
					v3.z = animCtrl.GetFloat (nKey);
				}
			}
		}

	}
}
