/*
 * Carries one public chat message for a battle: a category, text, optional ChatData and a name.
 * Its four tags line up with tags 1 to 4 of ClSendPublicChatForTown, but Category uses a different
 * enum. ClBattleRoot carries it under SendPublicChat.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClSendPublicChatForBattle")]
  public partial class ClSendPublicChatForBattle : global::ProtoBuf.IExtensible
  {
    public ClSendPublicChatForBattle() {}
    
    /// <summary>
    /// ChatCategoryForBattleSystem is both the initializer and the DefaultValue. So a message in
    /// that category carries no tag 1, and it reads back as that category.
    /// </summary>
    private ChatCategoryForBattle _Category = ChatCategoryForBattle.ChatCategoryForBattleSystem;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChatCategoryForBattle.ChatCategoryForBattleSystem)]
    public ChatCategoryForBattle Category
    {
      get { return _Category; }
      set { _Category = value; }
    }
    private string _Message = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Message
    {
      get { return _Message; }
      set { _Message = value; }
    }
    /// <summary>
    /// Data is tag 3 here but tag 4 in ClSendPrivateChat. The two chat messages are therefore not
    /// interchangeable on the wire, even though their properties share names.
    /// </summary>
    private ChatData _Data = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatData Data
    {
      get { return _Data; }
      set { _Data = value; }
    }
    private string _Name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    /// <summary>
    /// Unknown tags received with this chat message are held here and written out again with it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
