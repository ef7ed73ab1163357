/*
 * Encodes and decodes, as protobuf, the server message-type code enum, a chat update message, and
 * a battle enchant update. The chat update holds two repeated sub-message lists and a float. The
 * enchant update holds a target kind, a target id, repeated enchant sub-messages and repeated ids.
 * Each Write emits only non-default scalars and non-null lists, then appends any extension data
 * the object holds; each Read loops over field headers until none remain, creating the object on
 * the first field or returning an empty instance when there are none. Nested elements go to the
 * matching Write or Read overload, framed by a sub-item token pair that gives each element its
 * length prefix. Enum values cross the wire through explicit switch tables in both directions, so
 * each writer table and its reader table must stay in step.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using RealtimeCommunication.MessageModels;
using System;
using System.Collections.Generic;

namespace RealtimeCommunication
{
    public sealed partial class MessageSerializer : TypeModel
    {
        /// <summary>
        /// Writes the message-type code as field 1 with a varint value. The wire numbers are fixed
        /// by this table, not by the enum's own values, and they have gaps (1, 5, 6 and 21 are never
        /// written). Any enum value not listed throws instead of writing a number the
        /// peer could not map back. Adding a member needs matching cases here and in the reader.
        /// </summary>
        private static void Write(SvTypeCode obj, ProtoWriter dest)
        {
            // The header for field 1 as a varint is the single tag byte 0x08; for SvTypeCodeDamage
            // the full output is 08 14, since 20 is 0x14 and fits in one varint byte. The cases
            // below write only the value, so the header goes out once before the switch.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (obj)
            {
                case SvTypeCode.SvTypeCodeAuthenticate:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case SvTypeCode.SvTypeCodePublicChatWasDelivered:
                    ProtoWriter.WriteInt32(2, dest);
                    break;
                case SvTypeCode.SvTypeCodeSendPrivateChat:
                    ProtoWriter.WriteInt32(3, dest);
                    break;
                case SvTypeCode.SvTypeCodeSendPublicChat:
                    ProtoWriter.WriteInt32(4, dest);
                    break;
                case SvTypeCode.SvTypeCodeHasLeft:
                    ProtoWriter.WriteInt32(7, dest);
                    break;
                case SvTypeCode.SvTypeCodeInitialSyncForTown:
                    ProtoWriter.WriteInt32(8, dest);
                    break;
                case SvTypeCode.SvTypeCodeSyncUserDataForTown:
                    ProtoWriter.WriteInt32(9, dest);
                    break;
                case SvTypeCode.SvTypeCodeUpdateUserDataForTown:
                    ProtoWriter.WriteInt32(10, dest);
                    break;
                case SvTypeCode.SvTypeCodeSyncUserMoveForTown:
                    ProtoWriter.WriteInt32(11, dest);
                    break;
                case SvTypeCode.SvTypeCodeUpdateUserMoveForTown:
                    ProtoWriter.WriteInt32(12, dest);
                    break;
                case SvTypeCode.SvTypeCodeHadJoinedInTown:
                    ProtoWriter.WriteInt32(13, dest);
                    break;
                case SvTypeCode.SvTypeCodeInitialUpdateForTown:
                    ProtoWriter.WriteInt32(14, dest);
                    break;
                case SvTypeCode.SvTypeCodeUpdateChatMessage:
                    ProtoWriter.WriteInt32(15, dest);
                    break;
                case SvTypeCode.SvTypeCodeYourHost:
                    ProtoWriter.WriteInt32(16, dest);
                    break;
                case SvTypeCode.SvTypeCodeCreateRoom:
                    ProtoWriter.WriteInt32(17, dest);
                    break;
                case SvTypeCode.SvTypeCodeJoinRoom:
                    ProtoWriter.WriteInt32(18, dest);
                    break;
                case SvTypeCode.SvTypeCodeHadJoinedInBattle:
                    ProtoWriter.WriteInt32(19, dest);
                    break;
                case SvTypeCode.SvTypeCodeDamage:
                    ProtoWriter.WriteInt32(20, dest);
                    break;
                case SvTypeCode.SvTypeCodeDataDrainDamage:
                    ProtoWriter.WriteInt32(22, dest);
                    break;
                case SvTypeCode.SvTypeCodeChargedDataDrain:
                    ProtoWriter.WriteInt32(23, dest);
                    break;
                case SvTypeCode.SvTypeCodeInvokeDataDrain:
                    ProtoWriter.WriteInt32(24, dest);
                    break;
                case SvTypeCode.SvTypeCodeNotEndChargeDataDrain:
                    ProtoWriter.WriteInt32(25, dest);
                    break;
                case SvTypeCode.SvTypeCodeUpdateEnchant:
                    ProtoWriter.WriteInt32(26, dest);
                    break;
                case SvTypeCode.SvTypeCodeAddDataDrainGauge:
                    ProtoWriter.WriteInt32(27, dest);
                    break;
                case SvTypeCode.SvTypeCodeAddContributedPoint:
                    ProtoWriter.WriteInt32(28, dest);
                    break;
                case SvTypeCode.SvTypeCodeToBattle:
                    ProtoWriter.WriteInt32(29, dest);
                    break;
                case SvTypeCode.SvTypeCodeBattleReady:
                    ProtoWriter.WriteInt32(30, dest);
                    break;
                case SvTypeCode.SvTypeCodeDeleteRoom:
                    ProtoWriter.WriteInt32(31, dest);
                    break;
                case SvTypeCode.SvTypeCodeBattleDied:
                    ProtoWriter.WriteInt32(32, dest);
                    break;
                case SvTypeCode.SvTypeCodeBattleRevived:
                    ProtoWriter.WriteInt32(33, dest);
                    break;
                case SvTypeCode.SvTypeCodeBattleGiveUp:
                    ProtoWriter.WriteInt32(34, dest);
                    break;
                case SvTypeCode.SvTypeCodeDoDataDrain:
                    ProtoWriter.WriteInt32(35, dest);
                    break;
                case SvTypeCode.SvTypeCodeHeartbeat:
                    ProtoWriter.WriteInt32(36, dest);
                    break;
                case SvTypeCode.SvTypeCodeBattleWin:
                    ProtoWriter.WriteInt32(37, dest);
                    break;
                default:
                    // Reached for any value outside the listed members, such as an arbitrary
                    // integer cast to SvTypeCode; by then the field header has already been
                    // written.
                    ProtoWriter.ThrowEnumException(dest, obj);
                    break;
            }
        }

        /// <summary>
        /// Reverse of the table above. Every number must map back to the same member the writer
        /// used, or a round trip silently changes the message type. A number with no case,
        /// including any gap value, throws rather than falling back to SvTypeCodeAuthenticate. The
        /// value parameter is not read.
        /// </summary>
        private static SvTypeCode Read(SvTypeCode value, ProtoReader source)
        {
            // Initial value needed for definite assignment; each listed case overwrites it, and
            // the default branch ends in ThrowEnumException.
            SvTypeCode obj = default(SvTypeCode);
            // Unlike the writer, this reads only the varint value, so the caller must already have
            // consumed the field header. For the bytes 08 14 the caller takes 08, this call
            // returns 20, and the switch picks SvTypeCodeDamage.
            int num = source.ReadInt32();
            switch (num)
            {
                case 0:
                    obj = SvTypeCode.SvTypeCodeAuthenticate;
                    break;
                case 2:
                    obj = SvTypeCode.SvTypeCodePublicChatWasDelivered;
                    break;
                case 3:
                    obj = SvTypeCode.SvTypeCodeSendPrivateChat;
                    break;
                case 4:
                    obj = SvTypeCode.SvTypeCodeSendPublicChat;
                    break;
                case 7:
                    obj = SvTypeCode.SvTypeCodeHasLeft;
                    break;
                case 8:
                    obj = SvTypeCode.SvTypeCodeInitialSyncForTown;
                    break;
                case 9:
                    obj = SvTypeCode.SvTypeCodeSyncUserDataForTown;
                    break;
                case 10:
                    obj = SvTypeCode.SvTypeCodeUpdateUserDataForTown;
                    break;
                case 11:
                    obj = SvTypeCode.SvTypeCodeSyncUserMoveForTown;
                    break;
                case 12:
                    obj = SvTypeCode.SvTypeCodeUpdateUserMoveForTown;
                    break;
                case 13:
                    obj = SvTypeCode.SvTypeCodeHadJoinedInTown;
                    break;
                case 14:
                    obj = SvTypeCode.SvTypeCodeInitialUpdateForTown;
                    break;
                case 15:
                    obj = SvTypeCode.SvTypeCodeUpdateChatMessage;
                    break;
                case 16:
                    obj = SvTypeCode.SvTypeCodeYourHost;
                    break;
                case 17:
                    obj = SvTypeCode.SvTypeCodeCreateRoom;
                    break;
                case 18:
                    obj = SvTypeCode.SvTypeCodeJoinRoom;
                    break;
                case 19:
                    obj = SvTypeCode.SvTypeCodeHadJoinedInBattle;
                    break;
                case 20:
                    obj = SvTypeCode.SvTypeCodeDamage;
                    break;
                case 22:
                    obj = SvTypeCode.SvTypeCodeDataDrainDamage;
                    break;
                case 23:
                    obj = SvTypeCode.SvTypeCodeChargedDataDrain;
                    break;
                case 24:
                    obj = SvTypeCode.SvTypeCodeInvokeDataDrain;
                    break;
                case 25:
                    obj = SvTypeCode.SvTypeCodeNotEndChargeDataDrain;
                    break;
                case 26:
                    obj = SvTypeCode.SvTypeCodeUpdateEnchant;
                    break;
                case 27:
                    obj = SvTypeCode.SvTypeCodeAddDataDrainGauge;
                    break;
                case 28:
                    obj = SvTypeCode.SvTypeCodeAddContributedPoint;
                    break;
                case 29:
                    obj = SvTypeCode.SvTypeCodeToBattle;
                    break;
                case 30:
                    obj = SvTypeCode.SvTypeCodeBattleReady;
                    break;
                case 31:
                    obj = SvTypeCode.SvTypeCodeDeleteRoom;
                    break;
                case 32:
                    obj = SvTypeCode.SvTypeCodeBattleDied;
                    break;
                case 33:
                    obj = SvTypeCode.SvTypeCodeBattleRevived;
                    break;
                case 34:
                    obj = SvTypeCode.SvTypeCodeBattleGiveUp;
                    break;
                case 35:
                    obj = SvTypeCode.SvTypeCodeDoDataDrain;
                    break;
                case 36:
                    obj = SvTypeCode.SvTypeCodeHeartbeat;
                    break;
                case 37:
                    obj = SvTypeCode.SvTypeCodeBattleWin;
                    break;
                default:
                    source.ThrowEnumException(typeof(SvTypeCode), num);
                    break;
            }
            return obj;
        }

        /// <summary>
        /// Encodes field 1, then 2, then 3, then extension data; obj must not be null, because
        /// GetType is called on it first.
        /// </summary>
        private static void Write(SvUpdateChatMessage obj, ProtoWriter dest)
        {
            // Exact type comparison: an instance of a class derived from SvUpdateChatMessage is
            // rejected rather than written with only the base class's fields.
            if (obj.GetType() != typeof(SvUpdateChatMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(SvUpdateChatMessage), obj.GetType());
            }
            // A null list writes nothing for field 1, exactly as an empty list does, so a reader
            // cannot tell the two apart. Each element becomes its own field-1 entry (tag 0x0A)
            // holding a length-prefixed sub-message.
            List<SvPrivateChatWasDelivered> messages = obj.Messages;
            if (messages != null)
            {
                foreach (SvPrivateChatWasDelivered item in messages)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested Write so the element is
                    // prefixed with its encoded length; the pair must stay balanced around exactly
                    // one nested write.
                    SubItemToken value = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(value, dest);
                }
            }
            float nextUpdateSeconds = obj.NextUpdateSeconds;
            // 0f is the default and is omitted; -0f compares equal to 0f and is omitted too, while
            // NaN compares unequal and is written. Fixed32 is always four little-endian bytes:
            // 1.5f goes out after tag 0x15 as 00 00 C0 3F.
            if (nextUpdateSeconds != 0f)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(nextUpdateSeconds, dest);
            }
            // Same handling as Messages, but under field 3, whose length-delimited tag is 0x1A.
            List<SvReceiveYell> receiveYell = obj.ReceiveYell;
            if (receiveYell != null)
            {
                foreach (SvReceiveYell item2 in receiveYell)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken value2 = ProtoWriter.StartSubItem(item2, dest);
                    Write(item2, dest);
                    ProtoWriter.EndSubItem(value2, dest);
                }
            }
            // Written after all known fields, re-emitting any extension data the object holds,
            // such as unrecognised fields that Read kept.
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// obj may be null, in which case an instance is created when the first field is seen; a
        /// non-null obj is filled in place and returned.
        /// </summary>
        private static SvUpdateChatMessage Read(SvUpdateChatMessage obj, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, or zero once the current sub-item or
            // stream is exhausted, which ends the loop. Fields may arrive in any order and may
            // repeat.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // Every branch creates the object lazily, so a caller passing null
                            // still gets an instance whatever field comes first; NoteObject
                            // registers each new instance with the reader right after creation.
                            if (obj == null)
                            {
                                SvUpdateChatMessage svUpdateChatMessage2 = new SvUpdateChatMessage();
                                ProtoReader.NoteObject(svUpdateChatMessage2, source);
                                obj = svUpdateChatMessage2;
                            }
                            List<SvPrivateChatWasDelivered> list = obj.Messages;
                            if (list == null)
                            {
                                list = new List<SvPrivateChatWasDelivered>();
                            }
                            // Remembers the current field number so the loop below keeps taking
                            // elements only while the next header carries that same number.
                            int fieldNumber = source.FieldNumber;
                            // One length-prefixed element per pass: StartSubItem confines the
                            // reader to the element's bytes, the nested Read is given null, and
                            // EndSubItem moves past the element.
                            do
                            {
                                List<SvPrivateChatWasDelivered> list2 = list;
                                SubItemToken val = ProtoReader.StartSubItem(source);
                                SvPrivateChatWasDelivered item = Read((SvPrivateChatWasDelivered)null, source);
                                ProtoReader.EndSubItem(val, source);
                                list2.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            // A run of consecutive field-1 entries is consumed in one visit; if a
                            // different field comes between them, a later field-1 entry enters
                            // this case again.
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                SvUpdateChatMessage svUpdateChatMessage3 = new SvUpdateChatMessage();
                                ProtoReader.NoteObject(svUpdateChatMessage3, source);
                                obj = svUpdateChatMessage3;
                            }
                            // Reads four bytes as a float; if field 2 appears more than once, the
                            // last value read is the one kept.
                            float nextUpdateSeconds = source.ReadSingle();
                            obj.NextUpdateSeconds = nextUpdateSeconds;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                SvUpdateChatMessage svUpdateChatMessage = new SvUpdateChatMessage();
                                ProtoReader.NoteObject(svUpdateChatMessage, source);
                                obj = svUpdateChatMessage;
                            }
                            List<SvReceiveYell> list3 = obj.ReceiveYell;
                            if (list3 == null)
                            {
                                list3 = new List<SvReceiveYell>();
                            }
                            // Same consecutive-run loop as field 1, reading SvReceiveYell entries.
                            int fieldNumber2 = source.FieldNumber;
                            do
                            {
                                List<SvReceiveYell> list4 = list3;
                                SubItemToken val2 = ProtoReader.StartSubItem(source);
                                SvReceiveYell item2 = Read((SvReceiveYell)null, source);
                                ProtoReader.EndSubItem(val2, source);
                                list4.Add(item2);
                            }
                            while (source.TryReadFieldHeader(fieldNumber2));
                            continue;
                        }
                }
                // Reached only for field numbers with no case, because each known case ends in
                // continue.
                if (obj == null)
                {
                    SvUpdateChatMessage svUpdateChatMessage4 = new SvUpdateChatMessage();
                    ProtoReader.NoteObject(svUpdateChatMessage4, source);
                    obj = svUpdateChatMessage4;
                }
                // Keeps the unrecognised field on the object instead of dropping it; this is what
                // Write later re-emits through AppendExtensionData.
                source.AppendExtensionData(obj);
            }
            // An input with no fields, such as a zero-length sub-message, never enters the loop;
            // the caller still gets a fresh instance with every member as constructed.
            if (obj == null)
            {
                SvUpdateChatMessage svUpdateChatMessage5 = new SvUpdateChatMessage();
                ProtoReader.NoteObject(svUpdateChatMessage5, source);
                obj = svUpdateChatMessage5;
            }
            return obj;
        }

        /// <summary>
        /// Field order on the wire: 1 target kind, 2 target id, 3 enchants, 4 ids to delete, then
        /// extension data. obj must not be null, as GetType is called on it.
        /// </summary>
        private static void Write(UpdateEnchantForBattle obj, ProtoWriter dest)
        {
            // Same exact-type check as the chat message writer: derived instances are rejected.
            if (obj.GetType() != typeof(UpdateEnchantForBattle))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(UpdateEnchantForBattle), obj.GetType());
            }
            IdentifierTypeForBattle targetType = obj.TargetType;
            // IdentifierTypeForBattlePlayer is the zero value and is omitted like any default. Only
            // IdentifierTypeForBattleEnemy actually produces field 1.
            if (targetType != IdentifierTypeForBattle.IdentifierTypeForBattlePlayer)
            {
                // For IdentifierTypeForBattleEnemy the bytes produced are 08 01.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // Explicit mapping from enum to wire number (IdentifierTypeForBattlePlayer 0,
                // IdentifierTypeForBattleEnemy 1). An unlisted value throws.
                switch (targetType)
                {
                    case IdentifierTypeForBattle.IdentifierTypeForBattlePlayer:
                        ProtoWriter.WriteInt32(0, dest);
                        break;
                    case IdentifierTypeForBattle.IdentifierTypeForBattleEnemy:
                        ProtoWriter.WriteInt32(1, dest);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, targetType);
                        break;
                }
            }
            // Zero is the default and is omitted; a negative id is written as a ten-byte varint,
            // since int64 varints carry the full 64-bit two's-complement value.
            long targetIdentifier = obj.TargetIdentifier;
            if (targetIdentifier != 0L)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(targetIdentifier, dest);
            }
            // Each enchant becomes its own field-3 length-prefixed sub-message; a null list writes
            // nothing.
            List<EnchantForBattle> enchants = obj.Enchants;
            if (enchants != null)
            {
                foreach (EnchantForBattle item in enchants)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken value = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(value, dest);
                }
            }
            // Written unpacked, with a field-4 header (tag 0x20) before every id, so ids 5 and 300
            // become 20 05 20 AC 02. The reader accepts this form as well as the packed form.
            List<long> deleteEnchantIdentifiers = obj.DeleteEnchantIdentifiers;
            if (deleteEnchantIdentifiers != null)
            {
                foreach (long item2 in deleteEnchantIdentifiers)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                    ProtoWriter.WriteInt64(item2, dest);
                }
            }
            // Appended after all known fields, as in the chat message writer.
            ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Returns the passed instance filled in place, or a new instance when obj is null.
        /// </summary>
        private static UpdateEnchantForBattle Read(UpdateEnchantForBattle obj, ProtoReader source)
        {
            // Shared across iterations. It starts as IdentifierTypeForBattlePlayer and is assigned
            // to the object only when field 1 is present.
            IdentifierTypeForBattle targetType = default(IdentifierTypeForBattle);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                UpdateEnchantForBattle updateEnchantForBattle2 = new UpdateEnchantForBattle();
                                ProtoReader.NoteObject(updateEnchantForBattle2, source);
                                obj = updateEnchantForBattle2;
                            }
                            // Mirrors the writer table, 0 to IdentifierTypeForBattlePlayer and 1
                            // to IdentifierTypeForBattleEnemy; any other number throws before
                            // TargetType is assigned.
                            int num2 = source.ReadInt32();
                            switch (num2)
                            {
                                case 0:
                                    targetType = IdentifierTypeForBattle.IdentifierTypeForBattlePlayer;
                                    break;
                                case 1:
                                    targetType = IdentifierTypeForBattle.IdentifierTypeForBattleEnemy;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof(IdentifierTypeForBattle), num2);
                                    break;
                            }
                            // Set only when field 1 arrives; the writer omits
                            // IdentifierTypeForBattlePlayer, so a message targeting a player has
                            // no field 1 and TargetType keeps whatever value the object already
                            // had.
                            obj.TargetType = targetType;
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                UpdateEnchantForBattle updateEnchantForBattle3 = new UpdateEnchantForBattle();
                                ProtoReader.NoteObject(updateEnchantForBattle3, source);
                                obj = updateEnchantForBattle3;
                            }
                            // As with the other scalars, if field 2 repeats, the last value read
                            // is the one kept.
                            long targetIdentifier = source.ReadInt64();
                            obj.TargetIdentifier = targetIdentifier;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                UpdateEnchantForBattle updateEnchantForBattle4 = new UpdateEnchantForBattle();
                                ProtoReader.NoteObject(updateEnchantForBattle4, source);
                                obj = updateEnchantForBattle4;
                            }
                            List<EnchantForBattle> list = obj.Enchants;
                            if (list == null)
                            {
                                list = new List<EnchantForBattle>();
                            }
                            // Same consecutive-run loop as the chat reader, one EnchantForBattle
                            // per length-prefixed entry, each read with null passed in.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                List<EnchantForBattle> list2 = list;
                                SubItemToken val2 = ProtoReader.StartSubItem(source);
                                EnchantForBattle item = Read((EnchantForBattle)null, source);
                                ProtoReader.EndSubItem(val2, source);
                                list2.Add(item);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                UpdateEnchantForBattle updateEnchantForBattle = new UpdateEnchantForBattle();
                                ProtoReader.NoteObject(updateEnchantForBattle, source);
                                obj = updateEnchantForBattle;
                            }
                            List<long> list3 = obj.DeleteEnchantIdentifiers;
                            if (list3 == null)
                            {
                                list3 = new List<long>();
                            }
                            // Field 4 may arrive in two shapes. Any wire type other than
                            // length-delimited is taken as the unpacked form: one varint per
                            // header, read while the following headers keep field number 4.
                            if (source.WireType != WireType.String)
                            {
                                int fieldNumber2 = source.FieldNumber;
                                do
                                {
                                    list3.Add(source.ReadInt64());
                                }
                                while (source.TryReadFieldHeader(fieldNumber2));
                            }
                            else
                            {
                                // Packed form: one header with wire type 2 (tag 0x22), a byte
                                // length, then the varints back to back. For ids 5 and 300 that is
                                // 22 03 05 AC 02, and HasSubValue returns true until those three
                                // bytes are used up.
                                SubItemToken val3 = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    list3.Add(source.ReadInt64());
                                }
                                ProtoReader.EndSubItem(val3, source);
                            }
                            continue;
                        }
                }
                // As in the chat reader, any field number without a case ends up here and is kept
                // as extension data.
                if (obj == null)
                {
                    UpdateEnchantForBattle updateEnchantForBattle5 = new UpdateEnchantForBattle();
                    ProtoReader.NoteObject(updateEnchantForBattle5, source);
                    obj = updateEnchantForBattle5;
                }
                source.AppendExtensionData(obj);
            }
            // An input with no fields yields a new instance rather than null.
            if (obj == null)
            {
                UpdateEnchantForBattle updateEnchantForBattle6 = new UpdateEnchantForBattle();
                ProtoReader.NoteObject(updateEnchantForBattle6, source);
                obj = updateEnchantForBattle6;
            }
            return obj;
        }
    }
}
