using System;
using UnityEngine;

namespace Next.Character
{
	/// <summary>
	/// The parts of one character model: base type and body, the colours, and a model and material
	/// id for each part. A model id of -1 (the default) means the part is not there; a combined
	/// model id above 0 stands for a model whose parts are already joined. HideFlags holds the
	/// Constant.Character.EquipmentHideFlags of the equipment worn. IsPooling and
	/// PoolingCharacterID tell the loader whether the built model is kept in the pool, and under
	/// which id.
	/// </summary>
	[Serializable]
	public class Information
	{
		public Constant.BaseModelType BaseType;
		public Constant.WeaponType WeaponType;
		public Constant.Character.BodySize BodySize;
		public Constant.Character.BustSize BustSize;

		public Color HairColor = Color.white;
		public Color SkinColor = Color.white;
		public Color EyeColor = Color.white;
		public Color PatternColor = Color.white;

		public int HairModelID = -1;
		public int HairMaterialID;
		public int FaceModelID = -1;
		public int FaceMaterialID;
		public int PatternTextureID = -1;

		public int WeaponModelID = -1;
		public int WeaponMaterialID;
		public int WeaponSecondModelID = -1;
		public int WeaponSecondMaterialID;

		public int TopArmorModelID = -1;
		public int TopArmorMaterialID;
		public int BottomArmorModelID = -1;
		public int BottomArmorMaterialID;
		public int BackArmorModelID = -1;
		public int BackArmorMaterialID;
		public Constant.BaseModelType BackArmorEquipType;
		public int BackArmorLocatePoint = -1;
		public int HeadArmorModelID = -1;
		public int HeadArmorMaterialID;
		public Constant.BaseModelType HeadArmorEquipType;
		public int HeadArmorLocatePoint = -1;

		public int CombinedModelID;
		public int CombinedMaterialID;

		public uint HideFlags;

		public bool IsPooling;
		public int PoolingCharacterID;

		/// <summary>
		/// A copy of this record (every field is a value), so a loader can keep it while the
		/// caller goes on changing its own.
		/// </summary>
		public Information ToInformation()
		{
			return (Information)MemberwiseClone();
		}

		/// <summary>True when both records describe the same model (every field equal).</summary>
		public bool IsSameModel(Information other)
		{
			foreach (var field in typeof(Information).GetFields())
			{
				if (!Equals(field.GetValue(this), field.GetValue(other))) return false;
			}
			return true;
		}

		/// <summary>The silhouette shown while the model loads, one a base type (in Resources).</summary>
		public string GetDummyModelPath()
		{
			return string.Format("Model/Dummy/mdl_dummy_{0:D2}", (int)BaseType);
		}
	}
}
