/*
 * Holds only a ChatCategoryForBattle at tag 1, written as a varint. The field starts at the enum's
 * zero value, while the DefaultValue attribute names ChatCategoryForBattleSystem. A category equal
 * to that attribute value is not written, and a reader that gets no tag 1 keeps the zero value.
 */
using System;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvSendPublicChatForBattle")]
    public class SvSendPublicChatForBattle : global::ProtoBuf.IExtensible
    {
        private ChatCategoryForBattle _Category = default(ChatCategoryForBattle);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
