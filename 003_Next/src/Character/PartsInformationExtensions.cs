/*
 * Provides an extension method on EquipmentCategory that builds a PartsInformation by setting each
 * of its fields on a fresh instance.
 */
using static Constant;
using static Constant.Character;
using UnityEngine;

namespace Next.Character
{
    public static class PartsInformationExtensions
    {
        /// <summary>
        /// The category is the receiver of the call, and every argument is stored as given, without
        /// checks.
        /// </summary>
        public static PartsInformation CreatePartsInformation(this EquipmentCategory category,
            BaseModelType baseType,
            BaseModelType equipType,
            WeaponType weaponType,
            int modelID,
            int materialID,
            Color color)
        {
            var p = new PartsInformation();
            p.Category = category;
            p.BaseType = baseType;
            p.EquipType = equipType;
            p.WeaponType = weaponType;
            p.Color = color;
            p.ModelID = modelID;
            p.MaterialID = materialID;
            return p;
        }
    }
}
