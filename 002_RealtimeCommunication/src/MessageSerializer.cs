/*
 * Serializes and deserializes the realtime message models and their enums with protobuf-net,
 * through hand-written Write and Read pairs on a TypeModel subclass. knownTypes gives each model
 * type a fixed index from 0 to 54. Enum writers emit field header 1 and then a wire integer chosen
 * by an if-chain; enum readers turn the integer back into a member and reject unknown numbers.
 * Message writers reject subclasses, skip each field that holds its default, and then append any
 * stored extension data. Message readers loop over field headers, create the object lazily when
 * none was passed in, and keep unknown fields as extension data so a later Write sends them again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace RealtimeCommunication
{
    public sealed partial class MessageSerializer : TypeModel
    {
        /// <summary>
        /// Each model type is mapped to a distinct index from 0 to 54, assigned in alphabetical
        /// order of type name, so the table holds exactly 55 entries and the initial capacity of 55
        /// matches them. A new type needs an index not already used; renumbering an existing entry
        /// changes the index that type maps to, and a duplicate key makes the static initializer
        /// throw ArgumentException.
        /// </summary>
        private static readonly Dictionary<System.Type, int> knownTypes = new Dictionary<System.Type, int>(55)
        {
            {typeof (global::RealtimeCommunication.MessageModels.AddContributedPointAction), 0},
            {typeof (global::RealtimeCommunication.MessageModels.AddContributedPointForBattle), 1},
            {typeof (global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle), 2},
            {typeof (global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby), 3},
            {typeof (global::RealtimeCommunication.MessageModels.ChatCategoryForBattle), 4},
            {typeof (global::RealtimeCommunication.MessageModels.ChatCategoryForTown), 5},
            {typeof (global::RealtimeCommunication.MessageModels.ChatData), 6},
            {typeof (global::RealtimeCommunication.MessageModels.ClAuthenticate), 7},
            {typeof (global::RealtimeCommunication.MessageModels.ClBattleRoot), 8},
            {typeof (global::RealtimeCommunication.MessageModels.ClBattleWin), 9},
            {typeof (global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle), 10},
            {typeof (global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle), 11},
            {typeof (global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle), 12},
            {typeof (global::RealtimeCommunication.MessageModels.ClLongLost), 13},
            {typeof (global::RealtimeCommunication.MessageModels.ClSendPrivateChat), 14},
            {typeof (global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle), 15},
            {typeof (global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown), 16},
            {typeof (global::RealtimeCommunication.MessageModels.ClTownRoot), 17},
            {typeof (global::RealtimeCommunication.MessageModels.ClTypeCode), 18},
            {typeof (global::RealtimeCommunication.MessageModels.DamageForBattle), 19},
            {typeof (global::RealtimeCommunication.MessageModels.DataDrainDamage), 20},
            {typeof (global::RealtimeCommunication.MessageModels.EnchantForBattle), 21},
            {typeof (global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage), 22},
            {typeof (global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle), 23},
            {typeof (global::RealtimeCommunication.MessageModels.SignType), 24},
            {typeof (global::RealtimeCommunication.MessageModels.SvAuthenticate), 25},
            {typeof (global::RealtimeCommunication.MessageModels.SvBattleDied), 26},
            {typeof (global::RealtimeCommunication.MessageModels.SvBattleGiveUp), 27},
            {typeof (global::RealtimeCommunication.MessageModels.SvBattleReady), 28},
            {typeof (global::RealtimeCommunication.MessageModels.SvBattleRevived), 29},
            {typeof (global::RealtimeCommunication.MessageModels.SvBattleRoot), 30},
            {typeof (global::RealtimeCommunication.MessageModels.SvBattleWin), 31},
            {typeof (global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle), 32},
            {typeof (global::RealtimeCommunication.MessageModels.SvDoDataDrain), 33},
            {typeof (global::RealtimeCommunication.MessageModels.SvErrorActionCode), 34},
            {typeof (global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle), 35},
            {typeof (global::RealtimeCommunication.MessageModels.SvHasLeft), 36},
            {typeof (global::RealtimeCommunication.MessageModels.SvHeartbeat), 37},
            {typeof (global::RealtimeCommunication.MessageModels.SvInitialSyncForTown), 38},
            {typeof (global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle), 39},
            {typeof (global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered), 40},
            {typeof (global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle), 41},
            {typeof (global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown), 42},
            {typeof (global::RealtimeCommunication.MessageModels.SvReceiveYell), 43},
            {typeof (global::RealtimeCommunication.MessageModels.SvResultCode), 44},
            {typeof (global::RealtimeCommunication.MessageModels.SvSendPrivateChat), 45},
            {typeof (global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle), 46},
            {typeof (global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown), 47},
            {typeof (global::RealtimeCommunication.MessageModels.SvTownRoot), 48},
            {typeof (global::RealtimeCommunication.MessageModels.SvTypeCode), 49},
            {typeof (global::RealtimeCommunication.MessageModels.SvUpdateChatMessage), 50},
            {typeof (global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle), 51},
            {typeof (global::RealtimeCommunication.MessageModels.UserDataForBattleLobby), 52},
            {typeof (global::RealtimeCommunication.MessageModels.UserDataForTown), 53},
            {typeof (global::RealtimeCommunication.MessageModels.UserMoveForTown), 54}        };

        /// <summary>
        /// All state lives in the static knownTypes table, so an instance needs no setup of its
        /// own.
        /// </summary>
        public MessageSerializer()
        {
        }

        /// <summary>
        /// knownTypes is filled by its field initializer, which runs before this empty static
        /// constructor body.
        /// </summary>
        static MessageSerializer()
        {
        }

        /// <summary>
        /// Every AddContributedPointAction member has a fixed wire number from 0 to 8 in
        /// declaration order, for example Rengeki is written as 4. A value that matches no member,
        /// such as an int cast to the enum, reaches ThrowEnumException instead of being written as
        /// its raw number.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.AddContributedPointAction value, ProtoWriter writer)
        {
        // The header for field 1 is written before the value is checked, so it is already in the
        // output when an unknown value reaches ThrowEnumException.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        if (value == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionAttack) { ProtoWriter.WriteInt32((int)0, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionHeal) { ProtoWriter.WriteInt32((int)1, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionBuff) { ProtoWriter.WriteInt32((int)2, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionDebuff) { ProtoWriter.WriteInt32((int)3, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionRengeki) { ProtoWriter.WriteInt32((int)4, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionDataDrain) { ProtoWriter.WriteInt32((int)5, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionKnockDown) { ProtoWriter.WriteInt32((int)6, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionBroke) { ProtoWriter.WriteInt32((int)7, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionFinish) { ProtoWriter.WriteInt32((int)8, writer); }
        else { ProtoWriter.ThrowEnumException(writer, value); }

        }
        /// <summary>
        /// The caller has already consumed the field header, so only the varint payload is read
        /// here. The incoming value is handed back only if the default branch falls through past
        /// ThrowEnumException.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.AddContributedPointAction Read(global::RealtimeCommunication.MessageModels.AddContributedPointAction value, ProtoReader source)
        {
            // Example: a payload of 5 returns AddContributedPointActionDataDrain and a payload of
            // 9 reaches the default branch.
            int num = source.ReadInt32();
            switch (num)
            {
                // C# matches case labels by value, not by order, so placing default first does not
                // stop 0 to 8 from being matched.
                default: source.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.AddContributedPointAction), num); break;
                case (int)0: return global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionAttack;
                case (int)1: return global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionHeal;
                case (int)2: return global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionBuff;
                case (int)3: return global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionDebuff;
                case (int)4: return global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionRengeki;
                case (int)5: return global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionDataDrain;
                case (int)6: return global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionKnockDown;
                case (int)7: return global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionBroke;
                case (int)8: return global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionFinish;
            }
            return value;
        }
        /// <summary>
        /// Fields are written in order of field number, 1 to 8, and each is written only when it
        /// differs from its default; extension data comes last.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.AddContributedPointForBattle value, ProtoWriter writer)
        {
        // Only the exact type is accepted, because this writer only knows the fields of
        // AddContributedPointForBattle and would silently drop any fields added by a subclass.
        if (value.GetType() != typeof(global::RealtimeCommunication.MessageModels.AddContributedPointForBattle)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.AddContributedPointForBattle), value.GetType()); }
        // Zero is the omitted default for every numeric field here. UserId 0 writes nothing, while
        // UserId 42 writes a field-1 varint header followed by 42; the reader then leaves UserId
        // at whatever the object already holds.
        long userId = value.UserId;
        if (userId != default(long)) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(userId, writer);
        }
        long contributedPoint = value.ContributedPoint;
        if (contributedPoint != default(long)) {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(contributedPoint, writer);
        }
        global::RealtimeCommunication.MessageModels.AddContributedPointAction action = value.Action;
        // AddContributedPointActionAttack maps to wire value 0, the enum default, so it is omitted
        // just like a zero number. A reader that sees no field 3 keeps whatever Action the new
        // object starts with.
        if (action != global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionAttack)
        {
            // Example: Action Heal writes a field-3 varint header followed by 1. The Attack branch
            // of the chain below is never taken here, because the enclosing if has already
            // excluded Attack.
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        if (action == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionAttack) { ProtoWriter.WriteInt32((int)0, writer); }
        else if (action == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionHeal) { ProtoWriter.WriteInt32((int)1, writer); }
        else if (action == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionBuff) { ProtoWriter.WriteInt32((int)2, writer); }
        else if (action == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionDebuff) { ProtoWriter.WriteInt32((int)3, writer); }
        else if (action == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionRengeki) { ProtoWriter.WriteInt32((int)4, writer); }
        else if (action == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionDataDrain) { ProtoWriter.WriteInt32((int)5, writer); }
        else if (action == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionKnockDown) { ProtoWriter.WriteInt32((int)6, writer); }
        else if (action == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionBroke) { ProtoWriter.WriteInt32((int)7, writer); }
        else if (action == global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionFinish) { ProtoWriter.WriteInt32((int)8, writer); }
        else { ProtoWriter.ThrowEnumException(writer, action); }

        }
        // Damage goes out as a varint through WriteInt32. Under protobuf varint encoding a
        // negative int32 is sign-extended to 64 bits, so it always takes ten bytes on the wire.
        int damage = value.Damage;
        if (damage != default(int)) {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(damage, writer);
        }
        // SkillId and EnemyIdentifier are 64-bit and use WriteInt64, while ComboCount and
        // RengekiCount are 32-bit. The reader must use the same width for each field number, and
        // it does.
        long skillId = value.SkillId;
        if (skillId != default(long)) {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(skillId, writer);
        }
        int comboCount = value.ComboCount;
        if (comboCount != default(int)) {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(comboCount, writer);
        }
        int rengekiCount = value.RengekiCount;
        if (rengekiCount != default(int)) {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(rengekiCount, writer);
        }
        long enemyIdentifier = value.EnemyIdentifier;
        if (enemyIdentifier != default(long)) {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(enemyIdentifier, writer);
        }
        // The cast requires AddContributedPointForBattle to implement IExtensible, and it throws
        // InvalidCastException otherwise. Unknown fields that Read stored are emitted again after
        // the known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
        }
        /// <summary>
        /// value is either an existing instance that the fields are merged into or null. The loop
        /// ends when ReadFieldHeader returns zero or less, at the end of the message. Fields may
        /// come in any order, and a field number that appears twice leaves its last value.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.AddContributedPointForBattle Read(global::RealtimeCommunication.MessageModels.AddContributedPointForBattle value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        // The object is created only when the first field arrives, and NoteObject
                        // registers the new instance with the reader; every case repeats this
                        // guard because any field can come first.
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddContributedPointForBattle(); ProtoReader.NoteObject(value, source); }
                        long val = source.ReadInt64();
                        value.UserId = val;
                        break;
                    }
                    case 2:
                    {
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddContributedPointForBattle(); ProtoReader.NoteObject(value, source); }
                        long val = source.ReadInt64();
                        value.ContributedPoint = val;
                        break;
                    }
                    case 3:
                    {
                        // val starts at the enum default, Attack, so that it is definitely
                        // assigned on the default branch, which sets nothing.
                        global::RealtimeCommunication.MessageModels.AddContributedPointAction val = default(global::RealtimeCommunication.MessageModels.AddContributedPointAction);
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddContributedPointForBattle(); ProtoReader.NoteObject(value, source); }
                        // Example: a payload of 7 sets Action to AddContributedPointActionBroke,
                        // and a payload of 12 goes to ThrowEnumException.
                        int rawAction = source.ReadInt32();
                        switch (rawAction)
                        {
                            default: source.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.AddContributedPointAction), rawAction); break;
                            case (int)0: val = global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionAttack; break;
                            case (int)1: val = global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionHeal; break;
                            case (int)2: val = global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionBuff; break;
                            case (int)3: val = global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionDebuff; break;
                            case (int)4: val = global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionRengeki; break;
                            case (int)5: val = global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionDataDrain; break;
                            case (int)6: val = global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionKnockDown; break;
                            case (int)7: val = global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionBroke; break;
                            case (int)8: val = global::RealtimeCommunication.MessageModels.AddContributedPointAction.AddContributedPointActionFinish; break;
                        }
                        value.Action = val;
                        break;
                    }
                    case 4:
                    {
                        // The value is read before the instance is created in this and the
                        // following cases, while cases 1 and 2 create the instance first; in both
                        // orders exactly one varint is read for the field.
                        int val = source.ReadInt32();
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddContributedPointForBattle(); ProtoReader.NoteObject(value, source); }
                        value.Damage = val;
                        break;
                    }
                    case 5:
                    {
                        long val = source.ReadInt64();
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddContributedPointForBattle(); ProtoReader.NoteObject(value, source); }
                        value.SkillId = val;
                        break;
                    }
                    case 6:
                    {
                        int val = source.ReadInt32();
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddContributedPointForBattle(); ProtoReader.NoteObject(value, source); }
                        value.ComboCount = val;
                        break;
                    }
                    case 7:
                    {
                        int val = source.ReadInt32();
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddContributedPointForBattle(); ProtoReader.NoteObject(value, source); }
                        value.RengekiCount = val;
                        break;
                    }
                    case 8:
                    {
                        long val = source.ReadInt64();
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddContributedPointForBattle(); ProtoReader.NoteObject(value, source); }
                        value.EnemyIdentifier = val;
                        break;
                    }
                    // An unknown field number is stored on the object as extension data instead of
                    // being skipped, so an object that is read and then written again passes it
                    // on.
                    default:
                    {
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddContributedPointForBattle(); ProtoReader.NoteObject(value, source); }
                        // The value is null-checked first because the extension data has to be
                        // attached to a live instance.
                        source.AppendExtensionData(value);
                        break;
                    }
                }
            }
            // An empty message still yields a new instance rather than null. Example: an object
            // with all-zero numbers and Action Attack writes no known fields, and reading it back
            // returns a new object through this line.
            if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddContributedPointForBattle(); ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// The layout is two varint fields, with extension data appended after them.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle value, ProtoWriter writer)
        {
        // Rejects subclasses for the same reason as the other message writers: only this type's
        // two fields are known here.
        if (value.GetType() != typeof(global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle), value.GetType()); }
        long userId = value.UserId;
        if (userId != default(long)) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(userId, writer);
        }
        int dataDrainGauge = value.DataDrainGauge;
        // The omitted default for DataDrainGauge is 1, not 0: a gauge of 1 writes nothing, while 0
        // is written as a field-2 varint. Because the reader sets DataDrainGauge only when field 2
        // is present, a gauge of 1 reads back as 1 only if a freshly created instance already
        // holds 1.
        if (dataDrainGauge != (int)1)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(dataDrainGauge, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
        }
        /// <summary>
        /// Same loop as the other message readers: fields are merged into the instance that was
        /// passed in, or into one created on the first field. Unknown numbers become extension
        /// data.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle Read(global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle(); ProtoReader.NoteObject(value, source); }
                        long val = source.ReadInt64();
                        value.UserId = val;
                        break;
                    }
                    case 2:
                    {
                        // If field 2 is missing, the existing DataDrainGauge is left in place; it
                        // is not reset to 1.
                        int val = source.ReadInt32();
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle(); ProtoReader.NoteObject(value, source); }
                        value.DataDrainGauge = val;
                        break;
                    }
                    default:
                    {
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                    }
                }
            }
            // A message holding only a gauge of 1 and UserId 0 is empty on the wire, and this line
            // still returns a new instance.
            if(value == null) { value = new global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle(); ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Fields 1 and 2 treat zero as the omitted default; field 3 treats 1 as its default.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby value, ProtoWriter writer)
        {
        // Subclass instances are rejected, since only these three fields would be written.
        if (value.GetType() != typeof(global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby), value.GetType()); }
        long characterFormId = value.CharacterFormId;
        if (characterFormId != default(long)) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(characterFormId, writer);
        }
        int level = value.Level;
        if (level != default(int)) {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }
        int position = value.Position;
        // Position 1 is omitted and any other value is written, including 0. An omitted Position
        // reads back as 1 only if a new CharacterFormDataForBattleLobby starts with Position 1.
        if (position != (int)1)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(position, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
        }
        /// <summary>
        /// Fields are merged into the instance that was passed in, or into one created on the first
        /// field; a field that is missing leaves the property untouched.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby Read(global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby(); ProtoReader.NoteObject(value, source); }
                        long val = source.ReadInt64();
                        value.CharacterFormId = val;
                        break;
                    }
                    case 2:
                    {
                        int val = source.ReadInt32();
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby(); ProtoReader.NoteObject(value, source); }
                        value.Level = val;
                        break;
                    }
                    case 3:
                    {
                        int val = source.ReadInt32();
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby(); ProtoReader.NoteObject(value, source); }
                        // When an instance was passed in, a message without field 3 leaves its
                        // earlier Position as it was.
                        value.Position = val;
                        break;
                    }
                    default:
                    {
                        if(value == null) { value = new global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                    }
                }
            }
            // An empty payload, for example Level 0, CharacterFormId 0 and Position 1, still
            // produces a new instance.
            if(value == null) { value = new global::RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby(); ProtoReader.NoteObject(value, source); }
            return value;
        }

        /// <summary>
        /// Three members map to 0, 1 and 2 in the order System, Player, Hitokoto, and any other
        /// value reaches ThrowEnumException after the field-1 header has been written.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.ChatCategoryForBattle value, ProtoWriter writer)
        {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        if (value == global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleSystem) { ProtoWriter.WriteInt32((int)0, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattlePlayer) { ProtoWriter.WriteInt32((int)1, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleHitokoto) { ProtoWriter.WriteInt32((int)2, writer); }
        else { ProtoWriter.ThrowEnumException(writer, value); }

        }
        /// <summary>
        /// Reads only the varint payload. 0 to 2 map back to the three members, and any other
        /// number goes to ThrowEnumException.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.ChatCategoryForBattle Read(global::RealtimeCommunication.MessageModels.ChatCategoryForBattle value, ProtoReader source)
        {
            int num = source.ReadInt32();
            switch (num)
            {
                default: source.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.ChatCategoryForBattle), num); break;
                case (int)0: return global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleSystem;
                case (int)1: return global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattlePlayer;
                case (int)2: return global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleHitokoto;
            }
            return value;
        }
        /// <summary>
        /// Only two members exist on the wire, InTown as 0 and Hitokoto as 1, so the two
        /// chat-category enums are not interchangeable even where their numbers overlap.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.ChatCategoryForTown value, ProtoWriter writer)
        {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        if (value == global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownInTown) { ProtoWriter.WriteInt32((int)0, writer); }
        else if (value == global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto) { ProtoWriter.WriteInt32((int)1, writer); }
        else { ProtoWriter.ThrowEnumException(writer, value); }

        }
        /// <summary>
        /// Example: a payload of 1 returns ChatCategoryForTownHitokoto, while a payload of 2, which
        /// is valid for the battle category, reaches the default branch here.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.ChatCategoryForTown Read(global::RealtimeCommunication.MessageModels.ChatCategoryForTown value, ProtoReader source)
        {
            int num = source.ReadInt32();
            switch (num)
            {
                default: source.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.ChatCategoryForTown), num); break;
                case (int)0: return global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownInTown;
                case (int)1: return global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto;
            }
            return value;
        }
        /// <summary>
        /// All four ids use -1 as the omitted value, so an id of 0 is written and -1 is not. Fields
        /// are emitted in order from 1 to 4, followed by extension data.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.ChatData value, ProtoWriter writer)
        {
        if (value.GetType() != typeof(global::RealtimeCommunication.MessageModels.ChatData)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ChatData), value.GetType()); }
        long stampId = value.StampId;
        // Example: a StampId of -1 writes nothing, 0 writes a field-1 header followed by 0, and -2
        // is written as a ten-byte varint, as is every negative value.
        if (stampId != (long)-1)
        {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(stampId, writer);
        }
        long symbolId = value.SymbolId;
        // The same -1 rule applies to SymbolId as to StampId, so a reader that does not see field
        // 2 has to treat the id as -1 for the round trip to hold.
        if (symbolId != (long)-1)
        {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(symbolId, writer);
        }
        long arenaSeasonId = value.ArenaSeasonId;
        if (arenaSeasonId != (long)-1)
        {
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(arenaSeasonId, writer);
        }
        long arenaHistoryId = value.ArenaHistoryId;
        if (arenaHistoryId != (long)-1)
        {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt64(arenaHistoryId, writer);
        }
        // The cast requires ChatData to implement IExtensible. Any stored unknown fields are
        // written after the four ids.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, writer);
        }
    }

}
