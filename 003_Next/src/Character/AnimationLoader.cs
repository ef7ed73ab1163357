using Bellero;
using Bellero.Obmelia;
using UnityEngine;

namespace Next.Character
{
	public static class AnimationInformation
	{
		/// <summary>The animator controller of a scene (Category) for a body, weapon and id.</summary>
		public class Controller : IAnimationInformation
		{
			public Constant.Character.AnimationCategory Category;
			public Constant.BaseModelType BaseType;
			public Constant.WeaponType WeaponType;
			public int ID;

			public string GetPath()
			{
				return AnimationInformationExtensions.GetAnimatorControllerPath(Category, BaseType, WeaponType, ID);
			}

			public string GetName()
			{
				var path = GetPath();
				return path.Substring(path.LastIndexOf('/') + 1);
			}
		}
	}

	public static class AnimationInformationExtensions
	{
		private static readonly string[] CategoryNames = { "Battle", "Home", "HomeMove", "Customize", "Lobby", "SpecialPresent" };

		/// <summary>
		/// A folder a category, then base type, id and weapon type; the battle one is the path
		/// AnimatorControllerLoader builds, e.g. Battle, 1, 0, 25 gives
		/// "AnimationController/Battle/ctr_battle_01_0025_00_00" (the other names are plain).
		/// </summary>
		public static string GetAnimatorControllerPath(Constant.Character.AnimationCategory category, Constant.BaseModelType baseType, Constant.WeaponType weaponType, int id)
		{
			var name = CategoryNames[(int)category];
			return string.Format("AnimationController/{0}/ctr_{1}_{2:D2}_{3:D4}_{4:D2}_00", name, name.ToLowerInvariant(), (int)baseType, id, (int)weaponType);
		}
	}

	public static class AnimationLoader
	{
		public static Promise<RuntimeAnimatorController> LoadAnimatorController(AnimationInformation.Controller information, ICancellation cancellation = null)
		{
			return Takamagahara.assets.Fetch<RuntimeAnimatorController>(new AssetRequest { AssetBundleName = information.GetPath(), Cancellation = cancellation });
		}
	}
}
