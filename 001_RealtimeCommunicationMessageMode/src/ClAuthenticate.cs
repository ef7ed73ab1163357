/*
 * Holds the values a client sends to authenticate: a user id, a version and session id string, and
 * a town id and room id, all as optional protobuf-net fields. ClBattleRoot carries it under
 * Authenticate, and that root's default Type is the authenticate code.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClAuthenticate")]
  public partial class ClAuthenticate : global::ProtoBuf.IExtensible
  {
    public ClAuthenticate() {}
    
    private long _UserId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    /// <summary>
    /// Strings start as "" and carry DefaultValue(""), so an empty Version or SessionId is not
    /// written. When the tag is absent, the field reads back from this initializer, not as null.
    /// Non-empty strings are written as length-prefixed UTF-8.
    /// </summary>
    private string _Version = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Version
    {
      get { return _Version; }
      set { _Version = value; }
    }
    private string _SessionId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SessionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SessionId
    {
      get { return _SessionId; }
      set { _SessionId = value; }
    }
    /// <summary>
    /// TownId and RoomId default to 0 and are left out at 0. A reader therefore cannot tell an
    /// explicit 0 from an absent field; both read back as 0.
    /// </summary>
    private long _TownId = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TownId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TownId
    {
      get { return _TownId; }
      set { _TownId = value; }
    }
    private long _RoomId = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"RoomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long RoomId
    {
      get { return _RoomId; }
      set { _RoomId = value; }
    }
    /// <summary>
    /// Unrecognised fields from an incoming authenticate message are stored here and carried along
    /// on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
