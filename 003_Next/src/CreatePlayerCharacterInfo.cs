/*
 * Assembles a player character's appearance and equipment description by combining user data from
 * UniqueComponent<gv> with master character form, equipment and color category records fetched
 * through promise-wrapped network requests. The static CreateInfo overloads narrow step by step: a
 * player, then its model and form looked up by id, then a chain that fetches the master form,
 * fetches equipment and colors, and fills a Character.Information inside an Info record. The
 * instance CreateInfo runs this for the first player in user data and reports the result or a
 * failure to a listener, skipping the callback if the listener is destroyed. TLONG is a separate
 * three-part value ordered by h, then m, then l.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Bellero;
using Next.Character;


namespace Next
{
	/// <summary>
	/// Compares lexicographically with h most significant; only &gt; and &lt; are defined, so equal
	/// values give false for both, e.g. (1,0,0) &gt; (0,9,9) is true because h decides first.
	/// </summary>
	public class TLONG
	{
		public long h;
		public long m;
		public long l;

		/// <summary>
		/// Both operands are dereferenced directly, so neither may be null.
		/// </summary>
		public static bool operator >(TLONG c1, TLONG c2)
		{
			if (c1.h > c2.h) { return true; }
			if (c1.h < c2.h) { return false; }
			if (c1.m > c2.m) { return true; }
			if (c1.m < c2.m) { return false; }
			if (c1.l > c2.l) { return true; }
			return false;
		}

		public static bool operator <(TLONG c1, TLONG c2)
		{
			if (c1.h < c2.h) { return true; }
			if (c1.h > c2.h) { return false; }
			if (c1.m < c2.m) { return true; }
			if (c1.m > c2.m) { return false; }
			if (c1.l < c2.l) { return true; }
			return false;
		}
	}
	/// <summary>
	/// Class gets the player character's information for model creation. 
	/// </summary>
	public class CreatePlayerCharacterInfo : MonoBehaviour
	{
		/// <summary>
		/// Result record holding the user-side records, the master form, the built characterInfo
		/// and the resolved equipment per slot; the weapon, back and head slots may stay null.
		/// </summary>
		public class Info
		{
			public Model.User.CharacterForm userCharacterForm;
			public Model.User.Player userPlayer;
			public Model.User.PlayerModel userPlayerModel;

			public Model.Master.ParsedCharacterForm masterCharacterForm;
			public Character.Information characterInfo;

			public Model.Master.ParsedEquipment HairEquipment;
			public Model.Master.ParsedEquipment FaceEquipment;
			public Model.Master.ParsedEquipment WeponEquipment;
			public Model.Master.ParsedEquipment TopArmorEquipment;
			public Model.Master.ParsedEquipment BottomArmorEquipment;
			public Model.Master.ParsedEquipment BackArmorEquipment;
			public Model.Master.ParsedEquipment HeadArmorEquipment;
		}

		/// <summary>
		/// Set by the instance CreateInfo and read by both its success callback and Error.
		/// </summary>
		ICreatePlayerCharacterInfo listener;

		/// <summary>
		/// Holds the UserId that Error passes to the listener; error is reset at the start of each
		/// request and set on any failure.
		/// </summary>
		long unitId;
		bool error;

		Info info = new Info();

		Bellero.Promise<List<Model.Master.ParsedColorCategory>> fetchColorCategory;

		/// <summary>
		/// Maps an owned-equipment entry id to its master EquipmentId, returning 0 when the id is
		/// not positive or no owned entry matches; CreateInfo's positive filter then drops that 0.
		/// </summary>
		public static long GetFittingEquipmentId(long possessionEquipmentID)
		{
			if (possessionEquipmentID > 0)
			{
				var possessionEquipment = 
					UniqueComponent<gv>.Instance.UserData.EquipmentList
						.FirstOrDefault(elem => elem.Id == possessionEquipmentID);

				if (possessionEquipment != null)
				{
					return possessionEquipment.EquipmentId;
				}
			}
			return 0;
		}

		/// <summary>
		/// Prefers the master record of the owned item and falls back to masterEquipmentID when the
		/// possession id is not positive, not owned, or its master record is absent from equipList,
		/// e.g. owned entry 12 maps to 300 but 300 is not listed, so the default id's record is
		/// returned.
		/// </summary>
		public static Model.Master.ParsedEquipment GetFittingEquipment(List<Model.Master.ParsedEquipment> equipList, long possessionEquipmentID,
	            	long masterEquipmentID)
		{
			Model.Master.ParsedEquipment fittingEquipment = null;

			if (possessionEquipmentID > 0)
			{
				var possessionEquipment = 
					UniqueComponent<gv>.Instance.UserData.EquipmentList
						.FirstOrDefault(elem => elem.Id == possessionEquipmentID);

				if (possessionEquipment != null)
				{
					fittingEquipment = GetEquipment(equipList, possessionEquipment.EquipmentId);
				}
			}

			if (fittingEquipment != null)
			{
				return fittingEquipment;
			}
			return GetEquipment(equipList, masterEquipmentID);
		}

		/// <summary>
		/// Returns null for a non-positive id, a null list or no matching record.
		/// </summary>
		public static Model.Master.ParsedEquipment GetEquipment(List<Model.Master.ParsedEquipment> equipList,
			long equipmentId)
		{	
			if (equipmentId <= 0 || equipList == null)
			{
				return null;
			}

			return equipList.FirstOrDefault(elem => elem.Id == equipmentId);
		}

		/// <summary>
		/// プレイヤーキャラクター情報を取得する
		/// </summary>
		public static Bellero.Promise<Info> CreateInfo(Model.User.Player userPlayer)
		{
			return CreateInfo(userPlayer, UniqueComponent<gv>.Instance.UserData.PlayerModelList, 
				UniqueComponent<gv>.Instance.UserData.CharacterFormList);
		}

		/// <summary>
		/// Rejects with a plain Exception if any argument is null; if no model or form matches the
		/// player's ids, the next overload rejects because it receives null.
		/// </summary>
		public static Bellero.Promise<Info> CreateInfo(Model.User.Player userPlayer, List<Model.User.PlayerModel> userPlayerModelList, List<Model.User.CharacterForm> userCharacterFormList)
		{
			if(userPlayer == null || userPlayerModelList == null
			   || userCharacterFormList == null)
			{
			    return Bellero.Promise.Reject<Info>(new Exception());
			}

			return CreateInfo(
				userPlayer,
				userPlayerModelList.FirstOrDefault(e => e.Id == userPlayer.UserPlayerCharacterModelId),
				userCharacterFormList.FirstOrDefault(e => e.Id == userPlayer.UserCharacterFormId)
			);
		}

		/// <summary>
		/// Runs three stages: fetch the master form for the user form, take its first entry as mcf,
		/// then fetch equipment and colors and build the Info from both.
		/// </summary>
		public static Bellero.Promise<Info> CreateInfo
		(
			Model.User.Player userPlayer,
			Model.User.PlayerModel userPlayerModel,
			Model.User.CharacterForm userCharacterForm
		)
		{
		    if(userPlayer == null || userPlayerModel == null || userCharacterForm == null)
		    {
		        return Bellero.Promise.Reject<Info>(new Exception());
			}

			return Promisify.Fetch<Model.Master.ParsedCharacterForm>(onGot => {
				Network.RequestHelper.GetParsedCharacterFormListVer2(
					new Network.RequestHelper.Listeners.CharacterForm(onGot),
					new [] {userCharacterForm.CharacterFormId}
				);
			}).Then(mcfList =>
				mcfList.FirstOrDefault()
			).Then(mcf => {
					Info info = new Info(){
						userPlayer = userPlayer,
						userPlayerModel = userPlayerModel,
						userCharacterForm = userCharacterForm,
						masterCharacterForm = mcf,
					};
					// Both the owned and the default id of each slot are requested so
					// GetFittingEquipment can fall back without another request; Distinct and the
					// positive filter drop duplicates and unset ids.
					var equipmentIdList = new List<long>()
					{
						userPlayerModel.HairModelId,
						userPlayerModel.FaceModelId,
						userPlayerModel.PatternTextureId,
						// 武器
						GetFittingEquipmentId(userCharacterForm.WeaponId),
						mcf.DefaultWeaponId,
							// 衣装（TopArmor）
						GetFittingEquipmentId(userCharacterForm.TopArmorId),
							userPlayerModel.TopArmorId,
							// 衣装（BottomArmor）
						GetFittingEquipmentId(userCharacterForm.BottomArmorId),
							userPlayerModel.BottomArmorId,
							// 衣装（BackArmor）
						GetFittingEquipmentId(userCharacterForm.BackArmorId),
							userPlayerModel.BackArmorId,
							// 衣装（HeadArmor）
						GetFittingEquipmentId(userCharacterForm.HeadArmorId),
							userPlayerModel.HeadArmorId,
					}.Distinct().Where(e => e > 0).ToList();

					// Both fetches are created here, before the Then chain below waits on them.
					var fetchEquipment = Promisify.Fetch<Model.Master.ParsedEquipment>(
						onGot => {
							Network.RequestHelper.GetParsedEquipmentListVer2(
								new Network.RequestHelper.Listeners.Equipment(onGot),
								equipmentIdList);
						});

					// Color ids that are zero or negative are not requested.
					var colorIdList = new List<long>()
					{
						userPlayerModel.HairColor,
						userPlayerModel.SkinColor,
						userPlayerModel.EyeColor,
						userPlayerModel.PatternColor,
					}.Distinct().Where(e => e > 0).ToList();

					var fetchColorCategory = Promisify.Fetch<Model.Master.ParsedColorCategory>(
						onGot => {
							Network.RequestHelper.GetParsedColorCategoryListVer2(
								new Network.RequestHelper.Listeners.ColorCategory(onGot),
								colorIdList);
						});

					// Equipment is awaited first, then colors; the inner Info becomes the value of
					// the returned promise.
					return fetchEquipment.Then(equipList => {
						return fetchColorCategory.Then(colorList =>
						{
							// make character info

							Character.Information characterInfo = new Character.Information();
							// 体型はユーザーセッティング
							characterInfo.BaseType = (Constant.BaseModelType)userPlayerModel.BaseType;
							// Raw stored numbers are cast straight to enums with no range check.
							characterInfo.BodySize = (Constant.Character.BodySize)userPlayerModel.BodySize;
							characterInfo.BustSize = (Constant.Character.BustSize)userPlayerModel.BustSize;

							// 染髪、肌、目、スジ
							characterInfo.HairColor = TownUtility.GetColor(colorList, userPlayerModel.HairColor);
							characterInfo.SkinColor = TownUtility.GetColor(colorList, userPlayerModel.SkinColor);
							characterInfo.EyeColor = TownUtility.GetColor(colorList, userPlayerModel.EyeColor);
							characterInfo.PatternColor = TownUtility.GetColor(colorList, userPlayerModel.PatternColor);

							// 髪型、顔もユーザーセッティング
							var HairEquipment = equipList.FirstOrDefault(elem => elem.Id == userPlayerModel.HairModelId);
							var FaceEquipment = equipList.FirstOrDefault(elem => elem.Id == userPlayerModel.FaceModelId);
							var PatternEquipment = equipList.FirstOrDefault(elem => elem.Id == userPlayerModel.PatternTextureId);

							// The weapon falls back to the master form's default weapon, each
							// armor slot to the player model's own id.
							var WeponEquipment = GetFittingEquipment(equipList, userCharacterForm.WeaponId, mcf.DefaultWeaponId);
							var TopArmorEquipment = GetFittingEquipment(equipList, userCharacterForm.TopArmorId, userPlayerModel.TopArmorId);
							var BottomArmorEquipment = GetFittingEquipment(equipList, userCharacterForm.BottomArmorId, userPlayerModel.BottomArmorId);
							var BackArmorEquipment = GetFittingEquipment(equipList, userCharacterForm.BackArmorId, userPlayerModel.BackArmorId);
							var HeadArmorEquipment = GetFittingEquipment(equipList, userCharacterForm.HeadArmorId, userPlayerModel.HeadArmorId);

							// 武器
							if (WeponEquipment != null)
							{
								// ModelId is a string; Int32.Parse throws on a value that is not
								// numeric, which rejects the whole chain.
								characterInfo.WeaponModelID = Int32.Parse(WeponEquipment.ModelId);
								characterInfo.WeaponType = (Constant.WeaponType)WeponEquipment.WeaponType;
								characterInfo.WeaponMaterialID = (int)WeponEquipment.MaterialId;
								// Only Light weapons carry a second model and material.
								if (characterInfo.WeaponType == Constant.WeaponType.Light)
								{
									characterInfo.WeaponSecondModelID = WeponEquipment.SubModelId.ToInteger();
									characterInfo.WeaponSecondMaterialID = WeponEquipment.SubMaterialId.ToInteger();
								}
							}
							else
							{
								// Absence is marked by model ids of -1 and type None; the material
								// id keeps its default.
								characterInfo.WeaponModelID = -1;
								characterInfo.WeaponSecondModelID = -1;
								characterInfo.WeaponType = Constant.WeaponType.None;
							}
							info.WeponEquipment = WeponEquipment;

							// 髪型、顔
							characterInfo.HairModelID = Int32.Parse(HairEquipment.ModelId);
							characterInfo.HairMaterialID = (int)HairEquipment.MaterialId;
							info.HairEquipment = HairEquipment;

							characterInfo.FaceModelID = Int32.Parse(FaceEquipment.ModelId);
							characterInfo.FaceMaterialID = (int)FaceEquipment.MaterialId;
							info.FaceEquipment = FaceEquipment;

							// フェイスペイント
							if (PatternEquipment != null)
							{
								// The pattern only sets a texture id and is not kept in Info.
								characterInfo.PatternTextureID = Int32.Parse(PatternEquipment.ModelId);
							}

							// TopArmor
							characterInfo.TopArmorModelID = Int32.Parse(TopArmorEquipment.ModelId);
							characterInfo.TopArmorMaterialID = (int)TopArmorEquipment.MaterialId;
							info.TopArmorEquipment = TopArmorEquipment;

							// BottomArmor
							characterInfo.BottomArmorModelID = Int32.Parse(BottomArmorEquipment.ModelId);
							characterInfo.BottomArmorMaterialID = (int)BottomArmorEquipment.MaterialId;
							info.BottomArmorEquipment = BottomArmorEquipment;

							// BackArmor
							if (BackArmorEquipment != null)
							{
								// Back and head armor also copy LocatePoint and Gender; when
								// absent their fields keep defaults and the Info slot stays null.
								characterInfo.BackArmorModelID = Int32.Parse(BackArmorEquipment.ModelId);
								characterInfo.BackArmorLocatePoint = (int)BackArmorEquipment.LocatePoint;
								characterInfo.BackArmorMaterialID = (int)BackArmorEquipment.MaterialId;
								characterInfo.BackArmorEquipType = (Constant.BaseModelType)BackArmorEquipment.Gender;
							}
							info.BackArmorEquipment = BackArmorEquipment;

							// HeadArmor
							if (HeadArmorEquipment != null)
							{
								characterInfo.HeadArmorModelID = Int32.Parse(HeadArmorEquipment.ModelId);
								characterInfo.HeadArmorLocatePoint = (int)HeadArmorEquipment.LocatePoint;
								characterInfo.HeadArmorMaterialID = (int)HeadArmorEquipment.MaterialId;
								characterInfo.HeadArmorEquipType = (Constant.BaseModelType)HeadArmorEquipment.Gender;
							}
							info.HeadArmorEquipment = HeadArmorEquipment;

							// 非表示フラグ
							characterInfo.HideFlags |= equipList.GetEquipmentHideFlags();

							// オブジェクトプーリングからの呼び出しであることを示すフラグ
							characterInfo.IsPooling = true;

							// プールIDは0（設定なし）
							characterInfo.PoolingCharacterID = 0;

							// Attached last, after every slot is filled.
							info.characterInfo = characterInfo;

							return info;
						});
					});
			});
		}

		/// <summary>
		/// プレイヤーキャラクター情報を取得する
		/// 
		/// 取得後、OnGetPlayerCharacterInformation()を呼ぶ
		/// 
		/// 失敗時はOnGetPlayerCharacterInformationError()を呼ぶ
		/// </summary>
		public void CreateInfo(ICreatePlayerCharacterInfo listener)
		{
			// Cleared so the component can be asked again after a failure.
			error = false;

			// キャラクター情報を取得するリッスナーを登録
			try
			{
				this.listener = listener;
				unitId = UniqueComponent<gv>.Instance.UserData.UserId;
			}
			catch (Exception)
			{
				error = true;
			}

			if (error)
			{
				Error();
				return;
			}

			// Uses only the first player; if there is none, the static CreateInfo rejects and
			// Catch calls Error.
			var player = UniqueComponent<gv>.Instance.UserData.PlayerList.FirstOrDefault();

			// On success the result replaces the stored info before the listener, if still alive,
			// is notified.
			CreateInfo(player).Then(
				info =>
				{
					this.info = info;
					if (!Utils.Methods.IsDestroyedObject(this.listener))
					{
						this.listener.OnGetPlayerCharacterInformation(this.info);
					}
					return info;
				}
			).Catch(e =>
			{
				Error();
			});
		}

		/// <summary>
		/// Notifies a listener that is still alive with the stored unitId, then marks the request
		/// as failed.
		/// </summary>
		void Error()
		{
			if (!Utils.Methods.IsDestroyedObject(listener))
			{
				listener.OnGetPlayerCharacterInformationError(unitId);
			}
			error = true;
		}
	}
}
