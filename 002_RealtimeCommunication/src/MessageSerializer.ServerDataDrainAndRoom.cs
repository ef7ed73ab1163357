/*
 * Converts a group of server realtime messages to and from the protocol buffers wire format as
 * part of the MessageSerializer type model. Each message type has a Write and Read pair. Write
 * checks that the object is exactly the expected type, emits each non-default field as a header
 * plus payload, wraps nested messages in StartSubItem/EndSubItem, and ends by appending retained
 * unknown fields. Read loops over field headers, creates the target on its first field, dispatches
 * on the field number, and stores unrecognised fields as extension data. Nested messages and enums
 * are handled by calling other Write and Read overloads of this partial class, chosen by parameter
 * type.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace RealtimeCommunication
{
    public sealed partial class MessageSerializer : TypeModel
    {
        /// <summary>
        /// Writes SvDoDataDrain as one optional int64 under field 1, followed by any unknown fields
        /// kept from an earlier read.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvDoDataDrain obj, ProtoBuf.ProtoWriter dest)
        {
            // The check compares the exact runtime type rather than assignability. A derived
            // instance therefore throws instead of being written with this layout and losing its
            // extra members.
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvDoDataDrain)) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvDoDataDrain), obj.GetType());
            var val = obj.UserId;
            // Zero is skipped, so the reader sees no field 1 and UserId keeps its zero default.
            // For example, UserId 300 is written as header byte 0x08 (field 1 shifted left three
            // bits, wire type 0) followed by the varint bytes 0xAC 0x02.
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
            // Extension data goes after the known fields, so unknown fields captured on read are
            // carried through to the output.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads into obj when the caller supplies one, otherwise into a new SvDoDataDrain, and
        /// returns that object.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvDoDataDrain Read(global::RealtimeCommunication.MessageModels.SvDoDataDrain obj, ProtoBuf.ProtoReader source)
        {
            int field;
            // ReadFieldHeader returns zero at the end of the message or the current sub-item,
            // which ends the loop. Any positive value is a field number.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // The object is created on the first field of any number and registered
                        // with NoteObject straight away. Each branch repeats this so the order
                        // holds whichever field arrives first.
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvDoDataDrain(), source);
                        var val0 = source.ReadInt64();
                        // If field 1 appears more than once, each read overwrites UserId, so the
                        // last occurrence wins.
                        obj.UserId = val0;
                        break;
                    default:
                        // Field numbers not handled above are stored on the object instead of
                        // being dropped, which lets Write re-emit them through
                        // AppendExtensionData.
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvDoDataDrain(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // An empty message has no headers, so the loop body never runs. Creating the object
            // here means the method never returns null, even when the caller passed null.
            if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvDoDataDrain(), source);
            return obj;
        }

        /// <summary>
        /// Writes the enum as an Int32 varint under field 1. Only SvErrorActionNeglect = 0,
        /// SvErrorActionPopupOnly = 1 and SvErrorActionRelogin = 4 have wire values. Any other
        /// value reaches the default branch and throws.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvErrorActionCode value, ProtoBuf.ProtoWriter dest)
        {
            // The header is written before the value is checked. An unmapped value therefore
            // throws after field 1's header is already on the writer.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // The wire number comes from this switch, not from the enum's underlying value, so
            // each member's number on the wire is fixed here.
            switch (value)
            {
                case global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionNeglect:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionPopupOnly:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionRelogin:
                    // Relogin is sent as 4. Wire values 2 and 3 have no matching member, on write
                    // or on read.
                    ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }

        private static global::RealtimeCommunication.MessageModels.SvErrorActionCode Read(global::RealtimeCommunication.MessageModels.SvErrorActionCode value, ProtoBuf.ProtoReader source)
        {
            global::RealtimeCommunication.MessageModels.SvErrorActionCode result = default;
            // Only the varint payload is read here. Unlike the Write overload, this method reads
            // no field header.
            var token = source.ReadInt32();
            // Tracing token 4 gives SvErrorActionRelogin. Token 2 falls to the default branch and
            // throws, so an unknown number is never turned into a member.
            switch (token)
            {
                case 0:
                    result = global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionNeglect;
                    break;
                case 1:
                    result = global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionPopupOnly;
                    break;
                case 4:
                    result = global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionRelogin;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.SvErrorActionCode), token); break; // throws
            }
            return result;
        }

        /// <summary>
        /// Writes SvHadJoinedInBattle by nesting its UserData sub-message under field 1 as a
        /// length-delimited item with header byte 0x0A.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle)) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle), obj.GetType());
            var val = obj.UserData;
            // When UserData equals its default, neither a header nor a sub-item is written.
            if (val != default(global::RealtimeCommunication.MessageModels.UserDataForBattleLobby))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested Write so the nested bytes get a
                // length prefix. They must stay paired and in this order, or the prefix and the
                // fields after it go out of step.
                var tok_val = ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                // This resolves to the UserDataForBattleLobby overload of Write by the static type
                // of val.
                Write(val, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tok_val, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads SvHadJoinedInBattle. Field 1 is the nested UserData, and every other field number
        /// is kept as extension data.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle Read(global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle obj, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle(), source);
                        // The token limits reading to the length-prefixed bytes. The nested Read's
                        // loop therefore ends when those bytes run out, not at the end of the
                        // outer message.
                        var tok_val = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The current UserData is passed in, so a repeated field 1 gives the
                        // nested Read the object produced by the first occurrence.
                        var val0 = Read(obj.UserData, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok_val, source);
                        // A default result does not overwrite the UserData already on the object.
                        if (val0 != default(global::RealtimeCommunication.MessageModels.UserDataForBattleLobby)) obj.UserData = val0;
                        break;
                    default:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle(), source);
            return obj;
        }

        /// <summary>
        /// Uses the same layout as SvDoDataDrain: one int64 under field 1, omitted when zero, then
        /// retained unknown fields.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvHasLeft obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvHasLeft)) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvHasLeft), obj.GetType());
            var val = obj.UserId;
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                // A negative UserId still round-trips but takes ten varint bytes, because int64
                // values are sign-extended and not zigzag encoded.
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads field 1 into UserId and keeps any other field as extension data. It always returns
        /// an instance, even for an empty message.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvHasLeft Read(global::RealtimeCommunication.MessageModels.SvHasLeft obj, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvHasLeft(), source);
                        var val0 = source.ReadInt64();
                        obj.UserId = val0;
                        break;
                    default:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvHasLeft(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvHasLeft(), source);
            return obj;
        }

        /// <summary>
        /// Follows the same single-field pattern. With UserId at zero, the body contains only the
        /// retained extension data.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvHeartbeat obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvHeartbeat)) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvHeartbeat), obj.GetType());
            var val = obj.UserId;
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads SvHeartbeat with the same lazy-creation loop as the other single-id messages.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvHeartbeat Read(global::RealtimeCommunication.MessageModels.SvHeartbeat obj, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvHeartbeat(), source);
                        var val0 = source.ReadInt64();
                        // The last field 1 in the stream decides UserId.
                        obj.UserId = val0;
                        break;
                    default:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvHeartbeat(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvHeartbeat(), source);
            return obj;
        }

        /// <summary>
        /// Writes three repeated fields, one header per element: UserData under field 1,
        /// UserPosition under field 2, and SentYellUserId under field 3 in unpacked form.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvInitialSyncForTown obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvInitialSyncForTown)) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvInitialSyncForTown), obj.GetType());
            var val = obj.UserData;
            // A null list and an empty list both write nothing, so a reader cannot tell them
            // apart.
            if (val != null)
            {
                // Each user gets its own header and length prefix. Two users therefore produce two
                // separate field 1 entries rather than one block.
                foreach (var item in val)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                    var tok_item = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // This resolves to the UserDataForTown overload of Write.
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tok_item, dest);
                }
            }
            var val1 = obj.UserPosition;
            if (val1 != null)
            {
                foreach (var item in val1)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    var tok_item = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // This resolves to the UserMoveForTown overload of Write.
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tok_item, dest);
                }
            }
            var val2 = obj.SentYellUserId;
            if (val2 != null)
            {
                // Ids are written unpacked. For example, ids 5 and 7 become 0x18 0x05 0x18 0x07,
                // where 0x18 is field 3 with wire type 0.
                foreach (var item in val2)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt64(item, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads SvInitialSyncForTown. Each repeated field is collected in a tight inner loop, and
        /// any other field number goes to extension data.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvInitialSyncForTown Read(global::RealtimeCommunication.MessageModels.SvInitialSyncForTown obj, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // These locals are declared once per header so the cases below can share them.
                global::System.Collections.Generic.List<global::RealtimeCommunication.MessageModels.UserDataForTown> list;
                int num;
                ProtoBuf.SubItemToken tok_item;
                switch (field)
                {
                    case 1:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvInitialSyncForTown(), source);
                        // If obj already holds a UserData list, new items are appended to it and
                        // nothing already in it is cleared.
                        if ((list = obj.UserData) is null) list = new global::System.Collections.Generic.List<global::RealtimeCommunication.MessageModels.UserDataForTown>();
                        // The field number is saved so that TryReadFieldHeader below consumes the
                        // next header only when it repeats this same field. Any other header is
                        // left for the outer loop.
                        num = source.FieldNumber;
                        // A do-while is used because the outer loop has already read the header
                        // for the first element. Consecutive repeats are then read here without
                        // going back through the switch.
                        do
                        {
                            tok_item = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element starts from default rather than being merged, so every
                            // field 1 entry becomes its own item.
                            var item = Read(default(global::RealtimeCommunication.MessageModels.UserDataForTown), source);
                            ProtoBuf.ProtoReader.EndSubItem(tok_item, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(num));
                        break;
                    case 2:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvInitialSyncForTown(), source);
                        global::System.Collections.Generic.List<global::RealtimeCommunication.MessageModels.UserMoveForTown> positionList;
                        // Uses the same append-or-new handling as field 1, applied to the
                        // UserPosition list.
                        if ((positionList = obj.UserPosition) is null) positionList = new global::System.Collections.Generic.List<global::RealtimeCommunication.MessageModels.UserMoveForTown>();
                        num = source.FieldNumber;
                        do
                        {
                            tok_item = ProtoBuf.ProtoReader.StartSubItem(source);
                            var item = Read(default(global::RealtimeCommunication.MessageModels.UserMoveForTown), source);
                            ProtoBuf.ProtoReader.EndSubItem(tok_item, source);
                            positionList.Add(item);
                        }
                        while (source.TryReadFieldHeader(num));
                        break;
                    case 3:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvInitialSyncForTown(), source);
                        global::System.Collections.Generic.List<long> yellList;
                        if ((yellList = obj.SentYellUserId) is null) yellList = new global::System.Collections.Generic.List<long>();
                        // Field 3 accepts both layouts. Wire type String means a packed block; any
                        // other wire type means one varint per header. Packed ids 5 and 7 arrive
                        // as 0x1A 0x02 0x05 0x07, where 0x1A is field 3 with wire type 2 and 0x02
                        // is the block length.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            num = source.FieldNumber;
                            do
                            {
                                // In the unpacked form, each id has its own header, and repeats
                                // are collected until a different field appears.
                                yellList.Add(source.ReadInt64());
                            }
                            while (source.TryReadFieldHeader(num));
                        }
                        else
                        {
                            tok_item = ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue reports whether varints remain inside the block, so the
                            // loop stops at the block's end rather than at the next header.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                yellList.Add(source.ReadInt64());
                            }
                            // EndSubItem must follow the loop so the reader continues after the
                            // packed block.
                            ProtoBuf.ProtoReader.EndSubItem(tok_item, source);
                        }
                        break;
                    default:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvInitialSyncForTown(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvInitialSyncForTown(), source);
            return obj;
        }

        /// <summary>
        /// Serialises SvInvokeDataDrainForBattle: each user id unpacked, with its own field 1
        /// header.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle)) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle), obj.GetType());
            // A null or empty UserIds writes nothing. For example, ids 1 and 2 become 0x08 0x01
            // 0x08 0x02.
            var val = obj.UserIds;
            if (val != null)
            {
                foreach (var item in val)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt64(item, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Deserialises SvInvokeDataDrainForBattle. User ids are appended to the read-only list,
        /// in packed or unpacked form.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle Read(global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle obj, ProtoBuf.ProtoReader source)
        {
            int field, num;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle(), source);
                        // Add is called on UserIds without a null check, so the property must
                        // already return a list. Ids read here are appended after any ids already
                        // in it.
                        var val0 = obj.UserIds;
                        // Wire type String marks the packed form. Its length prefix bounds the
                        // HasSubValue loop on the next lines.
                        if (source.WireType == ProtoBuf.WireType.String)
                        {
                            var tok_val0 = ProtoBuf.ProtoReader.StartSubItem(source);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) val0.Add(source.ReadInt64());
                            ProtoBuf.ProtoReader.EndSubItem(tok_val0, source);
                        }
                        else
                        {
                            // In the unpacked form, consecutive field 1 headers are consumed here
                            // until a different field number appears.
                            num = source.FieldNumber;
                            do val0.Add(source.ReadInt64());
                            while (source.TryReadFieldHeader(num));
                        }
                        break;
                    default:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle(), source);
            return obj;
        }

        private static void Write(global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle)) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle), obj.GetType());
            // MemberNumber is written as an Int32 varint and omitted when zero. A negative value
            // takes ten bytes, because int32 is sign-extended to 64 bits on the wire.
            var val = obj.MemberNumber;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
            var val1 = obj.UserDataList;
            if (val1 != null)
            {
                foreach (var item in val1)
                {
                    // Each user in UserDataList becomes a separate field 2 entry with header byte
                    // 0x12.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                    var tok_item = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(tok_item, dest);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads SvJoinRoomForBattle: field 1 is the member count as Int32, and field 2 repeats
        /// once per lobby user.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle Read(global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle obj, ProtoBuf.ProtoReader source)
        {
            int field, num;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // This local is declared before the switch so the field 2 case can assign it in
                // its null-check expression.
                global::System.Collections.Generic.List<global::RealtimeCommunication.MessageModels.UserDataForBattleLobby> val1;
                switch (field)
                {
                    case 1:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle(), source);
                        var val0 = source.ReadInt32();
                        // A later field 1 overwrites an earlier one.
                        obj.MemberNumber = val0;
                        break;
                    case 2:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle(), source);
                        // An existing UserDataList on obj is appended to, just as in the town sync
                        // message.
                        if ((val1 = obj.UserDataList) is null) val1 = new global::System.Collections.Generic.List<global::RealtimeCommunication.MessageModels.UserDataForBattleLobby>();
                        // Saving the field number lets TryReadFieldHeader collect runs of field 2
                        // entries in one pass.
                        num = source.FieldNumber;
                        do
                        {
                            var tok_item = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each lobby user is read into a fresh object inside its own
                            // length-delimited item.
                            var item = Read(default(global::RealtimeCommunication.MessageModels.UserDataForBattleLobby), source);
                            ProtoBuf.ProtoReader.EndSubItem(tok_item, source);
                            val1.Add(item);
                        }
                        while (source.TryReadFieldHeader(num));
                        break;
                    default:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle(), source);
            return obj;
        }

        /// <summary>
        /// Serialises SvNotEndChargeDataDrain: the two times as doubles in fields 1 and 2, each
        /// left out when it is zero.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain)) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain), obj.GetType());
            var val = obj.NowDateTime;
            // The comparison uses double equality, so -0.0 is also omitted because it equals 0.0,
            // and it reads back as zero. NaN never equals zero, so it is written.
            if (val != default(double))
            {
                // Fixed64 always takes eight bytes after the header byte 0x09, so a non-zero field
                // 1 costs nine bytes whatever its value.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, dest);
                ProtoBuf.ProtoWriter.WriteDouble(val, dest);
            }
            var val1 = obj.EndDateTime;
            if (val1 != default(double))
            {
                // Field 2 uses header byte 0x11, which is field 2 with wire type 1.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, dest);
                ProtoBuf.ProtoWriter.WriteDouble(val1, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Deserialises SvNotEndChargeDataDrain.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain Read(global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain obj, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain(), source);
                        var val0 = source.ReadDouble();
                        // When field 1 is absent, NowDateTime is left unchanged. That leaves it at
                        // zero only when the object was freshly created.
                        obj.NowDateTime = val0;
                        break;
                    case 2:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain(), source);
                        var val1 = source.ReadDouble();
                        // EndDateTime follows the same rule: the last field 2 in the stream wins.
                        obj.EndDateTime = val1;
                        break;
                    default:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain(), source);
            return obj;
        }

        /// <summary>
        /// Writes SvPrivateChatWasDelivered using field numbers 1 to 3 and 5 to 10. Number 4 is
        /// never written, so on read it lands in extension data.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered obj, ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered)) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered), obj.GetType());
            var val = obj.UserId;
            if (val != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val, dest);
            }
            var val1 = obj.MessageTime;
            // MessageTime is written as a Fixed64 double under field 2 (header 0x11) and skipped
            // when zero.
            if (val1 != default(double))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, dest);
                ProtoBuf.ProtoWriter.WriteDouble(val1, dest);
            }
            var val2 = obj.Message;
            // Both null and empty strings are skipped. An empty Message therefore reads back as
            // whatever value the property starts with.
            if (val2 != default(string) && val2 != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
            var val3 = obj.Data;
            // The ChatData sub-message goes under field 5 with header byte 0x2A, wrapped in a
            // length-prefixed item.
            if (val3 != default(global::RealtimeCommunication.MessageModels.ChatData))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                var tok_val = ProtoBuf.ProtoWriter.StartSubItem(val3, dest);
                Write(val3, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tok_val, dest);
            }
            var val4 = obj.Name;
            if (val4 != default(string) && val4 != "")
            {
                // Name uses field 6, header byte 0x32, with a length prefix followed by the string
                // bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val4, dest);
            }
            var val5 = obj.TargetUserId;
            if (val5 != default(long))
            {
                // TargetUserId uses field 7, header byte 0x38, as a sign-extended int64 varint.
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val5, dest);
            }
            var val6 = obj.FriendId;
            if (val6 != default(string) && val6 != "")
            {
                // FriendId follows the same null-or-empty skip rule as Message and Name.
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val6, dest);
            }
            var val7 = obj.BaseType;
            if (val7 != default(long))
            {
                // BaseType and JobId below are both plain int64 varints that are omitted when
                // zero.
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val7, dest);
            }
            var val8 = obj.JobId;
            if (val8 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val8, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads SvPrivateChatWasDelivered field by field, merging into obj or into a new instance
        /// created on the first field.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered Read(global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered obj, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // This local is declared outside the switch so the four int64 fields (1, 7, 9 and
                // 10) can share it. Each case assigns it before use.
                long val0;
                switch (field)
                {
                    case 1:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
                        val0 = source.ReadInt64();
                        obj.UserId = val0;
                        break;
                    case 2:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
                        var val1 = source.ReadDouble();
                        obj.MessageTime = val1;
                        break;
                    case 3:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
                        var val2 = source.ReadString();
                        // The assignment is guarded by a null check, so Message changes only when
                        // ReadString returns a value.
                        if (val2 != default(string)) obj.Message = val2;
                        break;
                    case 5:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
                        var tok_val_obj = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The current Data is passed to the nested Read, so a second field 5 sees
                        // the object built by the first.
                        var val3 = Read(obj.Data, source);
                        ProtoBuf.ProtoReader.EndSubItem(tok_val_obj, source);
                        // A default ChatData result leaves the existing Data unchanged.
                        if (val3 != default(global::RealtimeCommunication.MessageModels.ChatData)) obj.Data = val3;
                        break;
                    case 6:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
                        var val4 = source.ReadString();
                        // Name is set under the same null guard as Message.
                        if (val4 != default(string)) obj.Name = val4;
                        break;
                    case 7:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
                        val0 = source.ReadInt64();
                        // TargetUserId reuses val0. Without this assignment, the value read for
                        // field 1 would not reach this property.
                        obj.TargetUserId = val0;
                        break;
                    case 8:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
                        var val5 = source.ReadString();
                        if (val5 != default(string)) obj.FriendId = val5;
                        break;
                    case 9:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
                        val0 = source.ReadInt64();
                        // BaseType is read as a signed int64 varint, matching WriteInt64 on the
                        // write side.
                        obj.BaseType = val0;
                        break;
                    case 10:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
                        val0 = source.ReadInt64();
                        // JobId is read the same way, and the last field 10 in the stream wins.
                        obj.JobId = val0;
                        break;
                    default:
                        if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
                        // Unknown field numbers, including 4, are kept as extension data so Write
                        // can send them back out unchanged.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj is null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered(), source);
            return obj;
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
