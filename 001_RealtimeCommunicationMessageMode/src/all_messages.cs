/*
 * Declares protobuf-net wire contracts for four drain messages. One client message carries a float
 * count of seconds. Three server messages carry lists of user ids, pairs of double timestamps
 * named now and end, or both. The classes share no state: each is a plain holder that the
 * serializer fills on read and walks on write. Each implements IExtensible so that fields not
 * declared here survive a read and a re-write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = @"ClDoDataDrain")]
    [Serializable]
    public class ClDoDataDrain : IExtensible
    {
        private float _SecondsForAcceptance;

        /// <summary>
        /// The member is not required and its DefaultValue is zero, so protobuf-net leaves it off
        /// the wire when it is zero, and a reader then sees zero.
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(1, IsRequired = false, Name = @"SecondsForAcceptance", DataFormat = DataFormat.FixedSize)]
        public float SecondsForAcceptance
        {
            get { return _SecondsForAcceptance; }
            set { _SecondsForAcceptance = value; }
        }

        /// <summary>
        /// Extensible.GetExtensionObject creates this only when createIfMissing is true. It holds
        /// any unrecognised fields read from the stream.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"SvChargedDataDrainForBattle")]
    [Serializable]
    public class SvChargedDataDrainForBattle : IExtensible
    {
        private double _NowDateTime;

        [DefaultValue(default(double))]
        [ProtoMember(2, IsRequired = false, Name = @"NowDateTime", DataFormat = DataFormat.TwosComplement)]
        public double NowDateTime
        {
            get { return _NowDateTime; }
            set { _NowDateTime = value; }
        }

        private double _EndDateTime;

        [DefaultValue(default(double))]
        [ProtoMember(3, IsRequired = false, Name = @"EndDateTime", DataFormat = DataFormat.TwosComplement)]
        public double EndDateTime
        {
            get { return _EndDateTime; }
            set { _EndDateTime = value; }
        }

        /// <summary>
        /// The list has no setter, so deserialization adds items to this existing list, and an
        /// empty list writes nothing.
        /// </summary>
        private readonly List<long> _UserIds = new List<long>();

        [ProtoMember(1, Name = @"UserIds", DataFormat = DataFormat.TwosComplement)]
        public List<long> UserIds => _UserIds;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"SvInvokeDataDrainForBattle")]
    [Serializable]
    public class SvInvokeDataDrainForBattle : IExtensible
    {
        private readonly List<long> _UserIds = new List<long>();

        [ProtoMember(1, Name = @"UserIds", DataFormat = DataFormat.TwosComplement)]
        public List<long> UserIds => _UserIds;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"SvNotEndChargeDataDrain")]
    [Serializable]
    public class SvNotEndChargeDataDrain : IExtensible
    {
        private double _NowDateTime;

        /// <summary>
        /// Here the timestamps use tags 1 and 2, but in SvChargedDataDrainForBattle they use 2 and
        /// 3. Changing a tag number breaks compatibility with peers that use the current numbers.
        /// </summary>
        [DefaultValue(default(double))]
        [ProtoMember(1, IsRequired = false, Name = @"NowDateTime", DataFormat = DataFormat.TwosComplement)]
        public double NowDateTime
        {
            get { return _NowDateTime; }
            set { _NowDateTime = value; }
        }

        private double _EndDateTime;

        [DefaultValue(default(double))]
        [ProtoMember(2, IsRequired = false, Name = @"EndDateTime", DataFormat = DataFormat.TwosComplement)]
        public double EndDateTime
        {
            get { return _EndDateTime; }
            set { _EndDateTime = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
