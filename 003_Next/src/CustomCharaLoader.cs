/*
 * Loads a customizable character model and its weapons, then attaches the model under this
 * GameObject. CustomCharaInfo carries part and weapon IDs; the first Load overload copies them
 * onto a CustomCharacterParameter asset loaded by path and passes it to the second overload. That
 * overload stores the parameter and version, starts one model-generation coroutine chosen by base
 * type, starts weapon loading, and starts WaitLoading. WaitLoading polls the model-loaded flag,
 * then reparents and places the model. ChangeWeapon edits the stored parameter in place and
 * reloads the weapons.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


namespace Next
{
	public class CustomCharaInfo
	{
		public int	WeaponBsId;						//!< 大剣の武器ID
		public int	WeaponDsId;						//!< 二刀の武器ID
		public int	WeaponStId;						//!< 杖の武器ID
		/// <summary>
		/// Unlike the other IDs, which default to 0, both append card IDs start at -1.
		/// </summary>
		public int	ApendId1  = -1;							//!< アペンドカード１
		public int	ApendId2  = -1;							//!< アペンドカード２
		public Constant.BaseModelType	BaseType;					//!< ベースキャラ
		public int		HairId;								//!< 髪
		public int		FaceId;								//!< 顔
		public int		UBodyId;							//!< 上半身
		public int		LBodyId;							//!< 下半身
		public Constant.WeaponType	WeaponType = Constant.WeaponType.Heavy;    //!< 装備した武器タイプ

		[Serializable]
		public class Version
		{
			public string	WeaponBsVer = "0";				//!< 大剣の武器のバージョン
			public string	WeaponDsVer = "0";				//!< 二刀の武器のバージョン
			public string	WeaponStVer = "0";				//!< 杖の武器のバージョン
			public string	Apend1Ver = "0";						//!< アペンドカード１
			public string	Apend2Ver = "0";						//!< アペンドカード２
			public string	HairVer   = "0";						//!< 髪のバージョン
			public string	FaceVer   = "0";						//!< 顔のバージョン
			public string	UBodyVer  = "0";						//!< 上半身のバージョン
			public string	LBodyVer  = "0";						//!< 下半身のバージョン
			public string	BaseVer   = "0";						//!< キャラのバージョン
		}


		public class CharGenerateAssets
		{
			public GameObject                   BaseGeneObj = null;					//!< ベース部分ジェネレータオブジェクト
			public GameObject                   HairGeneObj = null;					//!< 髪部分ジェネレータオブジェクト
			public GameObject                   FaceGeneObj = null;					//!< 顔部分ジェネレータオブジェクト
			public GameObject                   UBodyGeneObj = null;					//!< 上半身部分ジェネレータオブジェクト
			public GameObject                   LBodyGeneObj = null;					//!< 下半身部分ジェネレータオブジェクト
			public List<Transform>              BaseBoneList = null;					//!< ボーンリスト
			public GameObject[]                 GeneObjArray = null;					//!< オブジェクトの配列（スワップ用）
			public GameObject                   BaseGeneObjInstance = null;				//!< 生成したベースキャラのインスタンス
		}
	}

	public class CustomCharaLoader : MonoBehaviour {

		/// <summary>
		/// キャラクターが読込終わったか
		/// </summary>
		public bool IsLoaded
		{
			get{
				return _CustomChar.IsEndModelLoad;
			}
		}
		/// <summary>
		/// キャラクターのスクリプト
		/// </summary>
		public CustomCharacter CustomChar
		{
			get { return _CustomChar; }
		}

		/// <summary>
		/// キャラクターのロードをしたパラメータ
		/// </summary>
		public CustomCharacterParameter CharaInfo
		{
			get { return _CharInfo; }
		}
		/// <summary>
		/// キャラクターのロードをしたパラメータのバージョン
		/// </summary>
		public CustomCharacterParameter.Version CharaVer
		{
			get { return _CharVer; }
		}
		/// <summary>
		/// キャラクターモデルのゲームオブジェクト
		/// </summary>
		public GameObject CustomCharObj
		{
			get { return CustomChar.CharaObj; }
		}

		/// <summary>
		/// フルオーダーキャラをロードする
		/// </summary>
		/// <param name="info">場合キャラ情報</param>
		/// <param name="Version">場合キャラバージョン</param>
		public void Load(CustomCharaInfo info, CustomCharacterParameter.Version Version = null )
		{
			// The copy and the forwarded Load both run inside the callback, so the second overload
			// receives this asset with info's IDs and the caller's Version, which may still be
			// null.
			ScriptableObjectLoader.Load<CustomCharacterParameter>("Data/Battle/Player/param_player_model_0001_0002" , delegate(CustomCharacterParameter param){
				param.WeaponType = info.WeaponType;
				param.WeaponBsId = info.WeaponBsId;
				param.WeaponDsId = info.WeaponDsId;
				param.WeaponStId = info.WeaponStId;
				param.ApendId1 = info.ApendId1;
				param.ApendId2 = info.ApendId2;
				param.BaseType = info.BaseType;
				param.HairId = info.HairId;
				param.FaceId = info.FaceId;
				param.UBodyId = info.UBodyId;
				param.LBodyId = info.LBodyId;

				this.Load(param,Version);
			});
		}
		/// <summary>
		/// ロード
		/// </summary>
		/// <param name="param">キャラクター情報</param>
		/// <param name="Version">キャラクターのバージョン</param>
		public void Load( CustomCharacterParameter param, CustomCharacterParameter.Version Version = null )
		{
			_CharInfo = param;
			// A null Version is replaced with a new one whose fields keep their declared defaults.
			if(Version == null)
			{
				Version = new CustomCharacterParameter.Version();
			}
			_CharVer = Version;
			// Assigned before any coroutine below is started, so CustomChar already holds this
			// parameter when they begin.
			CustomChar.CharaInfo = _CharInfo;
			// Man and Woman build from the generated base through LoadGeneAsset; every other base
			// type goes through LoadGeneAssetOriginal.
			switch (CharaInfo.BaseType)
			{
			case Constant.BaseModelType.Man:
			case Constant.BaseModelType.Woman:
				///フルオーダーベースから生成
				StartCoroutine(CustomChar.LoadGeneAsset());
				break;
			default:
				StartCoroutine(CustomChar.LoadGeneAssetOriginal());
				break;
			}

			// Weapon loading runs alongside model loading; WaitLoading below waits only for
			// IsEndModelLoad, not for the weapons.
			StartCoroutine(CustomChar.LoadWeapons());
			StartCoroutine(WaitLoading());
		}
		/// <summary>
		/// 武器を変更する
		/// このメソッドだと通常武器だけ変更可能
		/// </summary>
		/// <param name="weaponType">武器タイプ</param>
		/// <param name="weaponId">武器ID</param>
		void ChangeWeapon(Constant.WeaponType weaponType, int weaponId)
		{
			// Returns early when both the type and that type's ID already match. Example: with
			// Heavy and WeaponBsId 5, (Heavy, 5) returns, while (Light, 5) sets the type to Light,
			// writes WeaponDsId = 5 and reloads.
			if (_CharInfo.WeaponType == weaponType)
			{
				switch (weaponType)
				{
				case Constant.WeaponType.Heavy:
					if (_CharInfo.WeaponBsId == weaponId)
					{
						return;
					}
					break;

				case Constant.WeaponType.Light:
					if (_CharInfo.WeaponDsId == weaponId)
					{
						return;
					}
					break;

				case Constant.WeaponType.Magic:
					if (_CharInfo.WeaponStId == weaponId)
					{
						return;
					}
					break;
				}
			}
			// This mutates the same parameter object exposed by CharaInfo and assigned to
			// CustomChar. A type outside the three cases still gets stored and triggers a reload,
			// with no ID written.
			_CharInfo.WeaponType = weaponType;
			switch (weaponType)
			{
			case Constant.WeaponType.Heavy:
				_CharInfo.WeaponBsId = weaponId;
				break;

			case Constant.WeaponType.Light:
				_CharInfo.WeaponDsId = weaponId;
				break;
			
			case Constant.WeaponType.Magic:
				_CharInfo.WeaponStId = weaponId;
				break;
			}

			CustomChar.ReloadWeapon();
			StartCoroutine( CustomChar.LoadWeapons() );
		}
		/// <summary>
		/// ロードを待つコルーチン
		/// </summary>
		/// <returns>The loading.</returns>
		private IEnumerator WaitLoading()
		{
			while(!CustomChar.IsEndModelLoad)
			{
				yield return 0;
			}

			// Setting transform.parent keeps the world rotation, which would change localRotation.
			// Saving it first and restoring it keeps the model's own local rotation under this
			// transform.
			Quaternion Rot = CustomChar.CharaObj.transform.localRotation;
			CustomChar.CharaObj.transform.parent = this.transform;
			CustomChar.CharaObj.transform.localPosition = Vector3.zero;
			CustomChar.CharaObj.transform.localRotation = Rot;
			// Only the model's root object takes this layer; its children keep their own layers.
			CustomChar.CharaObj.layer = this.gameObject.layer;

			var anim = CustomChar.CharaObj.GetComponent<Animator>();
			// The offset is applied only when an Animator exists with root motion off. With the
			// default (90, 0, 0), this transform is tilted 90 degrees about X. Otherwise this
			// transform's rotation is left as it was.
			if (anim && anim.applyRootMotion == false)
			{
				this.transform.localRotation = Quaternion.Euler(rootMotionRotationOffset);
			}
		}

		#region Field
		CustomCharacterParameter		_CharInfo;		///< 場合キャラ情報
		[SerializeField]
		Vector3		rootMotionRotationOffset = new Vector3 (90f, 0, 0);
		CustomCharacter					_CustomChar = new CustomCharacter();			///< 場合キャラ
		CustomCharacterParameter.Version				_CharVer = new CustomCharacterParameter.Version();		///< 場合キャラバージョン
		#endregion
	}
}
