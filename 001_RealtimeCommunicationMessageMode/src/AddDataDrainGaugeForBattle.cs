/*
 * Reports a data drain gauge amount for one user as a two-field protobuf-net message, carried by
 * ClBattleRoot under AddDataDrainGauge.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddDataDrainGaugeForBattle")]
  public partial class AddDataDrainGaugeForBattle : global::ProtoBuf.IExtensible
  {
    public AddDataDrainGaugeForBattle() {}
    
    private long _UserId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    /// <summary>
    /// Starts at 1, matching DefaultValue(1). A gauge of 1 is omitted when written and comes back
    /// as 1 when read, while 0 is written explicitly. Changing only one of the two would turn an
    /// omitted 1 into a different value after a round trip.
    /// </summary>
    private int _DataDrainGauge = 1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"DataDrainGauge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1)]
    public int DataDrainGauge
    {
      get { return _DataDrainGauge; }
      set { _DataDrainGauge = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
