/*
 * Request to create a battle room, pairing the creating user's lobby data with a list of enemy
 * entries. ClBattleRoot carries it under CreateRoom.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClCreateRoomForBattle")]
  public partial class ClCreateRoomForBattle : global::ProtoBuf.IExtensible
  {
    public ClCreateRoomForBattle() {}
    
    /// <summary>
    /// Starts null, and a null UserData is not written, so a request sent without it reads back
    /// with UserData still null.
    /// </summary>
    private UserDataForBattleLobby _UserData = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserDataForBattleLobby UserData
    {
      get { return _UserData; }
      set { _UserData = value; }
    }
    /// <summary>
    /// The list is readonly and exposed only through a getter, so callers add entries rather than
    /// replace it. Deserialization appends each repeated tag-2 entry into this same instance, in
    /// the order received. An empty list writes nothing.
    /// </summary>
    private readonly List<ClEnemyDataForBattle> _EnemyData = new List<ClEnemyDataForBattle>();
    [global::ProtoBuf.ProtoMember(2, Name=@"EnemyData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ClEnemyDataForBattle> EnemyData
    {
      get { return _EnemyData; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
