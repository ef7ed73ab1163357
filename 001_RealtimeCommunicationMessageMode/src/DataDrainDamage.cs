/*
 * Groups the damage and enchant updates of one data-drain action as two repeated sub-message
 * lists. Both lists are read-only, deserialization appends to them, and an empty list is simply
 * absent from the message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "DataDrainDamage")]
    [Serializable]
    public class DataDrainDamage : IExtensible
    {
        private readonly List<DamageForBattle> _Damage = new List<DamageForBattle>();
        [ProtoMember(1, Name = @"Damage", DataFormat = DataFormat.Default)]
        public List<DamageForBattle> Damage
        {
            get{ return _Damage; }
        }

        /// <summary>
        /// Each UpdateEnchantForBattle entry is written as its own length-prefixed element under
        /// tag 2.
        /// </summary>
        private readonly List<UpdateEnchantForBattle> _Enchant = new List<UpdateEnchantForBattle>();
        [ProtoMember(2, Name = @"Enchant", DataFormat = DataFormat.Default)]
        public List<UpdateEnchantForBattle> Enchant
        {
            get{ return _Enchant; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
