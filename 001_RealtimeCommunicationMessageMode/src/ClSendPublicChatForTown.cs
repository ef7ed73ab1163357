/*
 * Carries one public chat message for a town: a category, text, optional ChatData, a name, a
 * friend id string and two numeric values. Tags 1 to 4 line up with ClSendPublicChatForBattle, and
 * tags 6 to 8 line up with ClSendPrivateChat. No field of ClBattleRoot holds this type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClSendPublicChatForTown")]
  public partial class ClSendPublicChatForTown : global::ProtoBuf.IExtensible
  {
    public ClSendPublicChatForTown() {}
    
    /// <summary>
    /// ChatCategoryForTownHitokoto is the initializer and the DefaultValue alike. So that category
    /// is not written, and an absent tag 1 reads back as it.
    /// </summary>
    private ChatCategoryForTown _Category = ChatCategoryForTown.ChatCategoryForTownHitokoto;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChatCategoryForTown.ChatCategoryForTownHitokoto)]
    public ChatCategoryForTown Category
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
    /// Starts null and is written only when set, as a nested message under tag 3.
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
    /// Tag 5 is skipped between Name and FriendId. A tag-5 field received from a peer lands in the
    /// extension object instead of on any property here.
    /// </summary>
    private string _FriendId = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string FriendId
    {
      get { return _FriendId; }
      set { _FriendId = value; }
    }
    /// <summary>
    /// BaseType and JobId are omitted at 0. For example, a message with only Message set to "hi"
    /// writes just tag 2, because every other field still holds its default.
    /// </summary>
    private long _BaseType = default(long);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"BaseType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long BaseType
    {
      get { return _BaseType; }
      set { _BaseType = value; }
    }
    private long _JobId = default(long);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"JobId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long JobId
    {
      get { return _JobId; }
      set { _JobId = value; }
    }
    /// <summary>
    /// Holds undeclared tags such as a tag 5, so that they are not lost when this message is read
    /// and written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
