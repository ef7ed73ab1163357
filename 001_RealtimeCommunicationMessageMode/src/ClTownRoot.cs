/*
 * Envelope for town-channel messages. It is a protobuf-net contract in which Type names the
 * message kind and each other field holds one optional payload sub-message. Serialization writes
 * Type and then every non-null payload by its tag, and a payload left null is not written at all.
 * Nothing in the class ties Type to the payload that is present, so sender and reader must keep
 * the two in step.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "ClTownRoot")]
    [Serializable]
    public class ClTownRoot : IExtensible
    {
        public ClTownRoot() { }

        /// <summary>
        /// There is no initializer, so a new instance holds the enum's zero member. Because the
        /// field is not required, a value equal to the DefaultValue below is left off the wire, and
        /// the reader keeps whatever its own field already holds.
        /// </summary>
        private ClTypeCode _Type;
        [ProtoMember(1, IsRequired = false, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(ClTypeCode.ClTypeCodeAuthenticate)]
        public ClTypeCode Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Payload tags start at 16, so each field key takes two bytes on the wire, against one
        /// byte for tags 1–15. Peers must agree on tag numbers, not property names, so keep the
        /// tags fixed.
        /// </summary>
        private ClAuthenticate _Authenticate = null;
        [ProtoMember(16, IsRequired = false, Name = @"Authenticate", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ClAuthenticate Authenticate
        {
            get { return _Authenticate; }
            set { _Authenticate = value; }
        }

        private UserDataForTown _UpdateUserDataForTown = null;
        [ProtoMember(17, IsRequired = false, Name = @"UpdateUserDataForTown", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UserDataForTown UpdateUserDataForTown
        {
            get { return _UpdateUserDataForTown; }
            set { _UpdateUserDataForTown = value; }
        }

        private UserMoveForTown _UpdateUserMoveForTown = null;
        [ProtoMember(18, IsRequired = false, Name = @"UpdateUserMoveForTown", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UserMoveForTown UpdateUserMoveForTown
        {
            get { return _UpdateUserMoveForTown; }
            set { _UpdateUserMoveForTown = value; }
        }

        private ClSendPrivateChat _SendPrivateChat = null;
        [ProtoMember(19, IsRequired = false, Name = @"SendPrivateChat", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ClSendPrivateChat SendPrivateChat
        {
            get { return _SendPrivateChat; }
            set { _SendPrivateChat = value; }
        }

        private ClSendPublicChatForTown _SendPublicChat = null;
        [ProtoMember(20, IsRequired = false, Name = @"SendPublicChat", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ClSendPublicChatForTown SendPublicChat
        {
            get { return _SendPublicChat; }
            set { _SendPublicChat = value; }
        }
        /// <summary>
        /// Holds fields with tags this contract does not declare. They are captured on read and
        /// written back on re-serialization, and the object is created only when createIfMissing is
        /// true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
