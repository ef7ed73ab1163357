/*
 * Wraps one UserDataForBattleLobby sub-message at tag 1. A null UserData is not written, so a
 * message without the field reads back with UserData null, and the caller must check for that
 * before use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "SvHadJoinedInBattle")]
    [Serializable]
    public class SvHadJoinedInBattle : IExtensible
    {
        public SvHadJoinedInBattle() { }

        private UserDataForBattleLobby _UserData = null;
        [ProtoMember(1, IsRequired = false, Name = @"UserData", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UserDataForBattleLobby UserData
        {
            get { return _UserData; }
            set { _UserData = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
