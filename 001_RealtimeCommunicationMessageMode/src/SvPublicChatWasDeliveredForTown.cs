/*
 * Represents a public chat message delivered in town. It has the same sender id, time, text,
 * ChatData and name fields as the battle variant, plus a town chat category, a friend id and two
 * long values, under tags 1 to 9. The tag numbers differ from the battle class, with Category at
 * tag 3 here and tag 6 there, so the two contracts are not interchangeable on the wire.
 */
using System;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvPublicChatWasDeliveredForTown")]
    public class SvPublicChatWasDeliveredForTown : global::ProtoBuf.IExtensible
    {
        private long _UserId = default(long);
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
        /// The initializer and the DefaultValue attribute agree on ChatCategoryForTownHitokoto, so
        /// that category is never written and a message without tag 3 reads back as Hitokoto. Any
        /// other category costs one varint field. The two must stay equal: if only the initializer
        /// were changed, a sent Hitokoto would be omitted and then read back as the new initial
        /// value.
        /// </summary>
        private ChatCategoryForTown _Category = ChatCategoryForTown.ChatCategoryForTownHitokoto;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ChatCategoryForTown.ChatCategoryForTownHitokoto)]
        public ChatCategoryForTown Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        private string _Message = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        private ChatData _Data = default(ChatData);
        /// <summary>
        /// Tag 5 holds a nested ChatData message that is left out while null, so receivers must
        /// handle a null Data.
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
        private string _FriendId = "";
        /// <summary>
        /// FriendId is a string, unlike the numeric ids in this class, which are longs. It starts
        /// as "" and an empty value is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private long _BaseType = default(long);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"BaseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long BaseType
        {
            get { return _BaseType; }
            set { _BaseType = value; }
        }
        private long _JobId = default(long);
        /// <summary>
        /// BaseType and JobId at tags 8 and 9 are plain varint longs. A value of 0 is omitted, and
        /// a negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"JobId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long JobId
        {
            get { return _JobId; }
            set { _JobId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
}
