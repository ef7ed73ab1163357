/*
 * Holds only a ChatCategoryForTown at tag 1. Its initializer and DefaultValue both name
 * ChatCategoryForTownHitokoto, so sending that category writes no bytes and the receiver still
 * reads Hitokoto. It is the SendPublicChat payload of SvTownRoot.
 */
using System;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvSendPublicChatForTown")]
    public class SvSendPublicChatForTown : global::ProtoBuf.IExtensible
    {
        private ChatCategoryForTown _Category = ChatCategoryForTown.ChatCategoryForTownHitokoto;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ChatCategoryForTown.ChatCategoryForTownHitokoto)]
        public ChatCategoryForTown Category
        {
            get { return _Category; }
            set { _Category = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
}
