/*
 * One enemy entry for a battle room: an identifier, hit points and a flinching amount, each
 * optional on the wire. ClCreateRoomForBattle holds a list of these.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClEnemyDataForBattle")]
  public partial class ClEnemyDataForBattle : global::ProtoBuf.IExtensible
  {
    public ClEnemyDataForBattle() {}
    
    private long _Identifier = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Identifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Identifier
    {
      get { return _Identifier; }
      set { _Identifier = value; }
    }
    /// <summary>
    /// Hp is a long, so values beyond int range fit. Like Identifier, it is omitted at 0 and reads
    /// back as 0 when absent.
    /// </summary>
    private long _Hp = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Hp
    {
      get { return _Hp; }
      set { _Hp = value; }
    }
    /// <summary>
    /// FlinchingAmount is a double, so a fractional amount such as 2.5 round-trips exactly. A value
    /// of 0.0 matches its DefaultValue and is left out.
    /// </summary>
    private double _FlinchingAmount = default(double);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FlinchingAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double FlinchingAmount
    {
      get { return _FlinchingAmount; }
      set { _FlinchingAmount = value; }
    }
    /// <summary>
    /// Fields this entry does not declare are parked here across a read and a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
