/*
 * Room-creation payload holding a single int MemberNumber at tag 1. A value of 0 equals the
 * default and is not serialized, so a message without the field reads back as 0. Unknown tags are
 * preserved through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "SvCreateRoomForBattle")]
    [Serializable]
    public class SvCreateRoomForBattle : IExtensible
    {
        public SvCreateRoomForBattle() { }

        private int _MemberNumber = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"MemberNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int MemberNumber
        {
            get { return _MemberNumber; }
            set { _MemberNumber = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
