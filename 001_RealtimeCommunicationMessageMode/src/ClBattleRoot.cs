/*
 * Wraps one client-side battle message: a Type code at tag 1 and up to thirteen payload messages
 * at tags 16 to 28. Each payload is a nested protobuf-net message that stays null until it is set.
 * Serializing writes Type, unless it equals the default authenticate code, and every payload that
 * is not null. Deserializing fills only the payloads present in the input and leaves the rest
 * null. Nothing in this class ties Type to which payload is set, so none, one or several payloads
 * may be present alongside any Type value.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClBattleRoot")]
  public partial class ClBattleRoot : global::ProtoBuf.IExtensible
  {
    public ClBattleRoot() {}
    
    /// <summary>
    /// ClTypeCodeAuthenticate is both the initializer and the DefaultValue. So a root of that type
    /// carries no tag 1 at all, and a received message without tag 1 reads back as that type.
    /// </summary>
    private ClTypeCode _Type = ClTypeCode.ClTypeCodeAuthenticate;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ClTypeCode.ClTypeCodeAuthenticate)]
    public ClTypeCode Type
    {
      get { return _Type; }
      set { _Type = value; }
    }
    /// <summary>
    /// Payload tags start at 16, leaving 2 to 15 unused. Tags 16 and above take a two-byte field
    /// key instead of one, so each payload here costs one extra key byte. Giving any of these
    /// numbers to a different payload would make existing peers decode it as the wrong message
    /// type.
    /// </summary>
    private ClAuthenticate _Authenticate = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"Authenticate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClAuthenticate Authenticate
    {
      get { return _Authenticate; }
      set { _Authenticate = value; }
    }
    private ClSendPrivateChat _SendPrivateChat = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"SendPrivateChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClSendPrivateChat SendPrivateChat
    {
      get { return _SendPrivateChat; }
      set { _SendPrivateChat = value; }
    }
    /// <summary>
    /// The property named SendPublicChat holds the battle variant, ClSendPublicChatForBattle. No
    /// field of this root holds ClSendPublicChatForTown.
    /// </summary>
    private ClSendPublicChatForBattle _SendPublicChat = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"SendPublicChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClSendPublicChatForBattle SendPublicChat
    {
      get { return _SendPublicChat; }
      set { _SendPublicChat = value; }
    }
    private ClCreateRoomForBattle _CreateRoom = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"CreateRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClCreateRoomForBattle CreateRoom
    {
      get { return _CreateRoom; }
      set { _CreateRoom = value; }
    }
    private ClJoinRoomForBattle _JoinRoom = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"JoinRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClJoinRoomForBattle JoinRoom
    {
      get { return _JoinRoom; }
      set { _JoinRoom = value; }
    }
    private DamageForBattle _Damage = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"Damage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DamageForBattle Damage
    {
      get { return _Damage; }
      set { _Damage = value; }
    }
    private DataDrainDamage _DataDrainDamage = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"DataDrainDamage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DataDrainDamage DataDrainDamage
    {
      get { return _DataDrainDamage; }
      set { _DataDrainDamage = value; }
    }
    private UpdateEnchantForBattle _UpdateEnchant = null;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"UpdateEnchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UpdateEnchantForBattle UpdateEnchant
    {
      get { return _UpdateEnchant; }
      set { _UpdateEnchant = value; }
    }
    /// <summary>
    /// AddDataDrainGauge and AddContributedPoint each carry their own UserId, separate from the one
    /// inside Authenticate. The root itself has no user field.
    /// </summary>
    private AddDataDrainGaugeForBattle _AddDataDrainGauge = null;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"AddDataDrainGauge", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AddDataDrainGaugeForBattle AddDataDrainGauge
    {
      get { return _AddDataDrainGauge; }
      set { _AddDataDrainGauge = value; }
    }
    private AddContributedPointForBattle _AddContributedPoint = null;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"AddContributedPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AddContributedPointForBattle AddContributedPoint
    {
      get { return _AddContributedPoint; }
      set { _AddContributedPoint = value; }
    }
    private ClDoDataDrain _DoDataDrain = null;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"DoDataDrain", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClDoDataDrain DoDataDrain
    {
      get { return _DoDataDrain; }
      set { _DoDataDrain = value; }
    }
    private ClLongLost _LongLost = null;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"LongLost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClLongLost LongLost
    {
      get { return _LongLost; }
      set { _LongLost = value; }
    }
    /// <summary>
    /// BattleWin sits at tag 28, the highest number in use. Tags 2 to 15 and 29 upward are
    /// unassigned in this class.
    /// </summary>
    private ClBattleWin _BattleWin = null;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"BattleWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClBattleWin BattleWin
    {
      get { return _BattleWin; }
      set { _BattleWin = value; }
    }
    /// <summary>
    /// A payload tag this class does not declare is kept here instead of being dropped. It is
    /// written back out when this root is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
