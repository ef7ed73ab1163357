using System;
using Bellero;
using Bellero.Obmelia;
using UnityEngine;

namespace Next.Character
{
	/// <summary>
	/// One equipment part shown on its own (the equipment detail screen): its category, the body it
	/// is made for, its model and material ids and its colour.
	/// </summary>
	[Serializable]
	public class PartsInformation
	{
		public Constant.EquipmentCategory Category;
		public Constant.BaseModelType BaseType;
		public Constant.BaseModelType EquipType;
		public Constant.WeaponType WeaponType;
		public int ModelID = -1;
		public int MaterialID;
		public Color Color = Color.white;

		/// <summary>Part names in model paths, indexed by Constant.EquipmentCategory (0 is the body).</summary>
		public static readonly string[] CategoryNames = { "body", "weapon", "head", "top", "bottom", "back" };

		/// <summary>
		/// The asset bundle of a part model: a folder a base type, then the part name and the model
		/// id, e.g. base 1, "hair", 12 gives "Model/01/mdl_01_hair_0012" (plain names).
		/// </summary>
		public static string GetModelPath(Constant.BaseModelType baseType, string part, int modelId)
		{
			return string.Format("Model/{0:D2}/mdl_{0:D2}_{1}_{2:D4}", (int)baseType, part, modelId);
		}

		public string GetModelPath()
		{
			return GetModelPath(BaseType, CategoryNames[(int)Category], ModelID);
		}

		/// <summary>Fetches a part model from its asset bundle; a requested cancellation stops it.</summary>
		public static Promise<GameObject> FetchModel(string path, ICancellation cancellation)
		{
			return Takamagahara.assets.Fetch<GameObject>(new AssetRequest { AssetBundleName = path, Cancellation = cancellation });
		}
	}
}
