/*
 * Reports a battle win with its elapsed time in seconds, as a single optional protobuf-net field
 * carried by ClBattleRoot under BattleWin.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClBattleWin")]
  public partial class ClBattleWin : global::ProtoBuf.IExtensible
  {
    public ClBattleWin() {}
    
    /// <summary>
    /// A time of exactly 0.0 equals the DefaultValue and is not written. A reader therefore sees
    /// 0.0 for both an omitted time and a zero time. Fractional seconds such as 12.5 are kept
    /// because the value is a double.
    /// </summary>
    private double _BattleTimeInSeconds = default(double);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"BattleTimeInSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double BattleTimeInSeconds
    {
      get { return _BattleTimeInSeconds; }
      set { _BattleTimeInSeconds = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
