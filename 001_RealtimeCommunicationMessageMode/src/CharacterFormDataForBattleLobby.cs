/*
 * Describes one character form entry for a battle lobby: a form id, a level and a position, each
 * an optional protobuf-net field that is skipped when it holds its default value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharacterFormDataForBattleLobby")]
  public partial class CharacterFormDataForBattleLobby : global::ProtoBuf.IExtensible
  {
    public CharacterFormDataForBattleLobby() {}
    
    private long _CharacterFormId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CharacterFormId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long CharacterFormId
    {
      get { return _CharacterFormId; }
      set { _CharacterFormId = value; }
    }
    private int _Level = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    /// <summary>
    /// Position starts at 1, not 0, and the DefaultValue attribute says the same. So position 1
    /// costs no bytes on the wire, and an absent tag 3 reads back as 1. A Position of 0 is written
    /// out explicitly as tag 3.
    /// </summary>
    private int _Position = 1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1)]
    public int Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    /// <summary>
    /// Unrecognised tags read into this object are kept here and written back on the next
    /// serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
