/*
 * Heartbeat payload with a single long UserId at tag 1, encoded as a varint. A zero id is not
 * written, and a reader that finds no tag 1 keeps 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "SvHeartbeat")]
    [Serializable]
    public class SvHeartbeat : IExtensible
    {
        public SvHeartbeat() { }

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
