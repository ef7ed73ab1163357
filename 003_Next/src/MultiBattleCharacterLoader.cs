/*
 * Load gathers the member's weapon, armour, hair, face and pattern ids and its four colour ids. It
 * fetches the colour masters, then the equipment masters, and builds an Information from them with
 * CreateInformation. The root's CharacterLoader then loads the model. The coroutine polls a flag
 * that the promise chain sets, so a caller yielding on it resumes only after success or failure.
 * On success the model is kept in CharacterModel, given a controller, and handed to the callbacks
 * and then onFinished; on failure the exception is logged and onError runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using Model.Master;
using Network;
using Next.Character;
using RealtimeCommunication.Battle;
using UnityEngine;
using Information = Next.Character.Information;

namespace Next
{
	/// <summary>
	/// Loads a co-op room member's player character from the member's lobby data (its body,
	/// colours, hair, face, pattern, weapon and armour masters) under this GameObject, in the lobby
	/// or in the battle, gives it the first of the animator controllers it was initialized with and
	/// tells the registered callbacks the loaded model.
	/// </summary>
	public class MultiBattleCharacterLoader : MonoBehaviour
	{
		/// <summary>
		/// Load reads only index 0; when this is null or empty, the model's animator keeps whatever
		/// controller it had.
		/// </summary>
		private string[] animatorControllerPaths;
		/// <summary>
		/// Multicast: every added callback gets the model on each successful load, and none is
		/// removed here.
		/// </summary>
		private Action<GameObject> onSucceedModelLoad;

		public GameObject CharacterModel { get; private set; }

		/// <summary>The animator controllers the model is to play (their paths).</summary>
		public void Initialize(string[] animatorControllerPaths)
		{
			this.animatorControllerPaths = animatorControllerPaths;
		}

		public void AddOnSucceedModelLoad(Action<GameObject> onSucceed)
		{
			onSucceedModelLoad += onSucceed;
		}

		/// <summary>Loads the model in the lobby; a failed load calls onError.</summary>
		public IEnumerator LoadCharacterModel(IBattleLobbyUserData userData, Action onError)
		{
			return Load(gameObject, userData, null, onError);
		}

		/// <summary>Loads the model under root in the battle; onFinished follows the load.</summary>
		public IEnumerator LoadCharacterModelOnMultiBattle(GameObject root, IBattleLobbyUserData userData, Action onFinished)
		{
			// No error callback is passed, so a failed load in the battle is only logged and
			// onFinished never runs.
			return Load(root, userData, onFinished, null);
		}

		public void DestroyCharacterModel()
		{
			// Clearing the property after Destroy makes a second call do nothing.
			if (CharacterModel != null)
			{
				Destroy(CharacterModel);
				CharacterModel = null;
			}
		}

		private IEnumerator Load(GameObject root, IBattleLobbyUserData userData, Action onFinished, Action onError)
		{
			var slots = new[] { userData.WeaponId, userData.TopArmorId, userData.BottomArmorId, userData.BackArmorId, userData.HeadArmorId };
			// Ids of 0 or less stand for empty slots and are dropped before the request; Distinct
			// merges repeated ids.
			var equipmentIds = slots.Concat(new[] { userData.HairId, userData.FaceId, userData.PatternTextureId }).Where(id => id > 0).Distinct().ToList();
			var colorIds = new List<long> { userData.HairColor, userData.SkinColor, userData.EyeColor, userData.PatternColor };
			// Set by the success and the failure branch alike; the loop below keeps the coroutine
			// alive until one of them has run.
			bool isDone = false;
			Promisify.Fetch<ParsedColorCategory>(onGot => RequestHelper.GetParsedColorCategoryListVer2(new RequestHelper.Listeners.ColorCategory(onGot), colorIds))
				.Then(colors => Promisify.Fetch<ParsedEquipment>(onGot => RequestHelper.GetParsedEquipmentListVer2(new RequestHelper.Listeners.Equipment(onGot), equipmentIds))
					.Then(equipments => root.RequireComponent<CharacterLoader>().LoadFromPoolOrDownload(CreateInformation(userData, colors, equipments))))
				.Then(model =>
				{
					isDone = true;
					CharacterModel = model;
					if (animatorControllerPaths != null && animatorControllerPaths.Length > 0)
					{
						var animator = model.RequireComponent<Animator>();
						// The controller is loaded through AnimatorControllerLoader on this
						// GameObject, not on root, and is applied in its callback, so it may
						// arrive after the callbacks below have run.
						gameObject.RequireComponent<AnimatorControllerLoader>().Load(animatorControllerPaths[0], controller => animator.runtimeAnimatorController = controller);
					}
					if (onSucceedModelLoad != null)
					{
						onSucceedModelLoad(model);
					}
					if (onFinished != null)
					{
						onFinished();
					}
				}, exception =>
				{
					isDone = true;
					Debug.LogException(exception);
					if (onError != null)
					{
						onError();
					}
				});
			while (!isDone)
			{
				yield return null;
			}
		}

		private static Information CreateInformation(IBattleLobbyUserData userData, List<ParsedColorCategory> colors, List<ParsedEquipment> equipments)
		{
			var info = new Information();
			info.BaseType = (Constant.BaseModelType)userData.BaseType;
			// Body size is converted through GetBodySize, while bust size and base type are cast
			// directly.
			info.BodySize = (Constant.Character.BodySize)CharacterModelInitializer.GetBodySize(userData.BodySize);
			info.BustSize = (Constant.Character.BustSize)userData.BustSize;
			info.HairColor = CharacterModelInitializer.GetColor(colors, userData.HairColor);
			info.SkinColor = CharacterModelInitializer.GetColor(colors, userData.SkinColor);
			info.EyeColor = CharacterModelInitializer.GetColor(colors, userData.EyeColor);
			info.PatternColor = CharacterModelInitializer.GetColor(colors, userData.PatternColor);
			// Returns null for an id with no fetched master, which includes the dropped empty
			// slots.
			Func<long, ParsedEquipment> find = id => equipments.FirstOrDefault(e => e.Id == id);
			// A missing piece gets model id -1 and material id 0; ModelId is a string parsed as an
			// int.
			Func<ParsedEquipment, int> model = e => e == null ? -1 : int.Parse(e.ModelId);
			Func<ParsedEquipment, int> material = e => e == null ? 0 : (int)e.MaterialId;
			var hair = find(userData.HairId);
			var face = find(userData.FaceId);
			var weapon = find(userData.WeaponId);
			var top = find(userData.TopArmorId);
			var bottom = find(userData.BottomArmorId);
			var back = find(userData.BackArmorId);
			var head = find(userData.HeadArmorId);
			info.HairModelID = model(hair);
			info.HairMaterialID = material(hair);
			info.FaceModelID = model(face);
			info.FaceMaterialID = material(face);
			info.PatternTextureID = model(find(userData.PatternTextureId));
			info.WeaponModelID = model(weapon);
			info.WeaponMaterialID = material(weapon);
			info.WeaponType = weapon == null ? Constant.WeaponType.None : (Constant.WeaponType)weapon.WeaponType;
			info.TopArmorModelID = model(top);
			info.TopArmorMaterialID = material(top);
			info.BottomArmorModelID = model(bottom);
			info.BottomArmorMaterialID = material(bottom);
			info.BackArmorModelID = model(back);
			info.BackArmorMaterialID = material(back);
			info.BackArmorLocatePoint = (int)userData.BackArmorLocatePoint;
			info.HeadArmorModelID = model(head);
			info.HeadArmorMaterialID = material(head);
			info.HeadArmorLocatePoint = (int)userData.HeadArmorLocatePoint;
			// Only the worn weapon and armour add hide flags, not hair or face, and OR keeps any
			// flags already set.
			info.HideFlags |= new[] { weapon, top, bottom, back, head }.Where(e => e != null).GetEquipmentHideFlags();
			return info;
		}
	}
}
