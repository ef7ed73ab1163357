/*
 * Carries one private chat message. It holds a user id, text, optional ChatData, a name, a friend
 * id string, and two numeric values, BaseType and JobId. Every field is optional and skipped at
 * its default. ClBattleRoot carries it under SendPrivateChat.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClSendPrivateChat")]
  public partial class ClSendPrivateChat : global::ProtoBuf.IExtensible
  {
    public ClSendPrivateChat() {}
    
    private long _UserId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    /// <summary>
    /// Message and Name start as "" and are not written while empty.
    /// </summary>
    private string _Message = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Message
    {
      get { return _Message; }
      set { _Message = value; }
    }
    /// <summary>
    /// The tags jump from 2 to 4 here, leaving tag 3 unused in this message. A tag 3 that arrives
    /// is kept in the extension object rather than set on any property. Data itself stays null
    /// unless set, and a null Data is not written.
    /// </summary>
    private ChatData _Data = null;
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
    /// <summary>
    /// FriendId is a string, unlike the long UserId, so it goes on the wire as length-prefixed
    /// UTF-8 text instead of a varint.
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
    /// BaseType and JobId default to 0 and are omitted at 0, so an explicit 0 and an unsent value
    /// read back the same.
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
    /// Keeps any tag not declared above, including a tag 3, so it survives re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
