/*
 * Batches chat updates: a list of delivered private chat messages at tag 1, a float interval at
 * tag 2 and a list of received yells at tag 3. Both lists exist from construction and have no
 * setter, so they are filled through Add or by the deserializer appending items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvUpdateChatMessage")]
    public class SvUpdateChatMessage : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<SvPrivateChatWasDelivered> _Messages = new global::System.Collections.Generic.List<SvPrivateChatWasDelivered>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SvPrivateChatWasDelivered> Messages
        {
            get { return _Messages; }
        }

        private float _NextUpdateSeconds = default(float);
        /// <summary>
        /// Written as a fixed four-byte float rather than a varint. A value of 0 equals the default
        /// and is left out, so a receiver sees 0 when no interval was sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"NextUpdateSeconds", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float NextUpdateSeconds
        {
            get { return _NextUpdateSeconds; }
            set { _NextUpdateSeconds = value; }
        }

        private readonly global::System.Collections.Generic.List<SvReceiveYell> _ReceiveYell = new global::System.Collections.Generic.List<SvReceiveYell>();
        /// <summary>
        /// Each yell is a nested message written under its own tag 3 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"ReceiveYell", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SvReceiveYell> ReceiveYell
        {
            get { return _ReceiveYell; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
