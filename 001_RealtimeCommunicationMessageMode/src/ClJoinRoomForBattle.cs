/*
 * Request to join a battle room, carrying only the joining user's lobby data. ClBattleRoot carries
 * it under JoinRoom.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClJoinRoomForBattle")]
  public partial class ClJoinRoomForBattle : global::ProtoBuf.IExtensible
  {
    public ClJoinRoomForBattle() {}
    
    /// <summary>
    /// UserData starts null and a null value is not written. So a join sent without it reads back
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
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
