/*
 * Describes an enchant change for one battle target, picked by a type and a long identifier. It
 * carries a list of enchants at tag 3 and a list of enchant identifiers to delete at tag 4. Both
 * lists may be sent in one message, and this class neither checks that they are disjoint nor
 * defines which list is applied first.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"UpdateEnchantForBattle")]
    public class UpdateEnchantForBattle : global::ProtoBuf.IExtensible
    {
        private IdentifierTypeForBattle _TargetType = default(IdentifierTypeForBattle);
        /// <summary>
        /// Starts at default(IdentifierTypeForBattle), while the attribute names
        /// IdentifierTypeForBattlePlayer. A value equal to the attribute's is not written, and a
        /// missing tag 1 leaves the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"TargetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(IdentifierTypeForBattle.IdentifierTypeForBattlePlayer)]
        public IdentifierTypeForBattle TargetType
        {
            get { return _TargetType; }
            set { _TargetType = value; }
        }

        private long _TargetIdentifier = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TargetIdentifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long TargetIdentifier
        {
            get { return _TargetIdentifier; }
            set { _TargetIdentifier = value; }
        }

        private readonly global::System.Collections.Generic.List<EnchantForBattle> _Enchants = new global::System.Collections.Generic.List<EnchantForBattle>();
        [global::ProtoBuf.ProtoMember(3, Name=@"Enchants", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<EnchantForBattle> Enchants
        {
            get { return _Enchants; }
        }

        private readonly global::System.Collections.Generic.List<long> _DeleteEnchantIdentifiers = new global::System.Collections.Generic.List<long>();
        /// <summary>
        /// Each id is written as its own tag 4 varint entry because the member is not marked
        /// packed. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"DeleteEnchantIdentifiers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> DeleteEnchantIdentifiers
        {
            get { return _DeleteEnchantIdentifiers; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
