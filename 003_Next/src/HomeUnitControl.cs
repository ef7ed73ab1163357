/*
 * Loads one unit character for the home screen and drives it from entry to exit. Initialize
 * resolves the unit's form and character from user data. It then runs one promise chain that
 * fetches character, model, form, color and equipment master data, starts both animator controller
 * loads early, builds a model description and gets the model from a pool or a download. Once both
 * controllers arrive, the homeUnitStart coroutine plays the entry motion, registers tap colliders
 * and hands the unit to HomeTalk. It then waits for SetRemoveFlag before playing the exit motion
 * and destroying the object. Update keeps the model's render layer in step with the profile panel,
 * and ReadyFlag and LoadDoneFlag let other code poll progress.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Model.Master;
using Next;
using Next.Character;
using Network;
using Bellero;

namespace Next
{
	/// <summary>
	/// ホームの人
	/// </summary>
	public class HomeUnitControl : MonoBehaviour
	{
		/// <summary>
		/// Animator state names for one move point. homeUnitStart indexes this array by
		/// movePointNumber only on the warp path, so that path needs an entry for the point in use.
		/// </summary>
		[Serializable]
		public class MoveAnimationData
		{
			public string moveAnimation;
			public string baseAnimation;
			public string talkMoveAnimation;
			public string talkBaseAnimation;
		}
		[SerializeField]
		private HomeUnitProfile homeUnitProfile;
		[SerializeField]
		private GameObject createPersonModel;
		[SerializeField]
		private HomeMapMovepoint homeMapMovepoint;
		[SerializeField]
		private MoveAnimationData[] moveAnimationData;
		[SerializeField]
		private HomeTalk homeTalk;

		/// <summary>
		/// User and master records are held here between promise steps, because each step only
		/// receives the previous step's result; clear() drops them.
		/// </summary>
		private Model.User.CharacterForm userCharacterForm;
		private Model.User.Character userCharacter;
		private ParsedCharacter masterCharacter;
		private ParsedCharacterModel masterCharacterModel;
		private List<ParsedColorCategory> masterColor;
		private ParsedCharacterForm masterCharacterForm;

		/// <summary>
		/// The asset and master loads are started mid-chain and awaited in later steps, so they run
		/// while the other lookups are still in flight.
		/// </summary>
		private Promise<RuntimeAnimatorController> fetchAnimator;
		private Promise<RuntimeAnimatorController> fetchMoveAnimator;
		private Promise<List<ParsedEquipment>> fetchEquipmentMaster;
		private Promise<List<ParsedColorCategory>> fetchColorCategoryMaster;


		/// <summary>
		/// Set once the model is spawned; a non-null value is what makes Update start managing the
		/// render layer.
		/// </summary>
		private GameObject characterObj;
		/// <summary>
		/// animMoveCtrl is the Animator on this unit's own GameObject, while animBaseCtrl is the
		/// one on the spawned model.
		/// </summary>
		private Animator animMoveCtrl;
		private Animator animBaseCtrl;

		/// <summary>
		/// Picks the move point info, the moveAnimationData entry, and the value passed to the
		/// animators for the MoveIn and MoveOut motions.
		/// </summary>
		private int movePointNumber;
		private long bodySize;
		/// <summary>
		/// When true, the unit appears already in its talk pose at the move point instead of
		/// playing the walk-in motion.
		/// </summary>
		private bool warp;
		/// <summary>
		/// Set by SetRemoveFlag; homeUnitStart polls it to leave the talk phase.
		/// </summary>
		private bool removeFlag;
		/// <summary>
		/// Collider that AddCollision reported as the head.
		/// </summary>
		private GameObject headObject;
		private long unitId;

		public HomeTalk HomeTalkComponent{ get { return homeTalk; }}
		public GameObject HeadObject{get{return headObject;}}
		public long UnitId{get{return unitId;}}
		/// <summary>
		/// True only from collider registration until removal is requested.
		/// </summary>
		public bool ReadyFlag{get; private set;}

		/// <summary> 読み込みフラグ </summary>
		public bool LoadDoneFlag{get; private set;}

		/// <summary>
		/// Runs every frame once the model exists, because the profile panel can open or close at
		/// any time.
		/// </summary>
		public void Update()
		{
			if( characterObj != null )
			{
				showCharacterModel();
			}
		}

		/// <summary>
		/// The model reference and both controller references are released here. Cached master data
		/// is dropped only when LoadDoneFlag is set.
		/// </summary>
		public void OnDestroy()
		{
			if( characterObj != null )
			{
				UnityEngine.Object.Destroy(characterObj);
				characterObj = null;
			}
			characterObj = null;
			if( animBaseCtrl != null )
			{
				animBaseCtrl.runtimeAnimatorController = null;
				animBaseCtrl = null;
			}
			if( animMoveCtrl != null )
			{
				animMoveCtrl.runtimeAnimatorController = null;
				animMoveCtrl = null;
			}
			if( LoadDoneFlag )
			{
				clear();
			}
		}

		/// <summary>
		/// Drops cached master data and promise references. The final chain step calls it before
		/// wiring the animators, which still works because the controllers are held in lambda
		/// locals at that point.
		/// </summary>
		private void clear()
		{
			userCharacterForm = null;
			userCharacter = null;
			masterCharacter = null;
			masterCharacterModel = null;
			if( masterColor != null )
			{
				masterColor.Clear();
				masterColor = null;
			}
			masterCharacterForm = null;
			fetchAnimator = null;
			fetchMoveAnimator = null;
			fetchEquipmentMaster = null;
			fetchColorCategoryMaster = null;
		}

		/// <summary>
		/// unitId is matched against CharacterFormList ids. SingleOrDefault throws on duplicate
		/// ids, and an unknown id leaves userCharacterForm null, so the next line throws before the
		/// chain starts and outside its Catch.
		/// </summary>
		public void Initialize( long unitId ,bool warp ,int movePointNumber)
		{
			// Captured here so the Catch handler can still destroy the object it belongs to.
			var gameObj = gameObject;

			ReadyFlag = false;
			LoadDoneFlag = false;
			removeFlag = false;
			this.warp = warp;
			this.unitId = unitId;
			this.movePointNumber = movePointNumber;

			// Carries the base controller from the step that receives it to the last step, where
			// both controllers are assigned together.
			RuntimeAnimatorController aniCtrl = null; 
			userCharacterForm = gv.Instance.UserData.CharacterFormList.SingleOrDefault( e => e.Id == unitId );
			userCharacter = gv.Instance.UserData.CharacterList.SingleOrDefault( e => e.Id == userCharacterForm.UserCharacterId );

			// Each fetch yields a list. The following Then takes its first element, so an empty
			// result becomes null and then a cancellation.
			Promisify.Fetch<ParsedCharacter>
			(
				(onGot) =>
				{
					var listener = new Network.RequestHelper.Listeners.Character(onGot);
					var characterIdList = new List<long>();
					characterIdList.Add( userCharacter.CharacterId );
					Network.RequestHelper.GetParsedCharacterListVer2( listener, characterIdList );
				}
			)
			.Then(
				( List<ParsedCharacter> mcList) =>
				{
					return mcList.FirstOrDefault();
				}
			)
			.Then(
				(ParsedCharacter mc) =>
				{
					// Unity's overloaded equality makes this true once the component is destroyed,
					// so the chain stops without touching a dead object.
					if (this == null || mc == null)
					{
						return Promise.Reject<List<ParsedCharacterModel>> (new CharacterLoadCancelledException ());
					}

					masterCharacter = mc;

					// The move controller always uses the Unisex base type and the HomeMove
					// category. The requestor callback cancels it during asset unloading or after
					// destruction. int.Parse throws on a non-numeric PersonalityId, which reaches
					// the Catch and destroys the unit.
					fetchMoveAnimator = AnimationLoader.LoadAnimatorController (
						new Character.AnimationInformation.Controller () 
						{
						ID = int.Parse (masterCharacter.PersonalityId),
						BaseType = Constant.BaseModelType.Unisex,
						Category = Constant.Character.AnimationCategory.HomeMove
						}, AssetRequestOptions.Requestor(() => Navigation.Navigation.IsAssetUnloading || (this == null))
					);

					return Promisify.Fetch<ParsedCharacterModel>
					(
						(onGot) =>
						{
							var listener = new Network.RequestHelper.Listeners.CharacterModel(onGot);
							var characterModelIdList = new List<long>();
							characterModelIdList.Add(masterCharacter.CharacterModelId);
							Network.RequestHelper.GetParsedCharacterModelListVer2( listener, characterModelIdList );
						}
					);
				}
			)
			.Then(
				( List<ParsedCharacterModel> mcmList) =>
				{
					return mcmList.FirstOrDefault();
				}
			)
			.Then(
				(ParsedCharacterModel mcm) =>
				{
					if (this == null || mcm == null)
					{
						return Promise.Reject<List<ParsedCharacterForm>> (new CharacterLoadCancelledException ());
					}
					this.masterCharacterModel = mcm;
					bodySize = masterCharacterModel.BodySize;
					// The base controller uses the model's own base type with the Home category.
					fetchAnimator = AnimationLoader.LoadAnimatorController (
						new Character.AnimationInformation.Controller () 
						{
						ID = int.Parse (masterCharacter.PersonalityId),
						BaseType = (Constant.BaseModelType)masterCharacterModel.BaseType,
						Category = Constant.Character.AnimationCategory.Home
						} , AssetRequestOptions.Requestor(() => Navigation.Navigation.IsAssetUnloading || (this == null))
					);
					
					// 素体＋装備
					if( masterCharacterModel.IntegratedModelId != 0 )
					{
						// An integrated model needs no separate parts or colors. Resolved empty
						// lists keep the later steps unchanged, and they pass the null checks.
						fetchEquipmentMaster = Promise.Resolve (new List<ParsedEquipment> ());
						fetchColorCategoryMaster = Promise.Resolve (new List<ParsedColorCategory> ());
					}
					else
					{
						var equipmentIdList = new List<long>();
						equipmentIdList.Add( masterCharacterModel.HairId );
						equipmentIdList.Add( masterCharacterModel.FaceId );
						equipmentIdList.Add( masterCharacterModel.PatternTextureId );
						equipmentIdList.Add( masterCharacterModel.TopArmorId );
						equipmentIdList.Add( masterCharacterModel.BottomArmorId );
						equipmentIdList.Add( masterCharacterModel.BackArmorId );
						equipmentIdList.Add( masterCharacterModel.HeadArmorId );
						// Removes repeated ids and unset (zero or negative) slots, for example
						// hair 5, face 5, top 0 gives [5].
						var pm_equipmentIdList = equipmentIdList.Distinct().Where(e => e > 0).ToList();
						
						fetchEquipmentMaster =
							Promisify.Fetch<ParsedEquipment>
							(
								(onGot) =>
								{
									Network.RequestHelper.GetParsedEquipmentListVer2( new Network.RequestHelper.Listeners.Equipment(onGot),pm_equipmentIdList );
								}
							);

						var colorIdList = new List<long>();
						colorIdList.Add( masterCharacterModel.HairColor );
						colorIdList.Add( masterCharacterModel.SkinColor );
						colorIdList.Add( masterCharacterModel.EyeColor );
						colorIdList.Add( masterCharacterModel.PatternColor );
						var pm_colorIdList = colorIdList.Distinct().Where(e => e > 0).ToList();

						fetchColorCategoryMaster =
							Promisify.Fetch<ParsedColorCategory>
							(
								(onGot) =>
								{
									var listener = new Network.RequestHelper.Listeners.ColorCategory(onGot);
									Network.RequestHelper.GetParsedColorCategoryListVer2(listener, pm_colorIdList);
								}
							);
					}

					// Only the form fetch is returned here; the color and equipment promises
					// started above are picked up in later steps.
					return Promisify.Fetch<ParsedCharacterForm>
					(
						(onGot) =>
						{
							var listener = new Network.RequestHelper.Listeners.CharacterForm(onGot);
							var characterFormIdList = new List<long>();
							characterFormIdList.Add(userCharacterForm.CharacterFormId);
							Network.RequestHelper.GetParsedCharacterFormListVer2(listener, characterFormIdList);
						}
					);
				}
			)
			.Then(
				( List<ParsedCharacterForm> mcfList) =>
				{
					return mcfList.FirstOrDefault();
				}
			)
			.Then(
				( ParsedCharacterForm mcf ) =>
				{
					if (this == null || mcf == null)
					{
						return Promise.Reject<List<ParsedColorCategory>> (new CharacterLoadCancelledException ());
					}
					masterCharacterForm = mcf; 
					// Returning the stored promise makes the chain wait for colors, then
					// equipment, in that order.
					return fetchColorCategoryMaster;
				}
			)
			.Then(
				(List<ParsedColorCategory> colorList) =>
				{
					if (this == null || colorList == null)
					{
						return Promise.Reject<List<ParsedEquipment>> (new CharacterLoadCancelledException ());
					}
					masterColor = colorList;
					return fetchEquipmentMaster;
				}
			)
			.Then(
				(List<ParsedEquipment> equipList) =>
				{
					if (this == null || equipList == null)
					{
						return Promise.Reject<GameObject> (new CharacterLoadCancelledException ());
					}							
					Character.Information pm;

					// 素体＋装備
					if( masterCharacterModel.IntegratedModelId != 0 )
					{
						// Describes the integrated model. Weapons are marked absent with -1, and
						// pooling is keyed by the character's model id.
						var vi = new CombinedCharacterInformation();
						vi.BaseType = (Constant.BaseModelType)masterCharacterModel.BaseType;
						vi.BodySize = (Constant.Character.BodySize)masterCharacterModel.BodySize;
						vi.WeaponType = Constant.WeaponType.None;
						vi.CombinedModelID = (int)masterCharacterModel.IntegratedModelId;
						
						vi.WeaponModelID = -1;
						vi.WeaponSecondModelID = -1;
						vi.PoolingCharacterID = (int)masterCharacter.CharacterModelId;
						vi.IsPooling = true;
						pm = vi.ToInformation();
					}
					else
					{
						var vi = new Character.Information();
						vi.BaseType = (Constant.BaseModelType)masterCharacterModel.BaseType;
						vi.BodySize = (Constant.Character.BodySize)masterCharacterModel.BodySize;
						vi.BustSize = (Constant.Character.BustSize)masterCharacterModel.BustSize;
						// Colors are looked up by id in the fetched color categories.
						vi.HairColor = TownUtility.GetColor( masterColor,masterCharacterModel.HairColor );
						vi.SkinColor = TownUtility.GetColor( masterColor,masterCharacterModel.SkinColor );
						vi.EyeColor = TownUtility.GetColor( masterColor,masterCharacterModel.EyeColor );
						vi.PatternColor = TownUtility.GetColor( masterColor,(long)masterCharacterModel.PatternColor );
						
						vi.WeaponModelID = -1;
						vi.WeaponSecondModelID = -1;
						vi.WeaponType = Constant.WeaponType.None;
						
						var hairItem = equipList.FirstOrDefault(elem => elem.Id == masterCharacterModel.HairId);
						var faceTextureItem = equipList.FirstOrDefault(elem => elem.Id == masterCharacterModel.FaceId);
						var patternTextureItem = equipList.FirstOrDefault(elem => elem.Id == masterCharacterModel.PatternTextureId);
						var topArmorItem = equipList.FirstOrDefault(elem => elem.Id == masterCharacterModel.TopArmorId);
						var bottomArmorItem = equipList.FirstOrDefault(elem => elem.Id == masterCharacterModel.BottomArmorId);
						var backArmorItem = equipList.FirstOrDefault(elem => elem.Id == masterCharacterModel.BackArmorId);
						var headArmorItem = equipList.FirstOrDefault(elem => elem.Id == masterCharacterModel.HeadArmorId);
						// -1 marks a part as absent, so a slot whose equipment is not found stays
						// empty unless the form type makes that an error.
						vi.HairModelID = -1;
						if (hairItem != null)
						{
							vi.HairModelID = int.Parse (hairItem.ModelId);
							vi.HairMaterialID = (int)hairItem.MaterialId;
						}
						else if (masterCharacterForm.Type == 0 && masterCharacterModel.HairId > 0)
						{
							// For a form of Type 0, a nonzero slot id that is missing from the
							// fetched equipment throws. The Catch then logs the error and destroys
							// the unit; other form types just leave the slot empty.
							throw new System.Exception();
						}
						if (faceTextureItem != null)
						{
							vi.FaceModelID = int.Parse (faceTextureItem.ModelId);
							vi.FaceMaterialID = (int)faceTextureItem.MaterialId;
						}
						else if (masterCharacterForm.Type == 0 && masterCharacterModel.FaceId > 0)
						{
							throw new System.Exception();
						}
						vi.PatternTextureID = -1;
						if (patternTextureItem != null)
						{
							vi.PatternTextureID = int.Parse (patternTextureItem.ModelId);
						}
						
						vi.TopArmorModelID = -1;
						if (topArmorItem != null)
						{
							vi.TopArmorModelID = int.Parse (topArmorItem.ModelId);
							vi.TopArmorMaterialID = (int)topArmorItem.MaterialId;
						}
						else if (masterCharacterForm.Type == 0 && masterCharacterModel.TopArmorId > 0)
						{
							throw new System.Exception();
						}
						vi.BottomArmorModelID = -1;
						if (bottomArmorItem != null)
						{
							vi.BottomArmorModelID = int.Parse (bottomArmorItem.ModelId);
							vi.BottomArmorMaterialID = (int)bottomArmorItem.MaterialId;
						}
						else if (masterCharacterForm.Type == 0 && masterCharacterModel.BottomArmorId > 0)
						{
							throw new System.Exception();
						}
						vi.BackArmorModelID = -1;
						if (backArmorItem != null)
						{
							vi.BackArmorModelID = int.Parse (backArmorItem.ModelId);
							vi.BackArmorLocatePoint = (int)backArmorItem.LocatePoint;
							vi.BackArmorMaterialID = (int)backArmorItem.MaterialId;
							vi.BackArmorEquipType = (Constant.BaseModelType)backArmorItem.Gender;
						}
						else if (masterCharacterForm.Type == 0 && masterCharacterModel.BackArmorId > 0)
						{
							throw new System.Exception();
						}
						vi.HeadArmorModelID = -1;
						if (headArmorItem != null)
						{
							vi.HeadArmorModelID = int.Parse (headArmorItem.ModelId);			
							vi.HeadArmorLocatePoint = (int)headArmorItem.LocatePoint;
							vi.HeadArmorMaterialID = (int)headArmorItem.MaterialId;
							vi.HeadArmorEquipType = (Constant.BaseModelType)headArmorItem.Gender;
						}
						else if (masterCharacterForm.Type == 0 && masterCharacterModel.HeadArmorId > 0)
						{
							throw new System.Exception();
						}
						// Hide flags from the fetched equipment are added to any already set.
						vi.HideFlags |= equipList.GetEquipmentHideFlags();
						vi.IsPooling = true;
						vi.PoolingCharacterID = (int)masterCharacter.CharacterModelId;
						
						pm = vi.ToInformation();
					}

					// The model is loaded through the CharacterLoader on createPersonModel, from
					// the pool when possible.
					var loader = createPersonModel.gameObject.RequireComponent<CharacterLoader>( );

					return loader.LoadFromPoolOrDownload( pm );
				}
			)
			.Then(
				(GameObject character) =>
				{
					if (this == null || character == null)
					{
						return Promise.Reject<RuntimeAnimatorController> (new CharacterLoadCancelledException ());
					}

					// The model is zeroed relative to its parent, and its particle systems stay
					// off until homeUnitStart turns them back on.
					character.transform.localPosition = Vector3.zero;
					character.transform.localRotation = Quaternion.identity;
					TownUtility.SetChildParticleSystem(character.transform ,false);

					gameObject.transform.position = new Vector3(1000 ,0 ,-1000);
					NGUITools.SetChildLayer(character.gameObject.transform ,LayerMask.NameToLayer( "3DMain" ));

					// Assigning the model here turns on Update's layer handling, even before the
					// animators are ready.
					characterObj = character;

					return fetchAnimator;
				}
			)
			.Then(
				(RuntimeAnimatorController ani) =>
				{
					// A missing base controller uses AssetRequestCanceledException, which the
					// Catch handler also ignores.
					if( this == null || ani == null )
					{
						return Promise.Reject<RuntimeAnimatorController> (new AssetRequestCanceledException ());
					}

					aniCtrl = ani;

					return fetchMoveAnimator;
				}
			)
			.Then(
				(RuntimeAnimatorController aniMove) =>
				{
					// If the component is gone or the move controller is null, nothing is wired
					// and homeUnitStart never runs.
					if( this != null && aniMove != null )
					{
						clear();
						characterObj.SetActive(true);
						animMoveCtrl = GetComponent<Animator>();
						animBaseCtrl = characterObj.gameObject.GetComponent<Animator>();
						animBaseCtrl.runtimeAnimatorController = aniCtrl;
						animMoveCtrl.runtimeAnimatorController = aniMove;
						aniCtrl = null;
						startHomeUnit();
					}
					return aniMove;
				}
			)
			.Catch(
				(Exception e) =>
				{
					// Cancellation exceptions are thrown by the steps above when this component
					// was destroyed or a lookup came back empty; they leave the object alone. Any
					// other failure, including the throws for missing equipment, is logged, sets
					// LoadDoneFlag and destroys the whole unit, so callers waiting on LoadDoneFlag
					// are not left hanging.
					if (this != null && !(e is CharacterLoadCancelledException) && !(e is AssetRequestCanceledException))
					{
						Debug.LogError(string.Format("Home unit {0} not shown: {1}", unitId, e));
						LoadDoneFlag = true;
						if( gameObj != null)
						{
							UnityEngine.Object.Destroy( gameObj );
						}
					}
				}
			);
		}

		private void startHomeUnit()
		{
			StartCoroutine( homeUnitStart() );
		}

		/// <summary>
		/// Runs once per load and lasts for the unit's whole time on screen, ending by destroying
		/// the GameObject.
		/// </summary>
		private IEnumerator homeUnitStart()
		{	
			var info = homeMapMovepoint.GetMoveObjectInfo( movePointNumber );
			// The long is cast to int before dividing. For example, a body size of 20 gives 20 /
			// 10 - 1 = 1, and 10 gives 0.
			int size = (int)bodySize / 10 - 1;
			animBaseCtrl.applyRootMotion = true;
			animBaseCtrl.SetInteger( Constant.HomeAnimation.AnimatorParamHashes[4] ,size );
			// The move point's world position is passed to the base animator as three float
			// parameters.
			animBaseCtrl.SetFloat( Constant.HomeAnimation.AnimatorParamHashes[5] ,info.MovePoint.x );
			animBaseCtrl.SetFloat( Constant.HomeAnimation.AnimatorParamHashes[6] ,info.MovePoint.y );
			animBaseCtrl.SetFloat( Constant.HomeAnimation.AnimatorParamHashes[7] ,info.MovePoint.z );
			animBaseCtrl.SetInteger( Constant.HomeAnimation.AnimatorParamHashes[0] ,movePointNumber );

			// Runs as its own coroutine, so the fade-in goes on while this routine waits on
			// animator states.
			StartCoroutine(Character.MaterialFade.CharacterFadeInOnVisibleRoutine(characterObj, 0.5f));
			
			// Both animators are forced to Idle, and the loops wait until each one reports it. The
			// motion requests that follow are therefore made from a known state.
			animBaseCtrl.Play("Idle", 0, 0f);
			animMoveCtrl.Play("Idle", 0, 0f);
			while(!animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
			{
				yield return null;
			}
			while(!animMoveCtrl.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
			{
				yield return null;
			}

			if( warp )
			{
				// Both talk states are played directly. The move animation starts at normalized
				// time 1, so the unit is already at its point with no walk-in. LoadDoneFlag is set
				// only inside this check.
				if( moveAnimationData[movePointNumber].moveAnimation != null &&  moveAnimationData[movePointNumber].baseAnimation != null)
				{
					animBaseCtrl.Play(moveAnimationData[movePointNumber].talkBaseAnimation, 0, 0f);
					animBaseCtrl.SetInteger( Constant.HomeAnimation.AnimatorParamHashes[8] ,movePointNumber );
					animMoveCtrl.Play(moveAnimationData[movePointNumber].talkMoveAnimation, 0, 1f);
					animMoveCtrl.SetInteger( Constant.HomeAnimation.AnimatorParamHashes[8] ,movePointNumber );
					LoadDoneFlag = true;
				}
				TownUtility.SetChildParticleSystem(characterObj.transform ,true);
			}
			else
			{
				// MoveIn is sent to both animators and LoadDoneFlag is set straight away. The loop
				// below then waits until the base animator leaves every entry or idle state.
				HomePlayerControl.SetMecanimMotion(animBaseCtrl, HomePlayerControl.MotionCode.MoveIn ,movePointNumber);
				HomePlayerControl.SetMecanimMotion(animMoveCtrl, HomePlayerControl.MotionCode.MoveIn ,movePointNumber);
				TownUtility.SetChildParticleSystem(characterObj.transform ,true);
				LoadDoneFlag = true;

				while ((animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("home-in-counter") ||
				        animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("home-in-chair") ||
				        animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("home-in-stand") ||
				        animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("home-ply-in") ||
				        animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("In") || 
				        animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("Any State") ||
				        animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("Idle")))
				{
					yield return null;
				}
			}

			// Called back once per collider of the model. A collider that already has a PersonId
			// is skipped, so repeated registration adds no second component.
			HomePersonUtility.AddCollision(
				characterObj.transform ,
				(GameObject g, GameObject tapPositionObject,bool headObjectFlag) => 
				{
					var personId = g.GetComponent<PersonId>();
					if (personId == null)
					{
						if( headObjectFlag )
						{
							headObject = g.gameObject;
						}
						personId = g.AddComponent<PersonId>();
						personId.SetUnitId( unitId ,tapPositionObject );
					}
				}
			);

			// ReadyFlag goes true only once taps can resolve this unit. HomeTalk then gets the
			// model and the base animator to drive the conversation.
			ReadyFlag = true;
			((Behaviour)homeTalk).enabled = true;
			homeTalk.Initialize( HomePersonUtility.HomeCharacterType.Unit ,unitId ,characterObj ,animBaseCtrl);

			// The unit stays in the talk phase until SetRemoveFlag is called. If it was called
			// earlier, the loop is passed at once.
			while( !removeFlag )
			{
				yield return null;
			}
			homeTalk.End();
			ReadyFlag = false;

			// Waits for any talk animation to finish so the exit motion does not cut it short.
			while ((animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("home-talk-ply") ||
			        animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("home-talk-counter") ||
			        animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("home-talk-chair") ||
			        animBaseCtrl.GetCurrentAnimatorStateInfo(0).IsName("home-talk-stand")))
			{
				yield return null;
			}
			HomePlayerControl.SetMecanimMotion(animBaseCtrl, HomePlayerControl.MotionCode.MoveOut ,movePointNumber);
			HomePlayerControl.SetMecanimMotion(animMoveCtrl, HomePlayerControl.MotionCode.MoveOut ,movePointNumber);		
			// Destroys only after the move animator is back at Idle, so the exit walk plays in
			// full; OnDestroy then releases the model.
			while (!animMoveCtrl.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
			{
				yield return null;
			}
			GameObject.Destroy( gameObject );
		}

		/// <summary>
		/// While the profile panel is open for a different unit, this model goes to the
		/// 3DBackGroundHigh layer; otherwise it goes to 3DMain. The current layer is compared
		/// first, so child layers are rewritten only on a change.
		/// </summary>
		private void showCharacterModel()
		{
			bool showFlag = true;
			if( homeUnitProfile.GetProfileActivate() && 
			    homeUnitProfile.UnitId != unitId )
			{
				showFlag = false;
			}

			if( showFlag )
			{
				if( characterObj.layer == LayerMask.NameToLayer( "3DBackGroundHigh" ))
				{
					characterObj.gameObject.layer = LayerMask.NameToLayer( "3DMain" );
					NGUITools.SetChildLayer(characterObj.gameObject.transform ,LayerMask.NameToLayer( "3DMain" ));
				}
			}
			else if( characterObj.layer != LayerMask.NameToLayer( "3DBackGroundHigh" ))
			{
				characterObj.gameObject.layer = LayerMask.NameToLayer( "3DBackGroundHigh" );
				NGUITools.SetChildLayer(characterObj.gameObject.transform ,LayerMask.NameToLayer( "3DBackGroundHigh" ));
			}
		}

		/// <summary>
		/// Asks homeUnitStart to end the talk and play the exit.
		/// </summary>
		public void SetRemoveFlag()
		{
			removeFlag = true;
		}

		public bool GetRemoveFlag()
		{
			return removeFlag;
		}
	}
}
