/*
 * Builds a customizable character at runtime from Resources prefabs. It takes a base model plus
 * optional hair, face, upper-body and lower-body parts, and merges their bones, physics components
 * and skinned meshes into one instance of the base. LoadGeneAsset runs the whole chain: load
 * parts, clone them, graft missing bones, copy physics, merge meshes, swap the merged base in as
 * the character, then attach back and head pieces. LoadWeapons waits for the IsReady flag that
 * LoadGeneAsset sets at its end, then parents weapons to the wep_R/wep_L bones found during
 * attachment loading. CharaInfo must be assigned before either coroutine starts.
 */
using UnityEngine;
using System.Collections;
using static Constant;
using System.Collections.Generic;

namespace Next
{
	public class CustomCharacter
	{

		/// <summary>
		/// Values index m_apndGObjTbl and choose the bone name in LinkAppendParts: Back (0) uses
		/// "append_001" and Head (1) uses "append_002"; Length is 2, the slot count.
		/// </summary>
		public enum CustomAppendCoordId
		{
			Back = 0,
			Head,

			Length,
		}

		/// <summary>
		/// Root of the character; once UnlinkObj runs, this is the base instance that carries the
		/// merged mesh.
		/// </summary>
		private GameObject	m_charObj;
		public GameObject CharaObj { get { return m_charObj; } }
		/// <summary>
		/// Right-hand weapon, filled for every weapon type that loads; the left one is filled only
		/// for Light weapons.
		/// </summary>
		private GameObject	m_wepnRGObj;
		public GameObject RightWeaponObj { get { return m_wepnRGObj; } }
		private GameObject	m_wepnLGObj;
		public GameObject LeftWeaponObj { get { return m_wepnLGObj; } }

		/// <summary>
		/// Maps child names beginning with "append_" to their transforms; filled with Add in
		/// LoadApend1Model, which throws if two such children share a name.
		/// </summary>
		private Dictionary<string, Transform> m_charAppendDic = new Dictionary<string, Transform>();
		/// <summary>
		/// Attachment instances, one slot per CustomAppendCoordId; null means nothing is attached
		/// in that slot.
		/// </summary>
		private GameObject[] m_apndGObjTbl;

		/// <summary>
		/// Hand bones located by name in LoadApend1Model; LinkWeaponParts skips a weapon whose bone
		/// is still null.
		/// </summary>
		private Transform m_charPorpR;
		private Transform m_charPorpL;

		public CustomCharacterParameter CharaInfo { get; set; }

		/// <summary>
		/// Holds the prefab between loading and Instantiate; it is reset and reused for the left
		/// Light weapon.
		/// </summary>
		private GameObject				loadedWeaponPref;


		public CustomCharacter()
		{
			m_apndGObjTbl = new GameObject[2];
			for( int i = 0; i < 2; i++ ) m_apndGObjTbl[i] = null;
		}

		//======================================================================
		private CustomCharacterParameter.CharGenerateAssets GeneAssets;

		/// <summary>
		/// Each Load*Model call uses the synchronous Resources.Load, so the wait loops only yield
		/// frames until the part slot is non-null, and only for parts whose id is non-negative. The
		/// order matters: PrepareCombine creates the clones that CombineBone, CombinePhysics and
		/// CombineMesh read. UnlinkObj destroys those clones and swaps in the merged base.
		/// LoadApend1Model must run after that swap, because it searches the new m_charObj.
		/// </summary>
		public System.Collections.IEnumerator LoadGeneAsset()
		{
			// Clearing both flags makes a concurrently running LoadWeapons wait for this rebuild.
			IsEndModelLoad = false;
			IsReady = false;

			// Must run first: it creates GeneAssets and loads the base prefab that the other part
			// loads and PrepareCombine rely on.
			LoadHairModel();
			LoadFaceModel();
			LoadUBodyModel();
			LoadLBodyModel();

	
			if (CharaInfo.HairId >= 0)
			{
				while (!GeneAssets.HairGeneObj) yield return 0;
			}
			if (CharaInfo.FaceId >= 0)
			{
				while (!GeneAssets.FaceGeneObj) yield return 0;
			}
			if (CharaInfo.UBodyId >= 0)
			{
				while (!GeneAssets.UBodyGeneObj) yield return 0;
			}
			if (CharaInfo.LBodyId >= 0)
			{
				while (!GeneAssets.LBodyGeneObj) yield return 0;
			}

			PrepareCombine();

			CombineBone();
			CombinePhysics();
			CombineMesh();
			UnlinkObj();

			// Runs before LoadApend2Model because it fills the append bone dictionary and the hand
			// bones that both attachment slots and the weapons use.
			LoadApend1Model();

			LoadApend2Model();

			// Releases the wait loop at the top of LoadWeapons.
			IsReady = true;
			yield break;
		}
        
		/// <summary>
		/// Alternative build without merging. It tears down attachments, weapons and the old
		/// character, instantiates the base prefab, and copies a skinned renderer found under it
		/// onto the root. It leaves IsReady and the bone lookups unchanged.
		/// </summary>
		public System.Collections.IEnumerator LoadGeneAssetOriginal()
		{
			Unlink(m_apndGObjTbl[0]);
			Unlink(m_apndGObjTbl[1]);
			Unlink(m_wepnRGObj);
			Unlink(m_wepnLGObj);
			
			// BonyとRendererが混ざっているアセットから
			// Rendererだけを参照したオブジェクトに変更したとき
			// 参照が切れてしまうっぽい。一旦削除しているけれど
			// 無駄感メッチャ感じる。
			if( m_charObj != null ){
				// DestroyImmediate frees the old instance at once, so it never coexists with the
				// new one in this frame.
				Object.DestroyImmediate(m_charObj);
				m_charObj = null;	// 無駄感感じる
				m_charPorpR = null;	// 無駄感感じる
				m_charPorpL = null;	// 無駄感感じる
				// The dictionary entries point at transforms of the destroyed object, so they are
				// dropped.
				m_charAppendDic.Clear();
			}
			
			m_charObj = GameObject.Instantiate(LoadModel(CharaInfo.BaseType)) as GameObject;

			// 自分がSkinnedMeshRenderer持っていて、子オブジェクトにもSkinnedMeshRendererが
			// ある場合はそれを取得する
			SkinnedMeshRenderer skinS = m_charObj.GetComponentInChildren<SkinnedMeshRenderer>();

			// GetComponentInChildren also checks the root itself, so when the root already has a
			// renderer skinS and skinD are the same component and the copy below assigns it to
			// itself.
			SkinnedMeshRenderer skinD = m_charObj.GetComponent<SkinnedMeshRenderer>();

			// After this, skinD is never null, so the copy depends only on whether skinS was
			// found.
			if (skinD == null)
			{
				skinD = m_charObj.AddComponent<SkinnedMeshRenderer>();
			}

			if (skinD != null && skinS != null)
			{
				skinD.sharedMaterials = skinS.sharedMaterials;
				skinD.sharedMesh=skinS.sharedMesh;
				skinD.bones=skinS.bones;
				skinD.localBounds=skinS.localBounds;
				skinD.castShadows=false;
				skinD.receiveShadows=false;
				skinD.useLightProbes=true;
				// Left disabled; SetupSkinnedMesh enables it at the end of LoadWeapons.
				skinD.enabled=false;
			}

			yield break;
		}
		//======================================================================
		void SetupSkinnedMesh()
		{
			// Expects a SkinnedMeshRenderer on m_charObj; CombineMesh adds one to the base
			// instance that becomes m_charObj, and a missing one would throw here.
			SkinnedMeshRenderer smRend = m_charObj.GetComponent<SkinnedMeshRenderer>();
			smRend.enabled = true;
			IsEndModelLoad = true;
		}

		/// <summary>
		/// Destroys the four part clones, attachments, weapons and the old character, then adopts
		/// the merged base instance as m_charObj.
		/// </summary>
		public void UnlinkObj()
		{
			// ここで破棄する時点では
			// アセットの子オブジェクトの参照を取得
			GameObject resGobj = DestroyGeneAssets();
			// With no base instance, it returns at once and leaves attachments, weapons and the
			// old character untouched.
			if (resGobj == null)
			{
				return;
			}
			
			Unlink(m_apndGObjTbl[0]);
			Unlink(m_apndGObjTbl[1]);
			Unlink(m_wepnRGObj);
			Unlink(m_wepnLGObj);
			
			// BonyとRendererが混ざっているアセットから
			// Rendererだけを参照したオブジェクトに変更したとき
			// 参照が切れてしまうっぽい。一旦削除しているけれど
			// 無駄感メッチャ感じる。
			if( m_charObj != null ){
				Object.DestroyImmediate(m_charObj);
				m_charObj = null;	// 無駄感感じる
				m_charPorpR = null;	// 無駄感感じる
				m_charPorpL = null;	// 無駄感感じる
				m_charAppendDic.Clear();
			}
			m_charObj = resGobj;
		}
		
		/// <summary>
		/// Destroys both weapons and clears the fields, so a later LoadWeapons starts from empty
		/// hands.
		/// </summary>
		public void ReloadWeapon()
		{
			Unlink(m_wepnRGObj);
			Unlink(m_wepnLGObj);
			m_wepnRGObj = null;
			m_wepnLGObj = null;
		}

		/// <summary>
		/// Chooses the weapon prefab from WeaponType and its id. Heavy and Magic produce only a
		/// right-hand object; Light also loads a left one from the same Ds id. Example: WeaponDsId
		/// 7 gives "Model/custom_weapon/mdl_ds_0007_r" and "..._l".
		/// </summary>
		public System.Collections.IEnumerator LoadWeapons()
		{
			while (!IsReady) yield return 0;
			
			loadedWeaponPref = null;
			// Stays true when the weapon type matches no case or its id is negative; then only
			// SetupSkinnedMesh runs.
			bool isSkipLoading = true;
			switch( CharaInfo.WeaponType )
			{
			case Constant.WeaponType.Heavy:
				if( CharaInfo.WeaponBsId >= 0 )
				{
					loadedWeaponPref = LoadWepnBs(CharaInfo.WeaponBsId) as GameObject;
					isSkipLoading = false;
				}
				break;
			case Constant.WeaponType.Light:
				if( CharaInfo.WeaponDsId >= 0 )
				{
					loadedWeaponPref = LoadWepnDsR(CharaInfo.WeaponDsId) as GameObject;
					isSkipLoading = false;
				}
				break;
			case Constant.WeaponType.Magic:
				if( CharaInfo.WeaponStId >= 0 )
				{
					loadedWeaponPref = LoadWepnSt(CharaInfo.WeaponStId) as GameObject;
					isSkipLoading = false;
				}
				break;
			}
			if( ! isSkipLoading )
			{
				while (loadedWeaponPref == null) yield return 0;

				m_wepnRGObj = GameObject.Instantiate( loadedWeaponPref ) as GameObject;
				
				// Heavy and Magic finish here after linking the single right weapon.
				if( CharaInfo.WeaponType != Constant.WeaponType.Light )
				{
					//リンク
					LinkWeaponParts();
					SetWeaponSize();
					SetupSkinnedMesh();
					yield break;
				}
				
				
				// Second load for Light: the left-hand prefab reuses WeaponDsId with the "_l"
				// suffix.
				loadedWeaponPref = null;
				if( CharaInfo.WeaponDsId >= 0 )
				{
					loadedWeaponPref = LoadWepnDsL(CharaInfo.WeaponDsId) as GameObject;
				}
				while (loadedWeaponPref == null) yield return 0;

				m_wepnLGObj = GameObject.Instantiate( loadedWeaponPref ) as GameObject;
				
				//リンク
				LinkWeaponParts();
				
				//武器の大きさの整合性を取る
				SetWeaponSize();
			}

			SetupSkinnedMesh();
			yield break;
		}

		/// <summary>
		/// Parenting through transform.parent keeps world scale by adjusting localScale, so each
		/// weapon's local scale is reset to one and it takes on the bone's scale.
		/// </summary>
		void SetWeaponSize()
		{
			if (m_wepnRGObj)
			{
				m_wepnRGObj.transform.localScale = Vector3.one;
			}
			
			if (m_wepnLGObj)
			{
				m_wepnLGObj.transform.localScale = Vector3.one;
			}
		}
		
		/// <summary>
		/// Zeroed local position and rotation put each weapon's pivot exactly on its hand bone.
		/// </summary>
		void LinkWeaponParts()
		{
			//直接プロパティ設定により親子関係をリンクさせる
			//wep_Rに対してリンクを行う
			if ((m_wepnRGObj != null) && (m_charPorpR != null))
			{
				m_wepnRGObj.transform.parent = m_charPorpR.transform;
				m_wepnRGObj.transform.localPosition = new Vector3(0, 0, 0);
				m_wepnRGObj.transform.localEulerAngles = new Vector3(0, 0, 0);
				// The layer is set on the weapon root only, not on its children.
				m_wepnRGObj.layer = LayerMask.NameToLayer("3DMain");
			}
			//wep_Lに対してリンクを行う
			if ((m_wepnLGObj != null) && (m_charPorpL != null))
			{
				m_wepnLGObj.transform.parent = m_charPorpL.transform;
				m_wepnLGObj.transform.localPosition = new Vector3(0, 0, 0);
				m_wepnLGObj.transform.localEulerAngles = new Vector3(0, 0, 0);
				m_wepnLGObj.layer = LayerMask.NameToLayer("3DMain");
			}
		}

		//CustomAppendCoordId coordId 0:背中, 1:頭
		void LinkAppendParts(CustomAppendCoordId coordId)
		{
			// Example: Head is 1, so slot 1 is read and the bone name becomes "append_002".
			int apndNumber = (int)coordId;
			GameObject currentAppendObj = m_apndGObjTbl[apndNumber];
			if( currentAppendObj == null ) // 付け替えなし
				return;

			 //部位を検索する
			string appnd = "append_" + (apndNumber + 1).ToString( "d3" );
			Transform currentAppendBone;
			// When no bone has this name, the attachment stays unparented at the place where it
			// was instantiated.
			if( ! m_charAppendDic.TryGetValue( appnd, out currentAppendBone ) )
			{
				return;
			}

			//直接プロパティ設定により親子関係をリンクさせる
			currentAppendObj.transform.parent = currentAppendBone;
			currentAppendObj.transform.localPosition = new Vector3(0, 0, 0);
			currentAppendObj.transform.localEulerAngles = new Vector3(0, 0, 0);
			currentAppendObj.transform.localScale = Vector3.one;
		}
		
		//対象がnullだった場合はスキップ
		void Unlink( GameObject gobj )
		{
			// Detaching before destruction takes the object out of its parent's hierarchy first.
			if( gobj == null ) return;
			gobj.transform.parent = null;
			Object.DestroyImmediate(gobj);
		}
		//====================================================================
		// パスをBaseTypeから生成
		private string BasePath(BaseModelType baseType)
		{
			// The enum's integer value is inserted after a literal "0": BaseType 3 gives
			// "Model/custom_char_mdl_03/mdl_03".
			string subPath = ((int)baseType).ToString();
				
			return "Model/custom_char_mdl_0" + subPath + "/mdl_0" + subPath;
		}
		
		//====================================================================
		// パスを内部データから生成
		private Object LoadModel(BaseModelType baseType)
		{
			string path = BasePath(baseType);
			return Resources.Load(path);
		}
		private Object LoadHair(BaseModelType baseType, int hairId)
		{
			// "d4" pads to four digits: with BaseType 3 and hairId 12, the path is
			// "Model/custom_char_mdl_03/mdl_03_hair_0012".
			string path = BasePath(baseType) + "_hair_" + hairId.ToString("d4");
			return Resources.Load(path);
		}
		private Object LoadFace(BaseModelType baseType, int faceId)
		{
			string path = BasePath(baseType) + "_face_" + faceId.ToString("d4");
			return Resources.Load(path);
		}
		private Object LoadUbdy(BaseModelType baseType, int upperBodyId)
		{
			string path = BasePath(baseType) + "_upper_" + upperBodyId.ToString("d4");
			return Resources.Load(path);
		}
		private Object LoadLbdy(BaseModelType baseType, int leftBodyId)
		{
			string path = BasePath(baseType) + "_lower_" + leftBodyId.ToString("d4");
			return Resources.Load(path);
		}
		private Object LoadApnd1(int apnd1Id)
		{
			// Builds the same path form as LoadApnd2, so both attachment slots draw from one
			// folder and one naming scheme.
			string path = "Model/custom_append/mdl_ap_" + apnd1Id.ToString("d4") + "_001";
			return Resources.Load(path);
		}
		private Object LoadApnd2(int apnd2Id)
		{
			string path = "Model/custom_append/mdl_ap_" + apnd2Id.ToString("d4") + "_001";
			return Resources.Load(path);
		}
		//====================================================================
		// パスを内部データから生成
		private Object LoadWepnBs(int wepnBsId)
		{
			// The "_r" and "_l" suffixes pick the hand; Bs and St prefabs exist only in "_r" form
			// here.
			string path = "Model/custom_weapon/mdl_bs_" + wepnBsId.ToString("d4") + "_r";
			return Resources.Load(path);
		}
		private Object LoadWepnDsR(int wepnDsId)
		{
			string path = "Model/custom_weapon/mdl_ds_" + wepnDsId.ToString("d4") + "_r";
			return Resources.Load(path);
		}

		private Object LoadWepnDsL(int wepnDsId)
		{
			string path = "Model/custom_weapon/mdl_ds_" + wepnDsId.ToString("d4") + "_l";
			return Resources.Load(path);
		}

		private Object LoadWepnSt(int wepnStId)
		{
			string path = "Model/custom_weapon/mdl_st_" + wepnStId.ToString("d4") + "_r";
			return Resources.Load(path);
		}
		//====================================================================
		//キャラベースの読み込み
		void LoadHairModel()
		{
			// GeneAssets is created only here, so this method must run before the other part
			// loads.
			if( this.GeneAssets == null)
			{
				GeneAssets = new CustomCharacterParameter.CharGenerateAssets();
			}

			GeneAssets.BaseGeneObj = LoadModel(CharaInfo.BaseType) as GameObject;
			
			// A negative id means the part is absent; it stores null so PrepareCombine skips it.
			if (CharaInfo.HairId >= 0)
				GeneAssets.HairGeneObj = LoadHair(CharaInfo.BaseType, CharaInfo.HairId) as GameObject;
			else
				GeneAssets.HairGeneObj = null;
		}
		void LoadFaceModel()
		{
			if (CharaInfo.FaceId >= 0)
				GeneAssets.FaceGeneObj = LoadFace(CharaInfo.BaseType, CharaInfo.FaceId) as GameObject;
			else
				GeneAssets.FaceGeneObj = null;
		}
		void LoadUBodyModel()
		{
			if (CharaInfo.UBodyId >= 0)
				GeneAssets.UBodyGeneObj = LoadUbdy(CharaInfo.BaseType, CharaInfo.UBodyId) as GameObject;
			else
				GeneAssets.UBodyGeneObj = null;
		}
		void LoadLBodyModel()
		{
			if (CharaInfo.LBodyId >= 0)
				GeneAssets.LBodyGeneObj = LoadLbdy(CharaInfo.BaseType, CharaInfo.LBodyId) as GameObject;
			else
				GeneAssets.LBodyGeneObj = null;
		}
		/// <summary>
		/// Uses GetComponentsInChildren without the include-inactive flag, so inactive bones are
		/// not found. The first transform named wep_R and the first named wep_L win.
		/// </summary>
		void LoadApend1Model()
		{
			//m_wepR と m_wepL を探す
			Transform[] tableChildren = m_charObj.GetComponentsInChildren<Transform>();
			foreach(Transform test in tableChildren)
			{
				if( test.name == "wep_R" )
				{
					m_charPorpR = test;
					break;
				}
			}
			foreach(Transform test in tableChildren)
			{
				if( test.name == "wep_L" )
				{
					m_charPorpL = test;
					break;
				}
			}
			
			foreach(Transform t in tableChildren)
			{
				if( t.name.StartsWith( "append_" ) )
				{
					m_charAppendDic.Add( t.name, t );
				}
			}

			if (CharaInfo.ApendId1 >= 0)
			{
				Object apndPref = LoadApnd1(CharaInfo.ApendId1);
				// A missing prefab leaves the slot null, and LinkAppendParts then returns without
				// doing anything.
				if (apndPref != null) m_apndGObjTbl[0] = GameObject.Instantiate(apndPref) as GameObject;
			}
			LinkAppendParts(CustomAppendCoordId.Back);
		}
		void LoadApend2Model()
		{
			if (CharaInfo.ApendId2 >= 0)
			{
				Object apndPref = LoadApnd2(CharaInfo.ApendId2);
				if (apndPref != null) m_apndGObjTbl[1] = GameObject.Instantiate(apndPref) as GameObject;
			}
			LinkAppendParts(CustomAppendCoordId.Head);
		}
		//====================================================================
		private Transform FindTransform(List<Transform> TransList, string Name)
		{
			// Linear search by exact name; returns the first match, or null when none matches.
			foreach (Transform t in TransList)
				if (t.name == Name) return t;
			
			return null;
		}


		//skinnedMesh結合に必要な物プリペア
		private void PrepareCombine()
		{
			// Clones each loaded part into the scene and puts back the prefab name in place of the
			// one Instantiate gives.
			GameObject cloneHairGene = null;
			if (GeneAssets.HairGeneObj != null)
			{
				cloneHairGene = (GameObject)GameObject.Instantiate(GeneAssets.HairGeneObj);
				cloneHairGene.name = GeneAssets.HairGeneObj.name;
			}
			
			GameObject cloneFaceGene = null;
			if (GeneAssets.FaceGeneObj != null)
			{
				cloneFaceGene = (GameObject)GameObject.Instantiate(GeneAssets.FaceGeneObj);
				cloneFaceGene.name = GeneAssets.FaceGeneObj.name;
			}
			
			GameObject cloneUBodyGene = null;
			if (GeneAssets.UBodyGeneObj != null)
			{
				cloneUBodyGene = (GameObject)GameObject.Instantiate(GeneAssets.UBodyGeneObj);
				cloneUBodyGene.name = GeneAssets.UBodyGeneObj.name;
			}
			
			GameObject cloneLBodyGene = null;
			if (GeneAssets.LBodyGeneObj != null)
			{
				cloneLBodyGene = (GameObject)GameObject.Instantiate(GeneAssets.LBodyGeneObj);
				cloneLBodyGene.name = GeneAssets.LBodyGeneObj.name;
			}
			
			// The fixed order is hair, face, upper, lower, with null for absent parts;
			// DestroyGeneAssets indexes exactly these four entries.
			GeneAssets.GeneObjArray = new GameObject[] { cloneHairGene, cloneFaceGene, cloneUBodyGene, cloneLBodyGene };

			GeneAssets.BaseGeneObjInstance = (GameObject)GameObject.Instantiate(GeneAssets.BaseGeneObj);

			// Includes inactive transforms. CombineBone appends new bones to this list, and every
			// later name lookup searches it.
			Transform[] allTransform = GeneAssets.BaseGeneObjInstance.GetComponentsInChildren<Transform>(true);
			GeneAssets.BaseBoneList = new List<Transform>(allTransform);

		}
		
		//ボーンの結合
		public void CombineBone()
		{
			// For each part, every non-root transform whose name is not in the base gets a new
			// empty GameObject of that name. A second pass parents the new bones by name after all
			// of them exist, so a new bone whose parent is also new can still find it.
			foreach (GameObject geneObj in GeneAssets.GeneObjArray)
			{
				if (geneObj == null)
				{
					continue;
				}

				List<AdditionBone> AdditionBoneList = new List<AdditionBone>();

				Transform[] TransformList = geneObj.GetComponentsInChildren<Transform>();
				foreach (Transform t in TransformList)
				{
					// The part's root has no parent, so it is never copied as a bone.
					if (t.parent == null) continue;

					Transform baseBone = FindTransform(GeneAssets.BaseBoneList, t.name);
					if (baseBone == null)
					{
						GameObject boneObj = new GameObject(t.name);
						Transform baseBoneNew = boneObj.GetComponent<Transform>();
						GeneAssets.BaseBoneList.Add(baseBoneNew);

						AdditionBone info = new AdditionBone();
						info.transformSrc = t;
						info.transform = baseBoneNew;
						info.parentName = t.parent.name;
						AdditionBoneList.Add(info);
					}
				}

				// The parent is looked up by name in the extended list, so the first match wins,
				// whether it is a base bone or a new one.
				foreach (AdditionBone info in AdditionBoneList)
				{
					Transform dst = info.transform;
					Transform parent = FindTransform(GeneAssets.BaseBoneList, info.parentName);
					if ((dst != null) && (parent != null))
					{
						//直接プロパティ設定により親子関係をリンクさせる
						dst.parent = parent;
						dst.localPosition = info.transformSrc.localPosition;
						dst.localRotation = info.transformSrc.localRotation;
						dst.localScale = info.transformSrc.localScale;
					}
					else
					{
						// The bone stays unparented at the scene root when its parent name is not
						// found.
						Debug.LogError(string.Format("Can't join to addition Transform:{0}", info.transform.name));
					}

				}
			}
		}

		//物理のマージ
		public void CombinePhysics()
		{
			// rigidBodyList collects only the Rigidbodies added during this call. Rigidbodies are
			// copied before joints, so each joint's connected body can be matched by name among
			// those copies.
			List<Rigidbody> rigidBodyList = new List<Rigidbody>();


			foreach (GameObject geneObj in GeneAssets.GeneObjArray)
			{
				if (geneObj == null)
				{
					continue;
				}

				CopyComponentFunc<Rigidbody> CopyComponent_RigidbodyFunc = (dst, src) =>
				{
					CopyComponent_Rigidbody(dst, src);
					rigidBodyList.Add(dst);
				};

				CopyComponent(geneObj, GeneAssets.BaseBoneList, CopyComponent_RigidbodyFunc);

				CopyComponentFunc<CharacterJoint> CopyComponent_CharacterJointFunc = (dst, src) =>
				{
					CopyComponent_CharacterJoint(dst, src, rigidBodyList);
				};

				CopyComponent(geneObj, GeneAssets.BaseBoneList, CopyComponent_CharacterJointFunc);

				CopyComponentFunc<CapsuleCollider> CopyComponent_CapsuleColliderFunc = (dst, src) =>
				{
					CopyComponent_CapsuleCollider(dst, src);
				};

				CopyComponent(geneObj, GeneAssets.BaseBoneList, CopyComponent_CapsuleColliderFunc);

				CopyComponentFunc<SphereCollider> CopyComponent_SphereColliderFunc = (dst, src) =>
				{
					CopyComponent_SphereCollider(dst, src);
				};

				CopyComponent(geneObj, GeneAssets.BaseBoneList, CopyComponent_SphereColliderFunc);

				CopyComponentFunc<BoxCollider> CopyComponent_BoxColliderFunc = (dst, src) =>
				{
					CopyComponent_BoxCollider(dst, src);
				};

				CopyComponent(geneObj, GeneAssets.BaseBoneList, CopyComponent_BoxColliderFunc);
			}

		}

		//SkinnedMeshの結合
		public void CombineMesh()
		{
			//----------------------------------
			//共通項目
			//----------------------------------

			SkinnedMeshRenderer[] baseSmrs = GeneAssets.BaseGeneObjInstance.GetComponentsInChildren<SkinnedMeshRenderer>(true);
				// The base's own renderers are removed, so the merged mesh holds only the part
				// meshes.
				foreach (SkinnedMeshRenderer smr in baseSmrs)
				{
						Object.DestroyImmediate(smr);
				}


			//キャラベースに統合結果を記録するSkinnedMesh
			SkinnedMeshRenderer combineTarget = (SkinnedMeshRenderer)GeneAssets.BaseGeneObjInstance.AddComponent<SkinnedMeshRenderer>();
			
			//record renderers and subMesh，material，bone
			List<Material> materials = new List<Material>();
			// Gets the renderer's full bone list once per submesh, giving one block per
			// CombineInstance. Example: a renderer with 2 submeshes and 30 bones adds 60 entries.
			List<Transform> bones = new List<Transform>();
			List<CombineInstance> combineInstances = new List<CombineInstance>();

			//----------------------------------
			// 外見パーツをベースにつなげる
			//----------------------------------
			foreach (GameObject avatarObj in GeneAssets.GeneObjArray)
			{
				if (avatarObj == null)
				{
					continue;
				}

				SkinnedMeshRenderer[] renderers = avatarObj.GetComponentsInChildren<SkinnedMeshRenderer>(true);
				
				foreach (SkinnedMeshRenderer smr in renderers)
				{
					// Added before the null-mesh check, so a renderer without a mesh still adds
					// its materials.
					materials.AddRange(smr.sharedMaterials);
					
					if (smr.sharedMesh == null) continue;
					
					for (int i = 0; i < smr.sharedMesh.subMeshCount; i++)
					{
						CombineInstance combine = new CombineInstance();
						combine.mesh = smr.sharedMesh;
						combine.subMeshIndex = i;
						combineInstances.Add(combine);
						
						foreach ( Transform bone in smr.bones )
						{
							Transform transform = FindTransform(GeneAssets.BaseBoneList, bone.name);
							if (transform != null)
							{
								bones.Add(transform);
							}else{
								// A bone missing from the base list is left out, so this
								// renderer's block becomes shorter.
								Debug.LogError(string.Format("Not found SMR bone:{0}", bone.name));
							}
						}
					}
				}

			}

			//実際にマージ
			if (combineInstances.Count != 0)
			{
				// With nothing to combine, combineTarget keeps no mesh.
				combineTarget.sharedMesh = new Mesh();
				// mergeSubMeshes false keeps one submesh per CombineInstance, matching one
				// material each; useMatrices false ignores the part transforms.
				combineTarget.sharedMesh.CombineMeshes(combineInstances.ToArray(), false, false);

				combineTarget.bones = bones.ToArray();

				combineTarget.materials = materials.ToArray();

				combineTarget.castShadows = false;
				combineTarget.receiveShadows = false;
				combineTarget.useLightProbes = false;
			}

		}
		
		//--------------------------
		//外見アセットの破棄
		//--------------------------
		private GameObject DestroyGeneAssets()
		{
			// Needs PrepareCombine to have run first. It destroys the four part clones and returns
			// the base instance, which survives.
			if( GeneAssets.GeneObjArray[0] != null ){
				GameObject.DestroyImmediate(GeneAssets.GeneObjArray[0]);
			}
			if( GeneAssets.GeneObjArray[1] != null ){
				GameObject.DestroyImmediate(GeneAssets.GeneObjArray[1]);
			}
			if( GeneAssets.GeneObjArray[2] != null ){
				GameObject.DestroyImmediate(GeneAssets.GeneObjArray[2]);
			}
			if( GeneAssets.GeneObjArray[3] != null ){
				GameObject.DestroyImmediate(GeneAssets.GeneObjArray[3]);
			}
			return GeneAssets.BaseGeneObjInstance;
		}
		//====================================================================
		// 複数ボーンに対してのコンポーネント結合
		public struct AdditionBone
		{
			/// <summary>
			/// transformSrc is the part's original bone, transform is the new bone, and parentName
			/// is the name used to find the new bone's parent in the second pass.
			/// </summary>
			public Transform transformSrc;
			public Transform transform;
			public string parentName;
		}
		
		//コピー要求（dst, src）
		private delegate void CopyComponentFunc<T>(T dst, T src);
		
		//コンポーネントのコピー
		private void CopyComponent<T>(GameObject gobj, List<Transform> baseBoneList,  CopyComponentFunc<T> func) where T : Component
		{
			// Each component of type T under the part, inactive ones included, is matched by its
			// owner's name to a base bone. A bone that already has a T is skipped, so the base's
			// own components and the first part to add one are kept. func copies fields onto the
			// new component.
			T[] srcCompList = gobj.GetComponentsInChildren<T>(true);
			foreach (T srcComp in srcCompList)
			{
				Transform targetBone = FindTransform(baseBoneList, srcComp.gameObject.name);
				if (targetBone == null)
				{
					Debug.LogError(string.Format("Can't found bone {0}.", srcComp.gameObject.name));
					continue;
				}
				
				if (targetBone.gameObject.GetComponent<T>()) continue;
			
				T newComp = targetBone.gameObject.AddComponent<T>();
				func(newComp, srcComp);

			}
		}

		/// <summary>
		/// Copies only the properties listed here; the rest keep their AddComponent defaults.
		/// </summary>
		private void CopyComponent_Rigidbody( Rigidbody dst, Rigidbody src )
		{
			dst.mass = src.mass;
			dst.drag = src.drag;
			dst.angularDrag = src.angularDrag;
			dst.useGravity = src.useGravity;
			dst.isKinematic = src.isKinematic;
			dst.interpolation = src.interpolation;
			dst.constraints = src.constraints;
			dst.collisionDetectionMode = src.collisionDetectionMode;
		}

		private void CopyComponent_CharacterJoint( CharacterJoint dst, CharacterJoint src, List<Rigidbody> rigidBodyArray )
		{
			dst.anchor = src.anchor;
			dst.axis = src.axis;
			dst.swingAxis = src.swingAxis;
			dst.lowTwistLimit = src.lowTwistLimit;
			dst.highTwistLimit = src.highTwistLimit;
			dst.swing1Limit = src.swing1Limit;
			dst.swing2Limit = src.swing2Limit;
			dst.breakForce = src.breakForce;
			dst.breakTorque = src.breakTorque;
			
			// The first Rigidbody whose name matches the source's connected body becomes the
			// connected body; with no match, it stays unset.
			foreach (Rigidbody t in rigidBodyArray)
			{
				if (src.connectedBody != null && t.name == src.connectedBody.name)
				{
					dst.connectedBody = t;
					break;
				}
			}
			
		}
		/// <summary>
		/// The physics material reference is shared with the source, not cloned.
		/// </summary>
		private void CopyComponent_CapsuleCollider( CapsuleCollider dst, CapsuleCollider src )
		{
			dst.isTrigger = src.isTrigger;
			dst.material = src.material;
			dst.center = src.center;
			dst.radius = src.radius;
			dst.height = src.height;
			dst.direction = src.direction;
		}
		private void CopyComponent_SphereCollider( SphereCollider dst, SphereCollider src )
		{
			dst.isTrigger = src.isTrigger;
			dst.material = src.material;
			dst.center = src.center;
			dst.radius = src.radius;
		}
		private void CopyComponent_BoxCollider( BoxCollider dst, BoxCollider src )
		{
			dst.isTrigger = src.isTrigger;
			dst.material = src.material;
			dst.size = src.size;
			dst.center = src.center;
		}

		/// <summary>
		/// Set true only at the end of LoadGeneAsset; LoadWeapons polls it.
		/// </summary>
		private bool IsReady = false;
		/// <summary>
		/// Becomes true only in SetupSkinnedMesh, and LoadGeneAsset resets it.
		/// </summary>
		public bool IsEndModelLoad { get; private set; }
	}
}
