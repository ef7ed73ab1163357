/*
 * Describes a battle room join: a repeated list of lobby user data under tag 2 and an int
 * MemberNumber under tag 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvJoinRoomForBattle")]
    public class SvJoinRoomForBattle : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<UserDataForBattleLobby> _UserDataList = new global::System.Collections.Generic.List<UserDataForBattleLobby>();
        /// <summary>
        /// This member comes before tag 1 in the source, but the wire matches members by tag
        /// number. Reordering these members changes nothing, while renumbering them breaks
        /// compatibility.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"UserDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UserDataForBattleLobby> UserDataList
        {
            get { return _UserDataList; }
        }

        private int _MemberNumber = default(int);
        /// <summary>
        /// A MemberNumber of 0 equals the declared default, so it is left out when writing, and a
        /// reader then keeps the field's initial 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"MemberNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int MemberNumber
        {
            get { return _MemberNumber; }
            set { _MemberNumber = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
}
