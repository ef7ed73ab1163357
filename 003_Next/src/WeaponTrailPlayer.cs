/*
 * Plays per-attack weapon trails by cloning each party member's existing MeleeWeaponTrail under
 * its weapon bone and then timing the clone out. Start runs a coroutine that waits for player
 * setup and then keeps one TrailReference per unit that has a trail under a wep_L or wep_R bone.
 * Play creates clones for the chosen hands, and Update counts each one down with the battle time
 * scale and destroys it once its time is spent. TrailReference reads Instance, which Awake sets.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Next
{
	public class WeaponTrailPlayer : MonoBehaviour
	{
		#region Class
		/// <summary>
		/// A per-character cache of the transforms that hold that character's weapon trails, found
		/// once when the reference is built.
		/// </summary>
		private class TrailReference
		{
			public CharacterCtrl CharaCtrl;
			public Transform LeftTrailParent;
			public Transform RightTrailParent;

			public TrailReference( CharacterCtrl Ctrl )
			{
				this.CharaCtrl = Ctrl;
				System.Collections.Generic.List<Transform> OneList = new System.Collections.Generic.List<Transform>();
				var trailList = this.CharaCtrl.GetComponentsInChildren<MeleeWeaponTrail>();
				foreach( var trail in trailList )
				{
					OneList.Add( trail.transform );
					// The original trails are switched off so that they serve only as templates
					// for the clones made in CreateTrailEmitter.
					this.StopOriginalTrail( trail );
					this.InitializeMaterialByElement( trail, this.CharaCtrl );
				}

				foreach( var one in OneList )
				{
					// The bone name is checked on the trail's grandparent, but the trail's parent
					// is what gets stored; when several trails sit under one bone, the last one
					// found wins.
					if( one.transform.parent.parent.name == WeaponParentBoneName_L )
					{
						this.LeftTrailParent = one.parent;
					}
					if( one.transform.parent.parent.name == WeaponParentBoneName_R )
					{
						this.RightTrailParent = one.parent;
					}
				}
			}
			public Constant.WeaponType Weapon
			{
				get
				{
					return this.CharaCtrl.Status.Weapon;
				}
			}
			public bool IsTrailEnable
			{
				get
				{
					if( this.LeftTrailParent != null ) return true;
					if( this.RightTrailParent != null ) return true;
					return false;
				}
			}
			void InitializeMaterialByElement( MeleeWeaponTrail Trail, CharacterCtrl Ctrl )
			{
				// Element values start at one, so element 1 selects material 0;
				// WeaponTrailMaterials needs an entry for every element in use.
				Trail._Material = WeaponTrailPlayer.Instance.WeaponTrailMaterials[ ( int )Ctrl.Status.Element - 1 ];
				Trail._Colors = null;
			}
			void StopOriginalTrail( MeleeWeaponTrail Trail )
			{
				Trail.enabled = false;
			}
		}

		private class TrailStatus
		{
			public MeleeWeaponTrail Trail;
			public WeaponTrailParameter Parameter;
			public float ExistTime;
			public Transform Parent;

			public TrailStatus( MeleeWeaponTrail SetTrail, WeaponTrailParameter SetParam, Transform SetParent )
			{
				this.Trail = SetTrail;
				this.Parameter = SetParam;
				this.Parent = SetParent;
				// Example: a Duration of 0.3 and a FadeTime of 0.2 give 0.5 seconds of lifetime
				// before the clone is destroyed.
				this.ExistTime = SetParam.Duration + this.Parameter.FadeTime;
			}
			public bool IsExist
			{
				get
				{
					return this.ExistTime > 0f;
				}
			}
			public void DestroyTrail()
			{
				if( this.Trail != null ) Object.Destroy( this.Trail.gameObject );
			}
		}
		#endregion

		#region Variable

		public Material[] WeaponTrailMaterials;

		static readonly string WeaponParentBoneName_L = "wep_L";
		static readonly string WeaponParentBoneName_R = "wep_R";

		List<TrailReference> listTrailReference = new List<TrailReference>();
		List<TrailStatus> listTrailStatus = new List<TrailStatus>();
		#endregion
		#region Property
		public static WeaponTrailPlayer Instance
		{
			get;
			private set;
		}
		#endregion

		void Awake()
		{
			if( WeaponTrailPlayer.Instance == null )
			{
				WeaponTrailPlayer.Instance = this;
			}
		}
		void Start()
		{
			this.StartCoroutine( this.InitializePlayerWeaponTrail() );
		}
		void Update()
		{
			foreach( var status in this.listTrailStatus )
			{
				this.UpdateTrailExist( status );
			}
			// Expired entries are removed after the loop, because removing them inside the foreach
			// would invalidate the enumerator.
			this.listTrailStatus.RemoveAll( ( TrailStatus status ) =>
			{
				return !status.IsExist;
			} );
		}
		IEnumerator InitializePlayerWeaponTrail()
		{
			while( !BattleViewData.ToReadInstance.IsSetupPlayerStatus )
			{
				yield return null;
			}
			foreach( var player in BattleParty.Instance.Units )
			{
				TrailReference trail = new TrailReference( player );
				if( trail.IsTrailEnable )
				{
					this.listTrailReference.Add( trail );
				}
			}
			yield break;
		}

		void UpdateTrailExist( TrailStatus Status )
		{
			// This uses scaled time: at a MasterTimeScale of 0.5, a 0.5 second trail lasts one
			// real second, and at 0 it never expires.
			Status.ExistTime -= Time.deltaTime * TimeCtrl.Instance.MasterTimeScale;
			if( !Status.IsExist )
			{
				Status.DestroyTrail();
			}
		}

		public void Play( WeaponTrailParameter Parameter, CharacterCtrl Ctrl )
		{
			TrailReference tr = this.GetTrailReference( Ctrl );
			if( tr == null ) return;

			// play left hand trail
			if( Parameter.Either == WeaponTrailParameter.EitherHandWeaponHave.None ||
				Parameter.Either == WeaponTrailParameter.EitherHandWeaponHave.Both )
			{
				// A value of None plays the left trail only.
				PlayOneTrail( Parameter, tr.LeftTrailParent );
			}
			// play right hand trail
			if( Parameter.Either == WeaponTrailParameter.EitherHandWeaponHave.RightOnly ||
				Parameter.Either == WeaponTrailParameter.EitherHandWeaponHave.Both )
			{
				PlayOneTrail( Parameter, tr.RightTrailParent );
			}
		}
		void PlayOneTrail( WeaponTrailParameter Param, Transform Parent )
		{
			if( Parent == null ) { return; }
			// Object create
			GameObject newTrail = this.CreateTrailEmitter( Parent );
			if( newTrail == null )
			{
				return;
			}
			MeleeWeaponTrail newEmitter = newTrail.GetComponent<MeleeWeaponTrail>();
			// setting emitter
			newEmitter.enabled = true;
			newEmitter.Emit = true;
			newEmitter.AutoDestruct = true;
			newEmitter.EmitTime = Param.Duration;
			newEmitter.LifeTime = Param.FadeTime;
			this.listTrailStatus.Add( new TrailStatus( newEmitter, Param, Parent ) );
		}
		GameObject CreateTrailEmitter( Transform Parent )
		{
			GameObject prefab = null;
			MeleeWeaponTrail[] list = Parent.GetComponentsInChildren<MeleeWeaponTrail>();
			// This returns null when the bone holds no trail, and PlayOneTrail then skips that
			// hand.
			if( list.GetLength( 0 ) != 0 )
			{
				prefab = list[ 0 ].gameObject;
			}
			else
			{
				return null;
			}
			GameObject newGameObj = Instantiate( prefab ) as GameObject;
			// Zeroed local position and rotation with unit scale place the clone at the weapon
			// bone's origin, so it moves with the weapon.
			this.SetParent( newGameObj.transform, Parent );
			return newGameObj;
		}
		TrailReference GetTrailReference( CharacterCtrl Ctrl )
		{
			return this.listTrailReference.Find( ( TrailReference a ) =>
			{
				return a.CharaCtrl == Ctrl;
			} );
		}
		void SetParent( Transform Child, Transform Parent )
		{
			Child.SetParent( Parent );
			Child.localPosition = Vector3.zero;
			Child.localRotation = Quaternion.identity;
			Child.localScale = Vector3.one;
		}
	}
}
