/*
 * Gathers the first player, first form and the player's model out of a UserDetail, and reports an
 * error straight away when the model or form is missing. Otherwise it fetches the form's master
 * row, then the equipment and colour master rows, and waits for all of them before
 * CreateInformation turns the model and the chosen items into a Character.Information. The
 * finished Info goes to the listener only while the listener still exists. A rejection anywhere in
 * the chain is reported as an error with the user id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using Model.Master;
using Network;
using Next.Character;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Builds the model record of the player character shown on another user's profile
	/// (Model.UserDetail) and hands it to the listener: the body, colours, hair, face and pattern of
	/// the player model, the weapon and armour the player wears (else the form's default weapon
	/// and the model's armour). A profile without a player, or a failed fetch, calls the error back
	/// with the profile's user id.
	/// </summary>
	public class CreateProfileCharacterInfo : MonoBehaviour
	{
		/// <summary>
		/// Carries everything fetched for one profile, so the listener gets the user rows and
		/// master rows together with the built record.
		/// </summary>
		public class Info
		{
			public Model.UserDetail.Player userPlayer;
			public Model.UserDetail.PlayerModel userPlayerModel;
			public Model.UserDetail.PlayerForm userPlayerForm;
			public ParsedCharacterForm masterCharacterForm;
			public Character.Information characterInfo;
		}

		public void CreateInfo(ICreateProfileCharacterInfo listener, Model.UserDetail userDetail)
		{
			var info = new Info();
			info.userPlayer = userDetail.PlayerList.FirstOrDefault();
			info.userPlayerForm = userDetail.PlayerFormList.FirstOrDefault();
			// A missing player leaves the model null, so the check below covers a missing player
			// as well.
			info.userPlayerModel = info.userPlayer == null ? null : userDetail.PlayerModelList.FirstOrDefault(model => model.Id == info.userPlayer.UserPlayerCharacterModelId);
			if (info.userPlayerModel == null || info.userPlayerForm == null)
			{
				listener.OnGetCharacterInformationError(userDetail.UserId);
				return;
			}
			var player = info.userPlayer;
			var playerModel = info.userPlayerModel;
			// The equipment master id of an owned item, 0 when it is not owned.
			Func<long, long> owned = id =>
			{
				var equipment = userDetail.EquipmentList.FirstOrDefault(e => e.Id == id);
				return equipment == null ? 0 : equipment.EquipmentId;
			};

			// Only one form id is asked for, so the first parsed form is the one needed.
			Character.MasterInformationExtensions.FetchParsedCharacterForm(new List<long> { info.userPlayerForm.CharacterFormId }).Then(forms =>
			{
				info.masterCharacterForm = forms.First();
				// Each pair holds the master id of the owned item (0 when not owned) and the
				// fallback id. The order weapon, top, bottom, back, head must match the indexes of
				// worn in CreateInformation. For example, if the weapon id is not in
				// EquipmentList, owned gives 0 and the pair becomes {0, DefaultWeaponId}.
				var slots = new[]
				{
					new[] { owned(player.WeaponId), info.masterCharacterForm.DefaultWeaponId },
					new[] { owned(player.TopArmorId), playerModel.TopArmorId },
					new[] { owned(player.BottomArmorId), playerModel.BottomArmorId },
					new[] { owned(player.BackArmorId), playerModel.BackArmorId },
					new[] { owned(player.HeadArmorId), playerModel.HeadArmorId },
				};
				// Ids of 0 or less (unowned or unset) are dropped and duplicates removed. For
				// example, pairs {12,12} and {0,30} yield 12 and 30, so each row is requested only
				// once.
				var equipmentIds = slots.SelectMany(slot => slot).Concat(new[] { playerModel.HairModelId, playerModel.FaceModelId, playerModel.PatternTextureId }).Where(id => id > 0).Distinct().ToList();
				var colorIds = new List<long> { playerModel.HairColor, playerModel.SkinColor, playerModel.EyeColor, playerModel.PatternColor };
				// The colour fetch is created before the equipment fetch and is only joined inside
				// the equipment fetch's continuation.
				var fetchColors = Promisify.Fetch<ParsedColorCategory>(onGot => RequestHelper.GetParsedColorCategoryListVer2(new RequestHelper.Listeners.ColorCategory(onGot), colorIds));
				return Promisify.Fetch<ParsedEquipment>(onGot => RequestHelper.GetParsedEquipmentListVer2(new RequestHelper.Listeners.Equipment(onGot), equipmentIds))
					.Then(equipments => fetchColors.Then(colors =>
					{
						// The worn item when its master row is there, else the fallback.
						Func<long[], ParsedEquipment> fitting = slot => equipments.FirstOrDefault(e => e.Id == slot[0]) ?? equipments.FirstOrDefault(e => e.Id == slot[1]);
						// Select keeps all five slots in order. An entry is null when neither id
						// of its pair came back, for example a pair of {0,0}.
						info.characterInfo = CreateInformation(playerModel, equipments, colors, slots.Select(fitting).ToArray());
						return info;
					}));
			}).Then(result =>
			{
				// The callbacks arrive later, so a listener destroyed in the meantime is skipped.
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetCharacterInformation(result);
				}
			}, exception =>
			{
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetCharacterInformationError(userDetail.UserId);
				}
			});
		}

		/// <summary>worn holds the weapon, top, bottom, back and head armour (null when none).</summary>
		private static Character.Information CreateInformation(Model.UserDetail.PlayerModel playerModel, List<ParsedEquipment> equipments, List<ParsedColorCategory> colors, ParsedEquipment[] worn)
		{
			var characterInfo = new Character.Information();
			characterInfo.BaseType = (Constant.BaseModelType)playerModel.BaseType;
			// The stored size goes through GetBodySize before it is cast, unlike the bust size
			// below.
			characterInfo.BodySize = (Constant.Character.BodySize)CharacterModelInitializer.GetBodySize(playerModel.BodySize);
			characterInfo.BustSize = (Constant.Character.BustSize)playerModel.BustSize;
			// Each colour is looked up by its id among the fetched colour categories.
			characterInfo.HairColor = CharacterModelInitializer.GetColor(colors, playerModel.HairColor);
			characterInfo.SkinColor = CharacterModelInitializer.GetColor(colors, playerModel.SkinColor);
			characterInfo.EyeColor = CharacterModelInitializer.GetColor(colors, playerModel.EyeColor);
			characterInfo.PatternColor = CharacterModelInitializer.GetColor(colors, playerModel.PatternColor);

			// Hair, face and pattern keep their default fields when their rows were not fetched.
			Func<long, ParsedEquipment> find = id => equipments.FirstOrDefault(e => e.Id == id);
			var hair = find(playerModel.HairModelId);
			var face = find(playerModel.FaceModelId);
			var pattern = find(playerModel.PatternTextureId);
			if (hair != null)
			{
				// ModelId is a string and is parsed into the integer id.
				characterInfo.HairModelID = int.Parse(hair.ModelId);
				characterInfo.HairMaterialID = (int)hair.MaterialId;
			}
			if (face != null)
			{
				characterInfo.FaceModelID = int.Parse(face.ModelId);
				characterInfo.FaceMaterialID = (int)face.MaterialId;
			}
			if (pattern != null)
			{
				characterInfo.PatternTextureID = int.Parse(pattern.ModelId);
			}

			var weapon = worn[0];
			if (weapon != null)
			{
				characterInfo.WeaponModelID = int.Parse(weapon.ModelId);
				characterInfo.WeaponMaterialID = (int)weapon.MaterialId;
				characterInfo.WeaponType = (Constant.WeaponType)weapon.WeaponType;
				// Only Light weapons carry a second model and material, taken from the sub ids.
				if (characterInfo.WeaponType == Constant.WeaponType.Light)
				{
					characterInfo.WeaponSecondModelID = weapon.SubModelId.ToInteger();
					characterInfo.WeaponSecondMaterialID = weapon.SubMaterialId.ToInteger();
				}
			}
			if (worn[1] != null)
			{
				characterInfo.TopArmorModelID = int.Parse(worn[1].ModelId);
				characterInfo.TopArmorMaterialID = (int)worn[1].MaterialId;
			}
			if (worn[2] != null)
			{
				characterInfo.BottomArmorModelID = int.Parse(worn[2].ModelId);
				characterInfo.BottomArmorMaterialID = (int)worn[2].MaterialId;
			}
			if (worn[3] != null)
			{
				characterInfo.BackArmorModelID = int.Parse(worn[3].ModelId);
				characterInfo.BackArmorMaterialID = (int)worn[3].MaterialId;
				// Back and head armour also carry a locate point and an equip type taken from the
				// item's Gender.
				characterInfo.BackArmorLocatePoint = (int)worn[3].LocatePoint;
				characterInfo.BackArmorEquipType = (Constant.BaseModelType)worn[3].Gender;
			}
			if (worn[4] != null)
			{
				characterInfo.HeadArmorModelID = int.Parse(worn[4].ModelId);
				characterInfo.HeadArmorMaterialID = (int)worn[4].MaterialId;
				characterInfo.HeadArmorLocatePoint = (int)worn[4].LocatePoint;
				characterInfo.HeadArmorEquipType = (Constant.BaseModelType)worn[4].Gender;
			}
			// The hide flags of every worn item are OR-ed in, keeping any flags already set.
			characterInfo.HideFlags |= worn.Where(e => e != null).GetEquipmentHideFlags();
			return characterInfo;
		}
	}
}
