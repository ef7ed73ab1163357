/*
 * Holds a single optional UserId at tag 1, encoded as a varint long. A value of 0 matches the
 * declared default, so it is not written and reads back as 0, and an instance with UserId 0 and no
 * extension data serializes to an empty message. It is the SendPrivateChat payload of SvTownRoot.
 */
using System;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvSendPrivateChat")]
    public class SvSendPrivateChat : global::ProtoBuf.IExtensible
    {
        private long _UserId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
