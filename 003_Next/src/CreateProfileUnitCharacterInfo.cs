/*
 * Builds the character description for one of a user's characters on a profile. A coroutine picks
 * the character whose first form matches the requested form id. It then chains network fetches for
 * the master form, the master character and its model, and from the model starts two parallel
 * fetches, one for color categories and one for equipment. The coroutine polls each frame until
 * both lists arrive or the shared error flag is set, then fills a Next.Character.Information
 * either as a combined model or part by part, and hands the whole Info to the listener. The
 * equipment helpers search the fetched equipment list, so they run only after that wait.
 */
namespace Next
{
	using UnityEngine;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using Bellero;

	/// <summary>
	/// 装備情報取得クラス.
	/// </summary>
	public class CreateProfileUnitCharacterInfo : MonoBehaviour
	{
		/// <summary>
		/// Result handed to the listener: the user's character and form, the master records fetched
		/// for them, the built Information, and the equipment picked per slot; on the
		/// combined-model path only the weapon slot is filled.
		/// </summary>
		public class Info
		{
			public Model.UserDetail.Character userCharacter;
			public Model.UserDetail.Character.Form userCharacterForm;
			public Model.Master.ParsedCharacterForm masterCharacterForm;
			public Model.Master.ParsedCharacter masterCharacter;
			public Model.Master.ParsedCharacterModel masterCharacterModel;
			/// <summary>
			/// Set only when the color fetch resolves; it becoming non-null is one of the two
			/// conditions the coroutine waits for.
			/// </summary>
			public List<Model.Master.ParsedColorCategory> masterColorCategory;
			/// <summary>
			/// Every equipment record requested in one batch; GetEquipment and the face, hair and
			/// pattern lookups search it by Id, so it must be set before any of them run.
			/// </summary>
			public List<Model.Master.ParsedEquipment> masterEquipment;
			public Next.Character.Information characterInfo;
			public Model.Master.ParsedEquipment WeponEquipment;
			public Model.Master.ParsedEquipment TopArmorEquipment;
			public Model.Master.ParsedEquipment BottomArmorEquipment;
			public Model.Master.ParsedEquipment BackArmorEquipment;
			public Model.Master.ParsedEquipment HeadArmorEquipment;
		}
		/// <summary>
		/// Shared by the coroutine and the helpers; a new CreateInfo call replaces it, along with
		/// the fields below, for any run still in progress.
		/// </summary>
		private Info info;
		/// <summary>
		/// Kept so the helpers can map possession ids in EquipmentList to master equipment ids.
		/// </summary>
		private Model.UserDetail userDetail;
		private ICreateProfileUnitCharacterInfo listener;
		/// <summary>
		/// Only used to tell the listener which request failed.
		/// </summary>
		private long userCharacterFormId;
		/// <summary>
		/// Set by Error, including from the promise Catch handlers, and polled by the wait loop to
		/// end the coroutine.
		/// </summary>
		private bool error;

		/// <summary>
		/// エラー処理.
		/// </summary>
		void Error()
		{
			// The listener is told first, then the flag is raised; the wait loop sees it on its
			// next check.
			listener.OnGetProfileUnitCharacterInformationError(userCharacterFormId);
			error = true;
		}

		/// <summary>
		/// キャラクター情報の取得。
		/// </summary>
		/// <param name="listener">Listener.</param>
		/// <param name="userDetail">Server data.</param>
		/// <param name="userCharacterFormId">User character form identifier.</param>
		public void CreateInfo(ICreateProfileUnitCharacterInfo listener, Model.UserDetail userDetail, long userCharacterFormId)
		{
			// Runs as a coroutine on this component, so the result arrives later through the
			// listener; deactivating or destroying the GameObject stops it with neither callback.
			StartCoroutine(this.createInfo(listener, userDetail, userCharacterFormId));
		}

		/// <summary>
		/// キャラクター情報の取得。
		/// </summary>
		/// <param name="listener">Listener.</param>
		/// <param name="userDetail">Server data.</param>
		/// <param name="userCharacterFormId">User character form identifier.</param>
		private IEnumerator createInfo(ICreateProfileUnitCharacterInfo listener, Model.UserDetail userDetail, long userCharacterFormId)
		{
			// キャラクターの取得。
			this.info = new Info();
			error = false;
			this.listener = listener;
			this.userDetail = userDetail;
			this.userCharacterFormId = userCharacterFormId;

			// An empty character list is reported as an error before any request is made.
			if (userDetail.CharacterList.Count == 0)
			{
				Error();
				yield break;
			}
			
			// ユーザーキャラクター情報。
			info.userCharacter = userDetail.CharacterList.Where(elem => elem.FormList[0].id == userCharacterFormId).FirstOrDefault();
			// Characters are matched only on their first form's id: form id 42 finds a character
			// whose FormList[0].id is 42, but not one whose second form has that id. No match
			// reports an error.
			if (info.userCharacter == null)
			{
				Error();
				yield break;
			}
			info.userCharacterForm = info.userCharacter.FormList[0];

			// Each fetch sends a one-id array and keeps the first record returned. Each nested
			// fetch starts inside the previous Then because it needs an id from the record just
			// received: the form gives CharacterId, and the character gives CharacterModelId.
			Promisify.Fetch<Model.Master.ParsedCharacterForm>(onGot => Network.RequestHelper.GetParsedCharacterFormListVer2(new Network.RequestHelper.Listeners.CharacterForm(onGot), new long[] { info.userCharacterForm.characterFormId }))
					.Then(mcfList => mcfList.FirstOrDefault())
					.Then(mcf =>
					{
						info.masterCharacterForm = mcf;

						// マスターキャラクター情報。
						Promisify.Fetch<Model.Master.ParsedCharacter>(onGot => Network.RequestHelper.GetParsedCharacterListVer2(new Network.RequestHelper.Listeners.Character(onGot), new long[] { info.masterCharacterForm.CharacterId }))
							 .Then(charaList => charaList.FirstOrDefault())
							 .Then(mChara =>
							 {
								 info.masterCharacter = mChara;

								 // マスターキャラクターモデル情報。
								 Promisify.Fetch<Model.Master.ParsedCharacterModel>(onGot => Network.RequestHelper.GetParsedCharacterModelListVer2(new Network.RequestHelper.Listeners.CharacterModel(onGot), new long[] { info.masterCharacter.CharacterModelId }))
									.Then(cModelList => cModelList.FirstOrDefault())
									.Then(mCharaModel =>
									{
										info.masterCharacterModel = mCharaModel;
										
										// 色分類情報。
										List<long> colorIdList = new List<long>();
										// Only positive color ids are requested;
										// TownUtility.GetColor later finds the model's colors in
										// the returned list.
										if (info.masterCharacterModel.HairColor > 0)
										{
											colorIdList.Add(info.masterCharacterModel.HairColor);
										}
										if (info.masterCharacterModel.SkinColor > 0)
										{
											colorIdList.Add(info.masterCharacterModel.SkinColor);
										}
										if (info.masterCharacterModel.EyeColor > 0)
										{
											colorIdList.Add(info.masterCharacterModel.EyeColor);
										};
										if (info.masterCharacterModel.PatternColor > 0)
										{
											colorIdList.Add(info.masterCharacterModel.PatternColor);
										};

										// Starts without waiting; the wait loop below picks up its
										// result.
										Promisify.Fetch<Model.Master.ParsedColorCategory>(onGot => Network.RequestHelper.GetParsedColorCategoryListVer2(new Network.RequestHelper.Listeners.ColorCategory(onGot), colorIdList))
														.Then(result => info.masterColorCategory = result)
														.Catch(e =>	Error());


										// 装備情報。
										List<long> equipmentIdList = new List<long>();

										// 武器。
										long userEquipmentId = GetFittingEquipmentId(info.userCharacterForm.weaponId);
										// The form's weaponId is a possession id, mapped here to a
										// master equipment id; 0 means no possession or no match,
										// and is left out.
										if (userEquipmentId != 0)
											equipmentIdList.Add(userEquipmentId);

										// The default weapon is also requested so
										// GetFittingEquipment can fall back to it.
										if (info.masterCharacterForm.DefaultWeaponId > 0)
											equipmentIdList.Add(info.masterCharacterForm.DefaultWeaponId);

										// 顔。
										if (info.masterCharacterModel.FaceId > 0)
											equipmentIdList.Add(info.masterCharacterModel.FaceId);

										// 髪。									
										if (info.masterCharacterModel.HairId > 0)
											equipmentIdList.Add(info.masterCharacterModel.HairId);

										// 模様。										
										if (info.masterCharacterModel.PatternTextureId > 0)
											equipmentIdList.Add(info.masterCharacterModel.PatternTextureId);

										// 上半身。									
										if (info.masterCharacterModel.TopArmorId > 0)
											equipmentIdList.Add(info.masterCharacterModel.TopArmorId);

										// 下半身。									
										if (info.masterCharacterModel.BottomArmorId > 0)
											equipmentIdList.Add(info.masterCharacterModel.BottomArmorId);

										// 追加装備。									
										if (info.masterCharacterModel.BackArmorId > 0)
											equipmentIdList.Add(info.masterCharacterModel.BackArmorId);

										// 追加装備(頭)。									
										if (info.masterCharacterModel.HeadArmorId > 0)
											equipmentIdList.Add(info.masterCharacterModel.HeadArmorId);

										// Every slot's equipment comes in this one batch, so all
										// lookups below work on a single list.
										Promisify.Fetch<Model.Master.ParsedEquipment>(onGot => Network.RequestHelper.GetParsedEquipmentListVer2(new Network.RequestHelper.Listeners.Equipment(onGot), equipmentIdList))
												.Then(list => info.masterEquipment = list)
												.Catch(e => Error());

										return mCharaModel;
									})
									.Catch(e => Error());

								 return mChara;
							 })
							 .Catch(e => Error());

						return mcf;
					})
					.Catch(e => Error());

			// Polls once per frame. The form, character and model records are set before these two
			// fetches start, so once both lists exist all master data is in place. A failure
			// caught in any chain ends the coroutine here without the success callback.
			while (info.masterColorCategory == null || info.masterEquipment == null)
			{
				if (error)
				{
					yield break;
				}
				yield return null;
			}
			
			// 一時設定。
			const int dispPattern = 1;
			
			// dispPattern is 1, so disp is true and the possessed weapon is tried before the
			// form's default.
			bool disp = ((dispPattern == 0) ? false : true);	// デフォルトモデル非表示フラグ
			// The model's base type, as an int, is passed to the equipment helpers as the gender.
			int gender = (int)(info.masterCharacterModel.BaseType);	// 基本性別

			Next.Character.Information cInfo = null;
			// A positive IntegratedModelId selects a combined model, where only base type,
			// combined model id, body size and weapon are set before ToInformation converts it;
			// otherwise every part is filled from the model and the equipment list.
			if (info.masterCharacterModel.IntegratedModelId > 0)
			{
				// 合成キャラクターの場合。
				Next.Character.CombinedCharacterInformation cCombinedInfo = new Next.Character.CombinedCharacterInformation();

				cCombinedInfo.BaseType = (Constant.BaseModelType)((int)(info.masterCharacterModel.BaseType));
				cCombinedInfo.CombinedModelID = (int)(info.masterCharacterModel.IntegratedModelId);
				cCombinedInfo.BodySize = (Constant.Character.BodySize)((int)(info.masterCharacterModel.BodySize));

				// 武器。
				Model.Master.ParsedEquipment weponEquip = GetFittingEquipment(info.userCharacterForm.weaponId, info.masterCharacterForm.DefaultWeaponId, disp, gender);
				// For a form whose Type is 1, both weapon model ids are -1, but the weapon type is
				// still taken from the picked equipment, or None if there is none.
				if ((int)(info.masterCharacterForm.Type) == 1)
				{
					cCombinedInfo.WeaponModelID = -1;
					cCombinedInfo.WeaponSecondModelID = -1;
					cCombinedInfo.WeaponType = (weponEquip == null) ? Constant.WeaponType.None : (Constant.WeaponType)((int)(weponEquip.WeaponType));
				}
				else if (weponEquip != null)
				{
					// ModelId is a string parsed as an int; a non-numeric value throws here, which
					// ends the coroutine with no callback.
					cCombinedInfo.WeaponModelID = int.Parse(weponEquip.ModelId);
					cCombinedInfo.WeaponType = (Constant.WeaponType)((int)(weponEquip.WeaponType));
					cCombinedInfo.WeaponMaterialID = (int)(weponEquip.MaterialId);

					// Only Light weapons carry a second model and material, read from SubModelId
					// and SubMaterialId.
					if (cCombinedInfo.WeaponType == Constant.WeaponType.Light)
					{
						cCombinedInfo.WeaponSecondModelID = Next.Character.MasterInformationExtensions.ToInteger(weponEquip.SubModelId);
						cCombinedInfo.WeaponSecondMaterialID = Next.Character.MasterInformationExtensions.ToInteger(weponEquip.SubMaterialId);
					}
				}
				else
				{
					cCombinedInfo.WeaponModelID = -1;
					cCombinedInfo.WeaponSecondModelID = -1;
					cCombinedInfo.WeaponType = Constant.WeaponType.None;
				}
				info.WeponEquipment = weponEquip;
				cInfo = cCombinedInfo.ToInformation();
			}
			else
			{
				// そのほかの場合。
				cInfo = new Next.Character.Information();
				if (cInfo == null)
				{
					Error();
					yield break;
				}
				
				// キャラクター部分。
				cInfo.BaseType = (Constant.BaseModelType)((int)(info.masterCharacterModel.BaseType));
				cInfo.BodySize = (Constant.Character.BodySize)((int)(info.masterCharacterModel.BodySize));
				cInfo.BustSize = (Constant.Character.BustSize)((int)(info.masterCharacterModel.BustSize));

				cInfo.HairColor = TownUtility.GetColor(info.masterColorCategory, info.masterCharacterModel.HairColor);
				cInfo.SkinColor = TownUtility.GetColor(info.masterColorCategory, info.masterCharacterModel.SkinColor);
				cInfo.EyeColor = TownUtility.GetColor(info.masterColorCategory, info.masterCharacterModel.EyeColor);
				cInfo.PatternColor = TownUtility.GetColor(info.masterColorCategory, info.masterCharacterModel.PatternColor);
				
				// 顔。
				Model.Master.ParsedEquipment faceEquip = info.masterEquipment.Where(feq => feq.Id == info.masterCharacterModel.FaceId).FirstOrDefault();
				// Face, hair and pattern are searched in masterEquipment directly, not through
				// GetFittingEquipment. A missing face keeps the ids that new Information holds,
				// while hair is set to -1 first.
				if (faceEquip != null)
				{
					cInfo.FaceModelID = int.Parse(faceEquip.ModelId);
					cInfo.FaceMaterialID = (int)(faceEquip.MaterialId);
				}

				cInfo.HairModelID = -1;

				// 髪。
				Model.Master.ParsedEquipment hairEquip = info.masterEquipment.Where(feq => feq.Id == info.masterCharacterModel.HairId).FirstOrDefault();
				if (hairEquip != null)
				{
					cInfo.HairModelID = int.Parse(hairEquip.ModelId);
					cInfo.HairMaterialID = (int)(hairEquip.MaterialId);
				}
				
				// 模様。
				Model.Master.ParsedEquipment patternEquip = info.masterEquipment.Where(feq => feq.Id == info.masterCharacterModel.PatternTextureId).FirstOrDefault();
				if (patternEquip != null)
				{
					// The pattern uses only the parsed ModelId, as a texture id; no material is
					// read.
					cInfo.PatternTextureID = int.Parse(patternEquip.ModelId);
				}
				
				// 武器。
				Model.Master.ParsedEquipment weponEquip = GetFittingEquipment(info.userCharacterForm.weaponId, info.masterCharacterForm.DefaultWeaponId, disp, gender);
				if ((int)(info.masterCharacterForm.Type) == 1)
				{
					cInfo.WeaponModelID = -1;
					cInfo.WeaponSecondModelID = -1;
					cInfo.WeaponType = (weponEquip == null) ? Constant.WeaponType.None : (Constant.WeaponType)((int)(weponEquip.WeaponType));
				}
				else if (weponEquip != null)
				{
					cInfo.WeaponModelID = int.Parse(weponEquip.ModelId);
					cInfo.WeaponType = (Constant.WeaponType)((int)(weponEquip.WeaponType));
					cInfo.WeaponMaterialID = (int)(weponEquip.MaterialId);

					if (cInfo.WeaponType == Constant.WeaponType.Light)
					{
						cInfo.WeaponSecondModelID = Next.Character.MasterInformationExtensions.ToInteger(weponEquip.SubModelId);
						cInfo.WeaponSecondMaterialID = Next.Character.MasterInformationExtensions.ToInteger(weponEquip.SubMaterialId);
					}
				}
				else
				{
					cInfo.WeaponModelID = -1;
					cInfo.WeaponSecondModelID = -1;
					cInfo.WeaponType = Constant.WeaponType.None;
				}
				info.WeponEquipment = weponEquip;

				disp = false;
				
				// 上半身。
				cInfo.TopArmorModelID = -1;
				// Armor slots use the model's master ids directly, with no possession lookup; top
				// and bottom fall back to -1 when no record matches.
				Model.Master.ParsedEquipment upperEquip = GetFittingEquipment(info.masterCharacterModel.TopArmorId, gender);
				if (upperEquip != null)
				{
					cInfo.TopArmorModelID = int.Parse(upperEquip.ModelId);
					cInfo.TopArmorMaterialID = (int)(upperEquip.MaterialId);
				}
				info.TopArmorEquipment = upperEquip;
				
				// 下半身。
				cInfo.BottomArmorModelID = -1;
				Model.Master.ParsedEquipment lowEquip = GetFittingEquipment(info.masterCharacterModel.BottomArmorId, gender);
				if (lowEquip != null)
				{
					cInfo.BottomArmorModelID = int.Parse(lowEquip.ModelId);
					cInfo.BottomArmorMaterialID = (int)(lowEquip.MaterialId);
				}
				info.BottomArmorEquipment = lowEquip;
				
				// 追加装備。
				Model.Master.ParsedEquipment appendBodyEquip = GetFittingEquipment(info.masterCharacterModel.BackArmorId, gender);
				// Back and head pieces also copy the locate point and the equipment's Gender as a
				// BaseModelType; when absent, their fields keep the Information defaults.
				if (appendBodyEquip != null)
				{
					cInfo.BackArmorModelID = int.Parse(appendBodyEquip.ModelId);
					cInfo.BackArmorLocatePoint = (int)(appendBodyEquip.LocatePoint);
					cInfo.BackArmorMaterialID = (int)(appendBodyEquip.MaterialId);
					cInfo.BackArmorEquipType = (Constant.BaseModelType)(appendBodyEquip.Gender);
				}
				info.BackArmorEquipment = appendBodyEquip;

				// 追加装備(頭)
				Model.Master.ParsedEquipment appendHeadEquip = GetFittingEquipment(info.masterCharacterModel.HeadArmorId, gender);
				if (appendHeadEquip != null)
				{
					cInfo.HeadArmorModelID = int.Parse(appendHeadEquip.ModelId);
					cInfo.HeadArmorLocatePoint = (int)(appendHeadEquip.LocatePoint);
					cInfo.HeadArmorMaterialID = (int)(appendHeadEquip.MaterialId);
					cInfo.HeadArmorEquipType = (Constant.BaseModelType)(appendHeadEquip.Gender);
				}
				info.HeadArmorEquipment = appendHeadEquip;

				// Flags derived from the whole fetched equipment list are OR-ed in, so flags
				// already set are never cleared.
				cInfo.HideFlags |= (uint)Next.Character.MasterInformationExtensions.GetEquipmentHideFlags(info.masterEquipment);

			}
			
			info.characterInfo = cInfo;
			
			// The listener is called only if it was not destroyed while the requests ran;
			// otherwise the result is dropped.
			if (Utils.Methods.IsDestroyedObject(this.listener) == false)
			{
				this.listener.OnGetProfileUnitCharacterInformation(info);
			}
			yield break;
		}
		
		/// <summary>
		/// 所持品データからマスター装備IDを取得する。
		/// </summary>
		/// <returns>The fitting equipment identifier.</returns>
		/// <param name="possessionEquipmentID">Possession equipment identifier.</param>
		private long GetFittingEquipmentId(long possessionEquipmentID)
		{
			// Maps a possession id to its master EquipmentId through userDetail; non-positive ids,
			// or ids not in EquipmentList, give 0, which the caller skips.
			if (possessionEquipmentID > 0)
			{
				Model.UserDetail.Equipment userEquip = userDetail.EquipmentList.Where(elem => elem.Id == possessionEquipmentID).FirstOrDefault();
				if (userEquip != null)
				{
					return userEquip.EquipmentId;
				}
			}
			return 0;
		}
		
		/// <summary>
		/// どちらの装備情報を使うか決める。
		/// </summary>
		/// <returns>The fitting equipment.</returns>
		/// <param name="masterEquipmentID">Master equipment identifier.</param>
		/// <param name="gender">Gender.</param>
		private Model.Master.ParsedEquipment GetFittingEquipment(long masterEquipmentID, int gender)
		{
			// The callers here are the armor slots, which have no possession id, so the lookup
			// goes straight to the master id.
			return GetEquipment(masterEquipmentID, gender);
		}
		
		/// <summary>
		/// どちらの装備情報を使うか決める。
		/// (所持品データ, マスターデータ, 指定フラグ, 性別)
		/// </summary>
		/// <returns>The fitting equipment.</returns>
		/// <param name="possessionEquipmentID">Possession equipment identifier.</param>
		/// <param name="masterEquipmentID">Master equipment identifier.</param>
		/// <param name="disp">Display flag.</param>
		/// <param name="gender">Gender.</param>
		private Model.Master.ParsedEquipment GetFittingEquipment(long possessionEquipmentID, long masterEquipmentID, bool disp, int gender)
		{
			Model.Master.ParsedEquipment defaultEquip = null;
			// When disp is set and the possession id is positive, the possessed item's master
			// record wins: possession 7 mapping to master 300 returns record 300 if it was
			// fetched. Otherwise, or if 300 is not in masterEquipment, the master id is looked up
			// instead, giving null if it is also missing.
			if (disp && possessionEquipmentID > 0)
			{
				Model.UserDetail.Equipment userEquip = userDetail.EquipmentList.Where(elem => elem.Id == possessionEquipmentID).FirstOrDefault();
				if (userEquip != null)
				{
					defaultEquip = GetEquipment(userEquip.EquipmentId, gender);
				}
			}
			if (defaultEquip != null)
			{
				return defaultEquip;
			}
			return GetEquipment(masterEquipmentID, gender);
		}
		
		/// <summary>
		/// 装備情報を取得する。
		/// </summary>
		/// <returns>The equipment.</returns>
		/// <param name="equipmentId">Equipment identifier.</param>
		/// <param name="Gender">Gender.</param>
		private Model.Master.ParsedEquipment GetEquipment(long equipmentId, int Gender)
		{
			// Ids of 0 or less mean an empty slot and return null without searching.
			if (equipmentId <= 0)
			{
				return null;
			}

			// Searches only the batch fetched in createInfo, so an id that was never requested
			// returns null.
			Model.Master.ParsedEquipment equip = info.masterEquipment.Where(elem => elem.Id == equipmentId).FirstOrDefault();
			if (equip != null)
			{
				return equip;
			}
			return null;
		}
	}
}
