/*
 * Notice naming a departing user by a long UserId at tag 1. An id of 0 matches the default and is
 * left off the wire. Tags this contract does not declare are kept for re-serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "SvHasLeft")]
    [Serializable]
    public class SvHasLeft : IExtensible
    {
        public SvHasLeft() { }

        private long _UserId = default(long);
        [ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
