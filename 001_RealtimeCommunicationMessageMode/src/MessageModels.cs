/*
 * Defines the protobuf-net message contracts for the realtime channel: a message-type code enum,
 * chat category and contribution action enums, and three payload classes for a battle lobby
 * member, a town user's appearance and a town movement step. The numeric tags and enum values are
 * the wire format, while the Name strings only matter for schema output. Each class pairs a field
 * initializer with a matching DefaultValue, so a value equal to the default is left off the wire
 * and the receiver's constructor restores it. Each class also keeps unknown fields in an extension
 * object, so data under tags it does not declare survives a read followed by a write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace RealtimeCommunication.MessageModels {
    /// <summary>
    /// The numeric values are what is sent on the wire; the enum names are not. Values already in
    /// use must never change. The gaps (3, 4, 12 to 15) mean a received code may not map to a member
    /// here.
    /// </summary>
    [ProtoContract(Name = "ClTypeCode")]
    public enum ClTypeCode {
        /// <summary>
        /// Every ProtoEnum Value here equals the C# constant beside it, so casting an int and the
        /// protobuf mapping give the same member. A new member needs an unused number set in both
        /// places.
        /// </summary>
        [ProtoEnum(Name = "ClTypeCodeAuthenticate", Value = 0)]
        ClTypeCodeAuthenticate = 0,
        [ProtoEnum(Name = "ClTypeCodeSendPrivateChat", Value = 1)]
        ClTypeCodeSendPrivateChat = 1,
        [ProtoEnum(Name = "ClTypeCodeSendPublicChat", Value = 2)]
        ClTypeCodeSendPublicChat = 2,
        [ProtoEnum(Name = "ClTypeCodeUpdateUserDataForTown", Value = 5)]
        ClTypeCodeUpdateUserDataForTown = 5,
        [ProtoEnum(Name = "ClTypeCodeUpdateUserMoveForTown", Value = 6)]
        ClTypeCodeUpdateUserMoveForTown = 6,
        [ProtoEnum(Name = "ClTypeCodeInitialUpdateForTown", Value = 7)]
        ClTypeCodeInitialUpdateForTown = 7,
        [ProtoEnum(Name = "ClTypeCodeUpdateChatMessage", Value = 8)]
        ClTypeCodeUpdateChatMessage = 8,
        [ProtoEnum(Name = "ClTypeCodeCreateRoom", Value = 9)]
        ClTypeCodeCreateRoom = 9,
        [ProtoEnum(Name = "ClTypeCodeJoinRoom", Value = 10)]
        ClTypeCodeJoinRoom = 10,
        [ProtoEnum(Name = "ClTypeCodeDamage", Value = 11)]
        ClTypeCodeDamage = 11,
        [ProtoEnum(Name = "ClTypeCodeDoDataDrain", Value = 16)]
        ClTypeCodeDoDataDrain = 16,
        [ProtoEnum(Name = "ClTypeCodeDoDataDrainByCurrency", Value = 17)]
        ClTypeCodeDoDataDrainByCurrency = 17,
        [ProtoEnum(Name = "ClTypeCodeNotEndChargeDataDrain", Value = 18)]
        ClTypeCodeNotEndChargeDataDrain = 18,
        [ProtoEnum(Name = "ClTypeCodeUpdateEnchant", Value = 19)]
        ClTypeCodeUpdateEnchant = 19,
        [ProtoEnum(Name = "ClTypeCodeDataDrainDamage", Value = 20)]
        ClTypeCodeDataDrainDamage = 20,
        [ProtoEnum(Name = "ClTypeCodeAddDataDrainGauge", Value = 21)]
        ClTypeCodeAddDataDrainGauge = 21,
        [ProtoEnum(Name = "ClTypeCodeAddContributedPoint", Value = 22)]
        ClTypeCodeAddContributedPoint = 22,
        [ProtoEnum(Name = "ClTypeCodeToBattle", Value = 23)]
        ClTypeCodeToBattle = 23,
        [ProtoEnum(Name = "ClTypeCodeBattleReady", Value = 24)]
        ClTypeCodeBattleReady = 24,
        [ProtoEnum(Name = "ClTypeCodeBattleDied", Value = 25)]
        ClTypeCodeBattleDied = 25,
        [ProtoEnum(Name = "ClTypeCodeBattleRevived", Value = 26)]
        ClTypeCodeBattleRevived = 26,
        [ProtoEnum(Name = "ClTypeCodeBattleGiveUp", Value = 27)]
        ClTypeCodeBattleGiveUp = 27,
        [ProtoEnum(Name = "ClTypeCodeUpdateConnection", Value = 28)]
        ClTypeCodeUpdateConnection = 28,
        [ProtoEnum(Name = "ClTypeCodeHeartbeat", Value = 29)]
        ClTypeCodeHeartbeat = 29,
        [ProtoEnum(Name = "ClTypeCodeLongLost", Value = 30)]
        ClTypeCodeLongLost = 30,
        [ProtoEnum(Name = "ClTypeCodeBattleWin", Value = 31)]
        ClTypeCodeBattleWin = 31
    }

    /// <summary>
    /// A field of this type that is never set holds 0, which is ChatCategoryForTownInTown. An
    /// absent category therefore reads as the first member rather than as an error.
    /// </summary>
    [ProtoContract(Name = "ChatCategoryForTown")]
    public enum ChatCategoryForTown {
        [ProtoEnum(Name = "ChatCategoryForTownInTown", Value = 0)]
        ChatCategoryForTownInTown = 0,
        [ProtoEnum(Name = "ChatCategoryForTownHitokoto", Value = 1)]
        ChatCategoryForTownHitokoto = 1
    }

    /// <summary>
    /// This enum is separate from the town categories even though both have a Hitokoto member. It
    /// is 2 here but 1 in ChatCategoryForTown, so a value from one enum cast to the other names a
    /// different member.
    /// </summary>
    [ProtoContract(Name = "ChatCategoryForBattle")]
    public enum ChatCategoryForBattle {
        [ProtoEnum(Name = "ChatCategoryForBattleSystem", Value = 0)]
        ChatCategoryForBattleSystem = 0,
        [ProtoEnum(Name = "ChatCategoryForBattlePlayer", Value = 1)]
        ChatCategoryForBattlePlayer = 1,
        [ProtoEnum(Name = "ChatCategoryForBattleHitokoto", Value = 2)]
        ChatCategoryForBattleHitokoto = 2
    }

    /// <summary>
    /// The values run 0 to 8 without gaps, so any received number outside that range has no named
    /// member.
    /// </summary>
    [ProtoContract(Name = "AddContributedPointAction")]
    public enum AddContributedPointAction {
        [ProtoEnum(Name = "AddContributedPointActionAttack", Value = 0)]
        AddContributedPointActionAttack = 0,
        [ProtoEnum(Name = "AddContributedPointActionHeal", Value = 1)]
        AddContributedPointActionHeal = 1,
        [ProtoEnum(Name = "AddContributedPointActionBuff", Value = 2)]
        AddContributedPointActionBuff = 2,
        [ProtoEnum(Name = "AddContributedPointActionDebuff", Value = 3)]
        AddContributedPointActionDebuff = 3,
        [ProtoEnum(Name = "AddContributedPointActionRengeki", Value = 4)]
        AddContributedPointActionRengeki = 4,
        [ProtoEnum(Name = "AddContributedPointActionDataDrain", Value = 5)]
        AddContributedPointActionDataDrain = 5,
        [ProtoEnum(Name = "AddContributedPointActionKnockDown", Value = 6)]
        AddContributedPointActionKnockDown = 6,
        [ProtoEnum(Name = "AddContributedPointActionBroke", Value = 7)]
        AddContributedPointActionBroke = 7,
        [ProtoEnum(Name = "AddContributedPointActionFinish", Value = 8)]
        AddContributedPointActionFinish = 8
    }

    /// <summary>
    /// Holds the profile snapshot of one battle lobby member. An unset number reads as 0 here,
    /// except PatternTextureId (-1) and Leader (1). In UserDataForTown most unset numbers read as
    /// -1, so code shared between the two cannot assume one sentinel.
    /// </summary>
    [ProtoContract(Name = "UserDataForBattleLobby")]
    [Serializable]
    public class UserDataForBattleLobby : IExtensible {
        /// <summary>
        /// This is tag 1, written as a plain varint. A UserId of 0 equals the default and costs no
        /// bytes.
        /// </summary>
        private long _UserId;

        /// <summary>
        /// IsRequired = false together with a DefaultValue lets protobuf-net skip the field when it
        /// equals that value. A reader that never sees tag 1 keeps the field's initial 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private long _Rank;

        /// <summary>
        /// DefaultValue(0L) and the default(long) used on other fields are the same value, so the
        /// mix has no effect on the bytes. In both cases a zero is omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"Rank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }

        private long _TitleId;

        [ProtoMember(3, IsRequired = false, Name = @"TitleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long TitleId
        {
            get { return _TitleId; }
            set { _TitleId = value; }
        }

        private long _WeaponId;

        [ProtoMember(4, IsRequired = false, Name = @"WeaponId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long WeaponId
        {
            get { return _WeaponId; }
            set { _WeaponId = value; }
        }

        private long _TopArmorId;

        /// <summary>
        /// TwosComplement writes a negative long as a ten-byte varint. For example, a TopArmorId of
        /// -1 takes ten bytes plus the key, while 0 takes nothing because it matches the default.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"TopArmorId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long TopArmorId
        {
            get { return _TopArmorId; }
            set { _TopArmorId = value; }
        }

        private long _BottomArmorId;

        [ProtoMember(6, IsRequired = false, Name = @"BottomArmorId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long BottomArmorId
        {
            get { return _BottomArmorId; }
            set { _BottomArmorId = value; }
        }

        private long _HeadArmorId;

        [ProtoMember(7, IsRequired = false, Name = @"HeadArmorId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long HeadArmorId
        {
            get { return _HeadArmorId; }
            set { _HeadArmorId = value; }
        }

        private long _BackArmorId;

        [ProtoMember(8, IsRequired = false, Name = @"BackArmorId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long BackArmorId
        {
            get { return _BackArmorId; }
            set { _BackArmorId = value; }
        }

        private long _CharacterFormId;

        [ProtoMember(9, IsRequired = false, Name = @"CharacterFormId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long CharacterFormId
        {
            get { return _CharacterFormId; }
            set { _CharacterFormId = value; }
        }

        private long _BackArmorLocatePoint;

        [ProtoMember(10, IsRequired = false, Name = @"BackArmorLocatePoint", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long BackArmorLocatePoint
        {
            get { return _BackArmorLocatePoint; }
            set { _BackArmorLocatePoint = value; }
        }

        private long _HeadArmorLocatePoint;

        [ProtoMember(11, IsRequired = false, Name = @"HeadArmorLocatePoint", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long HeadArmorLocatePoint
        {
            get { return _HeadArmorLocatePoint; }
            set { _HeadArmorLocatePoint = value; }
        }

        /// <summary>
        /// Tag 12 is the last one this class declares in the range 1 to 15, whose field keys fit in
        /// one byte. Tags 13 to 15 are left undeclared here.
        /// </summary>
        private long _HeadArmorVisibleTop;

        [ProtoMember(12, IsRequired = false, Name = @"HeadArmorVisibleTop", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long HeadArmorVisibleTop
        {
            get { return _HeadArmorVisibleTop; }
            set { _HeadArmorVisibleTop = value; }
        }

        /// <summary>
        /// Name is tag 16, so its key takes two bytes. A null assigned here is not written, so the
        /// receiver keeps the "" initializer instead of null.
        /// </summary>
        private string _Name = "";

        /// <summary>
        /// DataFormat.Default on a string means a length-prefixed UTF-8 value. An empty string
        /// matches DefaultValue("") and is omitted.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = @"Name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private long _BaseType;

        [ProtoMember(17, IsRequired = false, Name = @"BaseType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long BaseType
        {
            get { return _BaseType; }
            set { _BaseType = value; }
        }

        private long _BodySize;

        [ProtoMember(18, IsRequired = false, Name = @"BodySize", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long BodySize
        {
            get { return _BodySize; }
            set { _BodySize = value; }
        }

        private long _BustSize;

        [ProtoMember(19, IsRequired = false, Name = @"BustSize", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long BustSize
        {
            get { return _BustSize; }
            set { _BustSize = value; }
        }

        private long _HairColor;

        [ProtoMember(20, IsRequired = false, Name = @"HairColor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long HairColor
        {
            get { return _HairColor; }
            set { _HairColor = value; }
        }

        private long _SkinColor;

        [ProtoMember(21, IsRequired = false, Name = @"SkinColor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long SkinColor
        {
            get { return _SkinColor; }
            set { _SkinColor = value; }
        }

        private long _EyeColor;

        [ProtoMember(22, IsRequired = false, Name = @"EyeColor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long EyeColor
        {
            get { return _EyeColor; }
            set { _EyeColor = value; }
        }

        private long _PatternColor;

        [ProtoMember(23, IsRequired = false, Name = @"PatternColor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long PatternColor
        {
            get { return _PatternColor; }
            set { _PatternColor = value; }
        }

        private long _HairId;

        [ProtoMember(24, IsRequired = false, Name = @"HairId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long HairId
        {
            get { return _HairId; }
            set { _HairId = value; }
        }

        private long _FaceId;

        [ProtoMember(25, IsRequired = false, Name = @"FaceId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public long FaceId
        {
            get { return _FaceId; }
            set { _FaceId = value; }
        }

        /// <summary>
        /// This is the only numeric field in this class that starts at -1. The initializer and
        /// DefaultValue(-1L) must stay equal: a -1 is left off the wire and comes back only because
        /// the receiver's initializer is also -1.
        /// </summary>
        private long _PatternTextureId = -1L;

        [ProtoMember(26, IsRequired = false, Name = @"PatternTextureId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long PatternTextureId
        {
            get { return _PatternTextureId; }
            set { _PatternTextureId = value; }
        }

        /// <summary>
        /// Stored as an int rather than a bool, so any 32-bit value passes through unchanged. Only
        /// 0 is omitted.
        /// </summary>
        private int _IsHost;

        [ProtoMember(27, IsRequired = false, Name = @"IsHost", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int IsHost
        {
            get { return _IsHost; }
            set { _IsHost = value; }
        }

        private int _MemberNumber;

        [ProtoMember(28, IsRequired = false, Name = @"MemberNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int MemberNumber
        {
            get { return _MemberNumber; }
            set { _MemberNumber = value; }
        }

        /// <summary>
        /// int fields also use TwosComplement, so a negative Hp is sign-extended and costs ten
        /// bytes on the wire, the same as a negative long.
        /// </summary>
        private int _Hp;

        [ProtoMember(29, IsRequired = false, Name = @"Hp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Hp
        {
            get { return _Hp; }
            set { _Hp = value; }
        }

        private int _DataDrainEnchantType;

        [ProtoMember(30, IsRequired = false, Name = @"DataDrainEnchantType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int DataDrainEnchantType
        {
            get { return _DataDrainEnchantType; }
            set { _DataDrainEnchantType = value; }
        }

        /// <summary>
        /// FriendId is tag 31 here but tag 27 in UserDataForTown. The two classes agree on tags 1
        /// to 12 and 16 to 26, but from 27 on the same numbers carry different fields: 27 is IsHost
        /// here and FriendId there.
        /// </summary>
        private string _FriendId = "";

        [ProtoMember(31, IsRequired = false, Name = @"FriendId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }

        private int _TotalAttack;

        [ProtoMember(32, IsRequired = false, Name = @"TotalAttack", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int TotalAttack
        {
            get { return _TotalAttack; }
            set { _TotalAttack = value; }
        }

        private int _TotalDefense;

        [ProtoMember(33, IsRequired = false, Name = @"TotalDefense", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int TotalDefense
        {
            get { return _TotalDefense; }
            set { _TotalDefense = value; }
        }

        /// <summary>
        /// This list is get-only, so protobuf-net fills it by adding to this existing instance.
        /// Deserializing into an object that already has entries therefore appends rather than
        /// replaces. An empty list writes nothing.
        /// </summary>
        private readonly List<CharacterFormDataForBattleLobby> _Party = new List<CharacterFormDataForBattleLobby>();

        /// <summary>
        /// A repeated field has no DefaultValue. Each element is written as its own
        /// length-delimited entry under tag 34, in list order.
        /// </summary>
        [ProtoMember(34, Name = @"Party", DataFormat = DataFormat.Default)]
        public List<CharacterFormDataForBattleLobby> Party
        {
            get { return _Party; }
        }

        /// <summary>
        /// Leader starts at 1 to match DefaultValue(1). A Leader of 1 is never sent, and the
        /// receiver reads 1 when the tag is absent. A Leader of 0 differs from the default and is
        /// written explicitly.
        /// </summary>
        private int _Leader = 1;

        [ProtoMember(35, IsRequired = false, Name = @"Leader", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(1)]
        public int Leader
        {
            get { return _Leader; }
            set { _Leader = value; }
        }

        /// <summary>
        /// Stores fields whose tags this class does not declare, such as 13 to 15, so they are
        /// written back out on re-serialization. It stays null until protobuf-net asks for it with
        /// createIfMissing.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// The explicit interface implementation keeps this off the public surface.
        /// Extensible.GetExtensionObject creates the store through the ref on demand and otherwise
        /// returns the one already held.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds the town profile of one user. It adds SituationNumber at tag 13 and has no battle
    /// stats or party. Every numeric field except UserId starts at -1, so a message carrying only
    /// UserId and Name is read with all the others at -1.
    /// </summary>
    [ProtoContract(Name = @"UserDataForTown")]
    [Serializable]
    public class UserDataForTown : IExtensible {
        /// <summary>
        /// UserId is the only field in this class that defaults to 0, while UserMoveForTown
        /// defaults UserId to -1. An id of 0 is omitted here but written there.
        /// </summary>
        private long _UserId;

        [ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// The initializer and DefaultValue are both -1, so a Rank of -1 is omitted and never pays
        /// the ten-byte negative varint. A Rank of 0 is a non-default value here and is sent as one
        /// byte plus the key.
        /// </summary>
        private long _Rank = -1L;

        [ProtoMember(2, IsRequired = false, Name = @"Rank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }

        private long _TitleId = -1L;

        [ProtoMember(3, IsRequired = false, Name = @"TitleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long TitleId
        {
            get { return _TitleId; }
            set { _TitleId = value; }
        }

        private long _WeaponId = -1L;

        [ProtoMember(4, IsRequired = false, Name = @"WeaponId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long WeaponId
        {
            get { return _WeaponId; }
            set { _WeaponId = value; }
        }

        private long _TopArmorId = -1L;

        [ProtoMember(5, IsRequired = false, Name = @"TopArmorId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long TopArmorId
        {
            get { return _TopArmorId; }
            set { _TopArmorId = value; }
        }

        private long _BottomArmorId = -1L;

        [ProtoMember(6, IsRequired = false, Name = @"BottomArmorId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long BottomArmorId
        {
            get { return _BottomArmorId; }
            set { _BottomArmorId = value; }
        }

        private long _HeadArmorId = -1L;

        [ProtoMember(7, IsRequired = false, Name = @"HeadArmorId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long HeadArmorId
        {
            get { return _HeadArmorId; }
            set { _HeadArmorId = value; }
        }

        private long _BackArmorId = -1L;

        [ProtoMember(8, IsRequired = false, Name = @"BackArmorId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long BackArmorId
        {
            get { return _BackArmorId; }
            set { _BackArmorId = value; }
        }

        private long _CharacterFormId = -1L;

        [ProtoMember(9, IsRequired = false, Name = @"CharacterFormId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long CharacterFormId
        {
            get { return _CharacterFormId; }
            set { _CharacterFormId = value; }
        }

        private long _BackArmorLocatePoint = -1L;

        [ProtoMember(10, IsRequired = false, Name = @"BackArmorLocatePoint", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long BackArmorLocatePoint
        {
            get { return _BackArmorLocatePoint; }
            set { _BackArmorLocatePoint = value; }
        }

        private long _HeadArmorLocatePoint = -1L;

        [ProtoMember(11, IsRequired = false, Name = @"HeadArmorLocatePoint", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long HeadArmorLocatePoint
        {
            get { return _HeadArmorLocatePoint; }
            set { _HeadArmorLocatePoint = value; }
        }

        private long _HeadArmorVisibleTop = -1L;

        [ProtoMember(12, IsRequired = false, Name = @"HeadArmorVisibleTop", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long HeadArmorVisibleTop
        {
            get { return _HeadArmorVisibleTop; }
            set { _HeadArmorVisibleTop = value; }
        }

        /// <summary>
        /// Tag 13 is declared only in this class. Tags 14 and 15 stay undeclared before Name at 16.
        /// </summary>
        private long _SituationNumber = -1L;

        [ProtoMember(13, IsRequired = false, Name = @"SituationNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long SituationNumber
        {
            get { return _SituationNumber; }
            set { _SituationNumber = value; }
        }

        /// <summary>
        /// As in the lobby class, a null Name is not written, so a reader gets "".
        /// </summary>
        private string _Name = "";

        [ProtoMember(16, IsRequired = false, Name = @"Name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private long _BaseType = -1L;

        [ProtoMember(17, IsRequired = false, Name = @"BaseType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long BaseType
        {
            get { return _BaseType; }
            set { _BaseType = value; }
        }

        private long _BodySize = -1L;

        [ProtoMember(18, IsRequired = false, Name = @"BodySize", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long BodySize
        {
            get { return _BodySize; }
            set { _BodySize = value; }
        }

        private long _BustSize = -1L;

        [ProtoMember(19, IsRequired = false, Name = @"BustSize", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long BustSize
        {
            get { return _BustSize; }
            set { _BustSize = value; }
        }

        private long _HairColor = -1L;

        [ProtoMember(20, IsRequired = false, Name = @"HairColor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long HairColor
        {
            get { return _HairColor; }
            set { _HairColor = value; }
        }

        private long _SkinColor = -1L;

        [ProtoMember(21, IsRequired = false, Name = @"SkinColor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long SkinColor
        {
            get { return _SkinColor; }
            set { _SkinColor = value; }
        }

        private long _EyeColor = -1L;

        [ProtoMember(22, IsRequired = false, Name = @"EyeColor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long EyeColor
        {
            get { return _EyeColor; }
            set { _EyeColor = value; }
        }

        private long _PatternColor = -1L;

        [ProtoMember(23, IsRequired = false, Name = @"PatternColor", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long PatternColor
        {
            get { return _PatternColor; }
            set { _PatternColor = value; }
        }

        private long _HairId = -1L;

        [ProtoMember(24, IsRequired = false, Name = @"HairId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long HairId
        {
            get { return _HairId; }
            set { _HairId = value; }
        }

        private long _FaceId = -1L;

        [ProtoMember(25, IsRequired = false, Name = @"FaceId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long FaceId
        {
            get { return _FaceId; }
            set { _FaceId = value; }
        }

        /// <summary>
        /// This field has the same -1 default as the lobby class's PatternTextureId, so a -1
        /// texture id is omitted in both.
        /// </summary>
        private long _PatternTextureId = -1L;

        [ProtoMember(26, IsRequired = false, Name = @"PatternTextureId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long PatternTextureId
        {
            get { return _PatternTextureId; }
            set { _PatternTextureId = value; }
        }

        /// <summary>
        /// FriendId sits at tag 27, the first tag after the shared appearance block. In
        /// UserDataForBattleLobby that same tag holds the int IsHost.
        /// </summary>
        private string _FriendId = "";

        [ProtoMember(27, IsRequired = false, Name = @"FriendId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }

        /// <summary>
        /// Same unknown-field store as in UserDataForBattleLobby. It is created only on demand.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries one movement step for a town user: a target position, a speed and an action number,
    /// keyed by UserId. Positions default to 0 and speed to 1, so a move for user 5 to the origin
    /// at speed 1 with action 0 sends only the UserId.
    /// </summary>
    [ProtoContract(Name = @"UserMoveForTown")]
    [Serializable]
    public class UserMoveForTown : IExtensible {
        /// <summary>
        /// UserId starts at -1, so an absent UserId reads as -1. A real id of 0 differs from this
        /// default and is written.
        /// </summary>
        private long _UserId = -1L;

        [ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(-1L)]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private float _TargetPositionX;

        /// <summary>
        /// FixedSize floats always take four bytes plus the key when written. Only an exact 0
        /// matches the default and is skipped, so a small coordinate such as 0.001 still costs five
        /// bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"TargetPositionX", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float TargetPositionX
        {
            get { return _TargetPositionX; }
            set { _TargetPositionX = value; }
        }

        private float _TargetPositionY;

        [ProtoMember(3, IsRequired = false, Name = @"TargetPositionY", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float TargetPositionY
        {
            get { return _TargetPositionY; }
            set { _TargetPositionY = value; }
        }

        private float _TargetPositionZ;

        [ProtoMember(4, IsRequired = false, Name = @"TargetPositionZ", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float TargetPositionZ
        {
            get { return _TargetPositionZ; }
            set { _TargetPositionZ = value; }
        }

        /// <summary>
        /// The int literal 1 converts to 1f, matching DefaultValue(1f). A speed of exactly 1 is
        /// omitted and read back as 1, while a speed of 0 differs from the default and is written.
        /// </summary>
        private float _MoveSpeed = 1;

        [ProtoMember(5, IsRequired = false, Name = @"MoveSpeed", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(1f)]
        public float MoveSpeed
        {
            get { return _MoveSpeed; }
            set { _MoveSpeed = value; }
        }

        /// <summary>
        /// ActionNumber is a plain varint that defaults to 0. A negative action would cost ten
        /// bytes, like the other TwosComplement fields.
        /// </summary>
        private long _ActionNumber;

        [ProtoMember(6, IsRequired = false, Name = @"ActionNumber", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long ActionNumber
        {
            get { return _ActionNumber; }
            set { _ActionNumber = value; }
        }

        /// <summary>
        /// Keeps fields under tags this class does not declare, such as anything above 6, so they
        /// are carried through re-serialization.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
