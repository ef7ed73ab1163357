/*
 * Wraps one Information instance behind properties that read and write its fields directly, so the
 * wrapper holds no state of its own. Callers set the base type, weapon, body size and model IDs
 * through the properties, then call ToInformation to get the wrapped information with its material
 * IDs filled in. The class is marked Serializable, and the private field is what carries the
 * values.
 */
using System;

namespace Next.Character
{
    [Serializable]
    public class CombinedCharacterInformation
    {
        /// <summary>
        /// Created along with the wrapper, so every property can forward to it from the start.
        /// </summary>
        private Information information =
            new Information();

        public Constant.BaseModelType BaseType
        {
            get { return information.BaseType; }
            set { information.BaseType = value; }
        }
        public Constant.WeaponType WeaponType
        {
            get { return information.WeaponType; }
            set { information.WeaponType = value; }
        }
        public Constant.Character.BodySize BodySize
        {
            get { return information.BodySize; }
            set { information.BodySize = value; }
        }
        public int CombinedModelID
        {
            get { return information.CombinedModelID; }
            set { information.CombinedModelID = value; }
        }
        public int WeaponModelID
        {
            get { return information.WeaponModelID; }
            set { information.WeaponModelID = value; }
        }
        public int WeaponMaterialID
        {
            get { return information.WeaponMaterialID; }
            set { information.WeaponMaterialID = value; }
        }
        public int WeaponSecondModelID
        {
            get { return information.WeaponSecondModelID; }
            set { information.WeaponSecondModelID = value; }
        }
        public int WeaponSecondMaterialID
        {
            get { return information.WeaponSecondMaterialID; }
            set { information.WeaponSecondMaterialID = value; }
        }
        public int PoolingCharacterID
        {
            get { return information.PoolingCharacterID; }
            set { information.PoolingCharacterID = value; }
        }
        public bool IsPooling
        {
            get { return information.IsPooling; }
            set { information.IsPooling = value; }
        }

        /// <summary>
        /// Before returning, this ties both material IDs to the combined model ID. For example,
        /// CombinedModelID 120 gives CombinedMaterialID 120 and FaceMaterialID 120.
        /// </summary>
        public Information ToInformation()
        {
            // The chained assignment writes FaceMaterialID first, then copies that same value into
            // CombinedMaterialID.
            information.CombinedMaterialID = information.FaceMaterialID = CombinedModelID;
            return information;
        }
    }
}
