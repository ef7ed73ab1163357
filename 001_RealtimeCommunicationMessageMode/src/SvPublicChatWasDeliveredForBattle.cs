/*
 * Represents a public chat message delivered in battle: sender id, time, text, optional ChatData,
 * name and a ChatCategoryForBattle category, under tags 1 to 6 with no gaps. Unlike the town
 * variant it has no friend id, base type or job id fields. Its category starts at the enum's zero
 * value.
 */
using System;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvPublicChatWasDeliveredForBattle")]
    public class SvPublicChatWasDeliveredForBattle : global::ProtoBuf.IExtensible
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
        /// <summary>
        /// Tag 2 carries the timestamp as a double, and 0 is treated as the default and omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MessageTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double MessageTime
        {
            get { return _MessageTime; }
            set { _MessageTime = value; }
        }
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
        /// A nested message that is not written while null and, when present, is read into a
        /// ChatData instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChatData Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        private string _Name = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private ChatCategoryForBattle _Category = default(ChatCategoryForBattle);
        /// <summary>
        /// The field starts at default(ChatCategoryForBattle), while the attribute names
        /// ChatCategoryForBattleSystem as the default. protobuf-net skips writing the value when it
        /// equals the attribute's value, and a reader that finds no tag 6 keeps the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ChatCategoryForBattle.ChatCategoryForBattleSystem)]
        public ChatCategoryForBattle Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
