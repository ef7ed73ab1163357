/*
 * Names one user by id in a single optional field; ClBattleRoot carries it under LongLost.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClLongLost")]
  public partial class ClLongLost : global::ProtoBuf.IExtensible
  {
    public ClLongLost() {}
    
    /// <summary>
    /// A UserId of 0 equals the DefaultValue and is not written. The whole message then encodes to
    /// zero bytes and reads back with UserId 0.
    /// </summary>
    private long _UserId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
