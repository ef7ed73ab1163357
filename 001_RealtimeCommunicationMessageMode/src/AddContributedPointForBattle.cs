/*
 * Carries one contribution report for a battle as a protobuf-net message. It holds a user id, a
 * point amount, an action kind, a damage value, a skill id, two counts and an enemy identifier,
 * each under its own field tag. Every field is optional on the wire: a value equal to its
 * DefaultValue is left out when written, and is restored from the field initializer when read. For
 * that reason each initializer and its attribute must stay equal. ClBattleRoot carries this
 * message in its AddContributedPoint field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddContributedPointForBattle")]
  public partial class AddContributedPointForBattle : global::ProtoBuf.IExtensible
  {
    public AddContributedPointForBattle() {}
    
    /// <summary>
    /// Tags 1 to 8 identify these fields on the wire. Renumbering or reusing one makes peers that
    /// still use the old numbering decode the value into the wrong field.
    /// </summary>
    private long _UserId = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private long _ContributedPoint = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ContributedPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long ContributedPoint
    {
      get { return _ContributedPoint; }
      set { _ContributedPoint = value; }
    }
    /// <summary>
    /// The starting value is the AddContributedPointActionAttack member, and it matches the
    /// DefaultValue below. So an Attack action is not written at all, and a reader that finds no
    /// tag 3 gets Attack back from this initializer.
    /// </summary>
    private AddContributedPointAction _Action = AddContributedPointAction.AddContributedPointActionAttack;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AddContributedPointAction.AddContributedPointActionAttack)]
    public AddContributedPointAction Action
    {
      get { return _Action; }
      set { _Action = value; }
    }
    /// <summary>
    /// Under TwosComplement, Damage is written as a varint. For example, 100 takes one byte and 300
    /// takes two, while any negative value takes ten bytes.
    /// </summary>
    private int _Damage = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Damage
    {
      get { return _Damage; }
      set { _Damage = value; }
    }
    private long _SkillId = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"SkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long SkillId
    {
      get { return _SkillId; }
      set { _SkillId = value; }
    }
    private int _ComboCount = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ComboCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ComboCount
    {
      get { return _ComboCount; }
      set { _ComboCount = value; }
    }
    private int _RengekiCount = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"RengekiCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RengekiCount
    {
      get { return _RengekiCount; }
      set { _RengekiCount = value; }
    }
    private long _EnemyIdentifier = default(long);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"EnemyIdentifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long EnemyIdentifier
    {
      get { return _EnemyIdentifier; }
      set { _EnemyIdentifier = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so that they survive a read followed by
    /// a write. GetExtensionObject creates the holder only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
