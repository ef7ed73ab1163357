/*
 * Server-to-client envelope for the battle channel. Tags 1–5 form a header: a result code, two
 * message strings, an error action code and a Type code naming the message kind. Tags 16–39 each
 * hold one optional payload sub-message. Null payloads are skipped on write, and nothing in the
 * class links Type to the payload that is filled in, so sender and reader must agree on which
 * field goes with each Type.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels
{
    [ProtoContract(Name = "SvBattleRoot")]
    [Serializable]
    public class SvBattleRoot : IExtensible
    {
        public SvBattleRoot() { }

        /// <summary>
        /// Success is both the initializer and the DefaultValue. A successful reply therefore omits
        /// tag 1, and a reader that finds no tag 1 keeps Success.
        /// </summary>
        private SvResultCode _Result = SvResultCode.SvResultCodeSuccess;
        [ProtoMember(1, IsRequired = false, Name = @"Result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(SvResultCode.SvResultCodeSuccess)]
        public SvResultCode Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        /// <summary>
        /// Both message strings start with the initializer shown and are written only when set to
        /// different text.
        /// </summary>
        private string _SystemMessage = "";
        [ProtoMember(2, IsRequired = false, Name = @"SystemMessage", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string SystemMessage
        {
            get { return _SystemMessage; }
            set { _SystemMessage = value; }
        }

        private string _ErrorMessage = "";
        [ProtoMember(3, IsRequired = false, Name = @"ErrorMessage", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }

        /// <summary>
        /// Neglect is both the initializer and the default, so the action is written only when
        /// another value is set. A reply with a failing Result but no action set reads back as
        /// Neglect.
        /// </summary>
        private SvErrorActionCode _ErrorAction = SvErrorActionCode.SvErrorActionNeglect;
        [ProtoMember(4, IsRequired = false, Name = @"ErrorAction", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(SvErrorActionCode.SvErrorActionNeglect)]
        public SvErrorActionCode ErrorAction
        {
            get { return _ErrorAction; }
            set { _ErrorAction = value; }
        }

        /// <summary>
        /// Unlike the header fields above, _Type has no initializer, so a new instance holds the
        /// enum's zero member while the DefaultValue names Authenticate. A value equal to that
        /// DefaultValue is not written, which leaves the reader with its own initial field value.
        /// </summary>
        private SvTypeCode _Type;
        [ProtoMember(5, IsRequired = false, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(SvTypeCode.SvTypeCodeAuthenticate)]
        public SvTypeCode Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// The field key is the tag times 8 plus the wire type. Tag 16 as a sub-message gives
        /// 16×8+2 = 130, which is above 127 and needs two varint bytes. Tag 5 as a varint gives
        /// 5×8+0 = 40, which fits in one. Tags 6–15 are unused here and would still get one-byte
        /// keys.
        /// </summary>
        private SvAuthenticate _Authenticate = null;
        [ProtoMember(16, IsRequired = false, Name = @"Authenticate", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvAuthenticate Authenticate
        {
            get { return _Authenticate; }
            set { _Authenticate = value; }
        }

        private SvSendPrivateChat _SendPrivateChat = null;
        [ProtoMember(17, IsRequired = false, Name = @"SendPrivateChat", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvSendPrivateChat SendPrivateChat
        {
            get { return _SendPrivateChat; }
            set { _SendPrivateChat = value; }
        }

        private SvPublicChatWasDeliveredForBattle _PublicChatWasDelivered = null;
        [ProtoMember(18, IsRequired = false, Name = @"PublicChatWasDelivered", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvPublicChatWasDeliveredForBattle PublicChatWasDelivered
        {
            get { return _PublicChatWasDelivered; }
            set { _PublicChatWasDelivered = value; }
        }

        private SvUpdateChatMessage _UpdateChatMessage = null;
        [ProtoMember(19, IsRequired = false, Name = @"UpdateChatMessage", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvUpdateChatMessage UpdateChatMessage
        {
            get { return _UpdateChatMessage; }
            set { _UpdateChatMessage = value; }
        }

        private SvSendPublicChatForBattle _SendPublicChat = null;
        [ProtoMember(20, IsRequired = false, Name = @"SendPublicChat", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvSendPublicChatForBattle SendPublicChat
        {
            get { return _SendPublicChat; }
            set { _SendPublicChat = value; }
        }

        /// <summary>
        /// The SvCreateRoomForBattle payload carries only an int MemberNumber, which is omitted
        /// when it is 0.
        /// </summary>
        private SvCreateRoomForBattle _CreateRoom = null;
        [ProtoMember(21, IsRequired = false, Name = @"CreateRoom", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvCreateRoomForBattle CreateRoom
        {
            get { return _CreateRoom; }
            set { _CreateRoom = value; }
        }

        private SvJoinRoomForBattle _JoinRoom = null;
        [ProtoMember(22, IsRequired = false, Name = @"JoinRoom", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvJoinRoomForBattle JoinRoom
        {
            get { return _JoinRoom; }
            set { _JoinRoom = value; }
        }

        /// <summary>
        /// HadJoined wraps a UserDataForBattleLobby sub-message, while HasLeft identifies the
        /// departing user only by a UserId.
        /// </summary>
        private SvHadJoinedInBattle _HadJoined = null;
        [ProtoMember(23, IsRequired = false, Name = @"HadJoined", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvHadJoinedInBattle HadJoined
        {
            get { return _HadJoined; }
            set { _HadJoined = value; }
        }

        private SvHasLeft _HasLeft = null;
        [ProtoMember(24, IsRequired = false, Name = @"HasLeft", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvHasLeft HasLeft
        {
            get { return _HasLeft; }
            set { _HasLeft = value; }
        }

        /// <summary>
        /// DamageForBattle is used here as a single payload, and it also appears as list entries
        /// inside DataDrainDamage at tag 35.
        /// </summary>
        private DamageForBattle _Damage = null;
        [ProtoMember(25, IsRequired = false, Name = @"Damage", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DamageForBattle Damage
        {
            get { return _Damage; }
            set { _Damage = value; }
        }

        private SvChargedDataDrainForBattle _ChargedDataDrain = null;
        [ProtoMember(26, IsRequired = false, Name = @"ChargedDataDrain", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvChargedDataDrainForBattle ChargedDataDrain
        {
            get { return _ChargedDataDrain; }
            set { _ChargedDataDrain = value; }
        }

        private SvInvokeDataDrainForBattle _InvokeDataDrain = null;
        [ProtoMember(27, IsRequired = false, Name = @"InvokeDataDrain", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvInvokeDataDrainForBattle InvokeDataDrain
        {
            get { return _InvokeDataDrain; }
            set { _InvokeDataDrain = value; }
        }

        private UpdateEnchantForBattle _UpdateEnchant = null;
        [ProtoMember(28, IsRequired = false, Name = @"UpdateEnchant", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UpdateEnchantForBattle UpdateEnchant
        {
            get { return _UpdateEnchant; }
            set { _UpdateEnchant = value; }
        }

        private AddDataDrainGaugeForBattle _AddDataDrainGauge = null;
        [ProtoMember(29, IsRequired = false, Name = @"AddDataDrainGauge", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AddDataDrainGaugeForBattle AddDataDrainGauge
        {
            get { return _AddDataDrainGauge; }
            set { _AddDataDrainGauge = value; }
        }

        private AddContributedPointForBattle _AddContributedPoint = null;
        [ProtoMember(30, IsRequired = false, Name = @"AddContributedPoint", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AddContributedPointForBattle AddContributedPoint
        {
            get { return _AddContributedPoint; }
            set { _AddContributedPoint = value; }
        }

        /// <summary>
        /// BattleReady, BattleDied, BattleGiveUp and BattleWin each name one user by a single
        /// UserId.
        /// </summary>
        private SvBattleReady _BattleReady = null;
        [ProtoMember(31, IsRequired = false, Name = @"BattleReady", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvBattleReady BattleReady
        {
            get { return _BattleReady; }
            set { _BattleReady = value; }
        }

        private SvBattleDied _BattleDied = null;
        [ProtoMember(32, IsRequired = false, Name = @"BattleDied", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvBattleDied BattleDied
        {
            get { return _BattleDied; }
            set { _BattleDied = value; }
        }

        /// <summary>
        /// This payload wraps a list of user ids, so one message can report several users at once.
        /// </summary>
        private SvBattleRevived _BattleRevived = null;
        [ProtoMember(33, IsRequired = false, Name = @"BattleRevived", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvBattleRevived BattleRevived
        {
            get { return _BattleRevived; }
            set { _BattleRevived = value; }
        }

        private SvBattleGiveUp _BattleGiveUp = null;
        [ProtoMember(34, IsRequired = false, Name = @"BattleGiveUp", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvBattleGiveUp BattleGiveUp
        {
            get { return _BattleGiveUp; }
            set { _BattleGiveUp = value; }
        }

        /// <summary>
        /// Tag 35 carries a list of damages and a list of enchant updates in one payload. Tags 25
        /// and 28 each carry only a single one.
        /// </summary>
        private DataDrainDamage _DataDrainDamage = null;
        [ProtoMember(35, IsRequired = false, Name = @"DataDrainDamage", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DataDrainDamage DataDrainDamage
        {
            get { return _DataDrainDamage; }
            set { _DataDrainDamage = value; }
        }

        private SvNotEndChargeDataDrain _NotEndChargeDataDrain = null;
        [ProtoMember(36, IsRequired = false, Name = @"NotEndChargeDataDrain", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvNotEndChargeDataDrain NotEndChargeDataDrain
        {
            get { return _NotEndChargeDataDrain; }
            set { _NotEndChargeDataDrain = value; }
        }

        private SvDoDataDrain _DoDataDrain = null;
        [ProtoMember(37, IsRequired = false, Name = @"DoDataDrain", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvDoDataDrain DoDataDrain
        {
            get { return _DoDataDrain; }
            set { _DoDataDrain = value; }
        }

        /// <summary>
        /// Heartbeat carries only a UserId. Setting the property to null drops tag 38 from the
        /// message entirely.
        /// </summary>
        private SvHeartbeat _Heartbeat = null;
        [ProtoMember(38, IsRequired = false, Name = @"Heartbeat", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvHeartbeat Heartbeat
        {
            get { return _Heartbeat; }
            set { _Heartbeat = value; }
        }

        /// <summary>
        /// Tag 39 is the highest tag in use. A new payload needs a fresh tag number, because
        /// reusing one would make existing readers decode it as the wrong type.
        /// </summary>
        private SvBattleWin _BattleWin = null;
        [ProtoMember(39, IsRequired = false, Name = @"BattleWin", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SvBattleWin BattleWin
        {
            get { return _BattleWin; }
            set { _BattleWin = value; }
        }
        /// <summary>
        /// Keeps fields read from incoming bytes whose tags are not declared here, so they are
        /// written back out if this object is serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
