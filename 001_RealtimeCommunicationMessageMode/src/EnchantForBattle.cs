/*
 * Carries one enchantment's state: an identifier, an int type code, an end time, an amount with
 * its amount type, and an IsSpecific flag. Every field is optional, and any value equal to its
 * DefaultValue is left out of the serialized bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "EnchantForBattle")]
    [Serializable]
    public class EnchantForBattle : IExtensible
    {
        private long _Identifier = default(long);
        [ProtoMember(1, IsRequired = false, Name = @"Identifier", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long Identifier
        {
            get { return _Identifier; }
            set { _Identifier = value; }
        }

        private int _EnchantType = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"EnchantType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int EnchantType
        {
            get { return _EnchantType; }
            set { _EnchantType = value; }
        }

        /// <summary>
        /// Stored as a double. The code fixes neither its unit nor its reference point, so sender
        /// and reader must agree on both.
        /// </summary>
        private double _EndDateTime = default(double);
        [ProtoMember(3, IsRequired = false, Name = @"EndDateTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(double))]
        public double EndDateTime
        {
            get { return _EndDateTime; }
            set { _EndDateTime = value; }
        }

        private float _Amount = default(float);
        /// <summary>
        /// FixedSize writes the float as four bytes whatever its value, rather than as a varint.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"Amount", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        /// <summary>
        /// The initializer matches DefaultValue(1). A value of 1 is not written, and the reader
        /// gets it back from this initializer. A value of 0 differs from the default, so it is
        /// written explicitly.
        /// </summary>
        private int _AmountType = 1;
        [ProtoMember(5, IsRequired = false, Name = @"AmountType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(1)]
        public int AmountType
        {
            get { return _AmountType; }
            set { _AmountType = value; }
        }

        private bool _IsSpecific = default(bool);
        [ProtoMember(6, IsRequired = false, Name = @"IsSpecific", DataFormat = DataFormat.Default)]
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
