using System;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The full-order character's parameter asset (Data/Battle/Player/param_player_model_*): the
	/// fields of CustomCharaInfo, as an asset CustomCharaLoader loads and fills.
	/// </summary>
	public class CustomCharacterParameter : ScriptableObject
	{
		public int WeaponBsId;
		public int WeaponDsId;
		public int WeaponStId;
		public int ApendId1 = -1;
		public int ApendId2 = -1;
		public Constant.BaseModelType BaseType;
		public int HairId;
		public int FaceId;
		public int UBodyId;
		public int LBodyId;
		public Constant.WeaponType WeaponType = Constant.WeaponType.Heavy;

		[Serializable]
		public class Version : CustomCharaInfo.Version
		{
		}

		public class CharGenerateAssets : CustomCharaInfo.CharGenerateAssets
		{
		}
	}

	public static class ScriptableObjectLoader
	{
		/// <summary>
		/// Hands on a copy of the asset at the path, so the caller may fill it without changing
		/// the asset; nothing is handed on when there is no such asset.
		/// </summary>
		public static void Load<T>(string path, Action<T> onLoaded) where T : ScriptableObject
		{
			var asset = Resources.Load<T>(path);
			if (asset == null)
			{
				Debug.LogError("No asset at " + path);
				return;
			}
			onLoaded(UnityEngine.Object.Instantiate(asset));
		}
	}
}
