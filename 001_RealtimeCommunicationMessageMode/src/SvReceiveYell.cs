/*
 * Carries the sender of a yell: SenderUserId as a varint long at tag 1 and SenderName as a string
 * at tag 2. Lists of these objects are delivered through the ReceiveYell member of
 * SvUpdateChatMessage.
 */
using System;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvReceiveYell")]
    public class SvReceiveYell : global::ProtoBuf.IExtensible
    {
        private long _SenderUserId = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SenderUserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long SenderUserId
        {
            get { return _SenderUserId; }
            set { _SenderUserId = value; }
        }
        private string _SenderName = "";
        /// <summary>
        /// Initialized to "", so the name is not null on a new instance or on a parsed one that
        /// lacks tag 2. An empty name is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SenderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string SenderName
        {
            get { return _SenderName; }
            set { _SenderName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
