/*
 * Holds one delivered private chat message as a protobuf contract of optional fields: sender id,
 * time, text, an attached ChatData object, a name, a target user id, a friend id string and two
 * long values. Every scalar starts at its declared default, which protobuf-net omits when writing,
 * so an untouched instance serializes to few or no bytes. Instances of this class make up the
 * Messages list of SvUpdateChatMessage.
 */
using System;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvPrivateChatWasDelivered")]
    public class SvPrivateChatWasDelivered : global::ProtoBuf.IExtensible
    {
        private long _UserId = default(long);
        /// <summary>
        /// UserId (tag 1) and TargetUserId (tag 7) are separate fields. Either one at 0 is omitted
        /// when writing and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private double _MessageTime = default(double);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MessageTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double MessageTime
        {
            get { return _MessageTime; }
            set { _MessageTime = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so reading Message on a fresh instance, or
        /// one parsed without tag 3, gives "". An empty value is not written.
        /// </summary>
        private string _Message = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        private ChatData _Data = default(ChatData);
        /// <summary>
        /// Tag 5 follows tag 3 because no member here uses tag 4. A tag 4 that arrives on the wire
        /// is kept in the extension object instead of being dropped. Data stays null unless it is
        /// set or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatData Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        private string _Name = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private long _TargetUserId = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"TargetUserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long TargetUserId
        {
            get { return _TargetUserId; }
            set { _TargetUserId = value; }
        }
        private string _FriendId = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private long _BaseType = default(long);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"BaseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long BaseType
        {
            get { return _BaseType; }
            set { _BaseType = value; }
        }
        private long _JobId = default(long);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"JobId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long JobId
        {
            get { return _JobId; }
            set { _JobId = value; }
        }
        /// <summary>
        /// Backs IExtensible. protobuf-net stores here any fields it cannot map to a member,
        /// creates the store only when asked with createIfMissing true, and writes the stored
        /// fields back on serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
}
