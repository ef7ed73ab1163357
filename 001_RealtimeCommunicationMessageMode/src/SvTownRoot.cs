/*
 * Wraps town messages in one envelope. Tags 1 to 5 hold a result code, system and error texts, an
 * error action and a type code, and tags 16 to 24 hold optional payload references. Each payload
 * is a nested message that is written only when non-null. Nothing in this class ties Type to a
 * payload: several payloads or none may be non-null after a read, so callers must null-check each
 * payload they use.
 */
using System;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [Serializable, ProtoContract(Name=@"SvTownRoot")]
    public class SvTownRoot : global::ProtoBuf.IExtensible
    {
        private SvResultCode _Result = default(SvResultCode);
        /// <summary>
        /// Starts at default(SvResultCode), while the attribute names SvResultCodeSuccess. Only a
        /// value equal to the attribute's is skipped on write, and a missing tag 1 leaves the
        /// initializer's value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SvResultCode.SvResultCodeSuccess)]
        public SvResultCode Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private string _SystemMessage = "";
        /// <summary>
        /// SystemMessage and ErrorMessage start as "" and are omitted when empty, so a text that
        /// was not sent reads as "" rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SystemMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string SystemMessage
        {
            get { return _SystemMessage; }
            set { _SystemMessage = value; }
        }
        private string _ErrorMessage = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ErrorMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }
        private SvErrorActionCode _ErrorAction = default(SvErrorActionCode);
        /// <summary>
        /// Follows the same pattern as Result: a missing tag 4 keeps default(SvErrorActionCode),
        /// and the value SvErrorActionNeglect is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ErrorAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SvErrorActionCode.SvErrorActionNeglect)]
        public SvErrorActionCode ErrorAction
        {
            get { return _ErrorAction; }
            set { _ErrorAction = value; }
        }
        private SvTypeCode _Type = default(SvTypeCode);
        /// <summary>
        /// Type is an independent field that the deserializer fills whatever payloads arrive. Code
        /// that switches on it should still null-check the payload it expects.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SvTypeCode.SvTypeCodeAuthenticate)]
        public SvTypeCode Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private SvAuthenticate _Authenticate = default(SvAuthenticate);
        /// <summary>
        /// Payload tags start at 16, and no member uses 6 to 15. A tag of 16 or more needs a
        /// two-byte key: for example, (16 &lt;&lt; 3) | 2 = 130, which exceeds the 127 that fits in
        /// one varint byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"Authenticate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SvAuthenticate Authenticate
        {
            get { return _Authenticate; }
            set { _Authenticate = value; }
        }
        private SvHasLeft _HasLeft = default(SvHasLeft);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"HasLeft", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SvHasLeft HasLeft
        {
            get { return _HasLeft; }
            set { _HasLeft = value; }
        }
        private SvInitialSyncForTown _InitialSyncForTown = default(SvInitialSyncForTown);
        /// <summary>
        /// Points to the town snapshot with its user data, positions and yell sender ids, and is
        /// null when not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"InitialSyncForTown", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SvInitialSyncForTown InitialSyncForTown
        {
            get { return _InitialSyncForTown; }
            set { _InitialSyncForTown = value; }
        }
        private UserDataForTown _SyncUserDataForTown = default(UserDataForTown);
        /// <summary>
        /// SyncUserDataForTown and SyncUserMoveForTown at tags 19 and 20 each carry a single item
        /// of the types that SvInitialSyncForTown holds in lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"SyncUserDataForTown", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserDataForTown SyncUserDataForTown
        {
            get { return _SyncUserDataForTown; }
            set { _SyncUserDataForTown = value; }
        }
        private UserMoveForTown _SyncUserMoveForTown = default(UserMoveForTown);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"SyncUserMoveForTown", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserMoveForTown SyncUserMoveForTown
        {
            get { return _SyncUserMoveForTown; }
            set { _SyncUserMoveForTown = value; }
        }
        private SvSendPrivateChat _SendPrivateChat = default(SvSendPrivateChat);
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"SendPrivateChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SvSendPrivateChat SendPrivateChat
        {
            get { return _SendPrivateChat; }
            set { _SendPrivateChat = value; }
        }
        private SvSendPublicChatForTown _SendPublicChat = default(SvSendPublicChatForTown);
        /// <summary>
        /// The property named SendPublicChat carries the town variant, SvSendPublicChatForTown, at
        /// tag 22.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"SendPublicChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SvSendPublicChatForTown SendPublicChat
        {
            get { return _SendPublicChat; }
            set { _SendPublicChat = value; }
        }
        private SvPublicChatWasDeliveredForTown _PublicChatWasDelivered = default(SvPublicChatWasDeliveredForTown);
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"PublicChatWasDelivered", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SvPublicChatWasDeliveredForTown PublicChatWasDelivered
        {
            get { return _PublicChatWasDelivered; }
            set { _PublicChatWasDelivered = value; }
        }
        private SvUpdateChatMessage _UpdateChatMessage = default(SvUpdateChatMessage);
        /// <summary>
        /// Tag 24 carries SvUpdateChatMessage, which bundles private chat messages, a next-update
        /// interval and received yells.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"UpdateChatMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SvUpdateChatMessage UpdateChatMessage
        {
            get { return _UpdateChatMessage; }
            set { _UpdateChatMessage = value; }
        }
        /// <summary>
        /// Unknown tags, including any in the unused 6 to 15 range, are kept here and written back,
        /// so reserializing a parsed envelope does not lose them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
  
}
