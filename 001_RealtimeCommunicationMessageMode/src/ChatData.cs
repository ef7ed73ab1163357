/*
 * Optional attachment data for a chat message, used by the Data field of each chat class shown. It
 * holds a stamp id, a symbol id, and an arena season id and history id. All four start at -1,
 * which is also each DefaultValue, so an id left at -1 is not put on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatData")]
  public partial class ChatData : global::ProtoBuf.IExtensible
  {
    public ChatData() {}
    
    /// <summary>
    /// Under TwosComplement a -1 would take ten bytes as a varint. Because it equals the
    /// DefaultValue it is skipped entirely, but any other negative id still costs ten bytes. An
    /// absent tag reads back as -1 from this initializer.
    /// </summary>
    private long _StampId = -1L;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"StampId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1L)]
    public long StampId
    {
      get { return _StampId; }
      set { _StampId = value; }
    }
    private long _SymbolId = -1L;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SymbolId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1L)]
    public long SymbolId
    {
      get { return _SymbolId; }
      set { _SymbolId = value; }
    }
    private long _ArenaSeasonId = -1L;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ArenaSeasonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1L)]
    public long ArenaSeasonId
    {
      get { return _ArenaSeasonId; }
      set { _ArenaSeasonId = value; }
    }
    private long _ArenaHistoryId = -1L;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ArenaHistoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1L)]
    public long ArenaHistoryId
    {
      get { return _ArenaHistoryId; }
      set { _ArenaHistoryId = value; }
    }
    /// <summary>
    /// Keeps tags this class does not declare, so a reread and rewrite does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
