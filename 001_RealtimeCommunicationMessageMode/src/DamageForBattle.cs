/*
 * Describes one damage event in battle: the dealers as two repeated fields, the target as a type
 * plus identifier, the amount, the target's resulting state, a sign and an IsSpecific flag. Every
 * scalar is optional with a declared default. A value equal to its default costs nothing on the
 * wire and is restored from the field initializer on read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "DamageForBattle")]
    [Serializable]
    public class DamageForBattle : IExtensible
    {
        /// <summary>
        /// Repeated fields have no setter, and protobuf-net adds decoded items to this existing
        /// list. An empty list is written as nothing and reads back empty. Entries are not packed,
        /// so each is written with its own key and varint.
        /// </summary>
        private readonly List<IdentifierTypeForBattle> _WorkerType = new List<IdentifierTypeForBattle>();
        [ProtoMember(1, Name = @"WorkerType", DataFormat = DataFormat.TwosComplement)]
        public List<IdentifierTypeForBattle> WorkerType
        {
            get{ return _WorkerType; }
        }

        /// <summary>
        /// Nothing here keeps WorkerIdentifier the same length as WorkerType. Code that pairs the
        /// two lists by index must check both counts first.
        /// </summary>
        private readonly List<long> _WorkerIdentifier = new List<long>();
        [ProtoMember(2, Name = @"WorkerIdentifier", DataFormat = DataFormat.TwosComplement)]
        public List<long> WorkerIdentifier
        {
            get{ return _WorkerIdentifier; }
        }

        private IdentifierTypeForBattle _TargetType = IdentifierTypeForBattle.IdentifierTypeForBattlePlayer;
        [ProtoMember(3, IsRequired = false, Name = @"TargetType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(IdentifierTypeForBattle.IdentifierTypeForBattlePlayer)]
        public IdentifierTypeForBattle TargetType
        {
            get { return _TargetType; }
            set { _TargetType = value; }
        }

        /// <summary>
        /// TwosComplement means a plain varint. For example, 300 takes two bytes, but any negative
        /// identifier takes ten, because it is sign-extended to 64 bits.
        /// </summary>
        private long _TargetIdentifier = default(long);
        [ProtoMember(4, IsRequired = false, Name = @"TargetIdentifier", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long TargetIdentifier
        {
            get { return _TargetIdentifier; }
            set { _TargetIdentifier = value; }
        }

        /// <summary>
        /// Damage is a signed int, and 0 matches the default, so a zero-damage event omits tag 5
        /// entirely.
        /// </summary>
        private int _Damage = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"Damage", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Damage
        {
            get { return _Damage; }
            set { _Damage = value; }
        }

        private EnemyStateAfterDamage _EnemyState = EnemyStateAfterDamage.EnemyStateAfterDamageNone;
        [ProtoMember(6, IsRequired = false, Name = @"EnemyState", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(EnemyStateAfterDamage.EnemyStateAfterDamageNone)]
        public EnemyStateAfterDamage EnemyState
        {
            get { return _EnemyState; }
            set { _EnemyState = value; }
        }

        /// <summary>
        /// This sign field is separate from Damage and defaults to positive. Like the other
        /// scalars, it is omitted while left at that default.
        /// </summary>
        private SignType _DamageSignType = SignType.SignTypePositive;
        [ProtoMember(7, IsRequired = false, Name = @"DamageSignType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(SignType.SignTypePositive)]
        public SignType DamageSignType
        {
            get { return _DamageSignType; }
            set { _DamageSignType = value; }
        }

        private bool _IsSpecific = default(bool);
        [ProtoMember(8, IsRequired = false, Name = @"IsSpecific", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool IsSpecific
        {
            get { return _IsSpecific; }
            set { _IsSpecific = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
