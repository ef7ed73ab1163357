/*
 * Encodes and decodes chat messages and the town root envelope in protobuf wire format, as Write
 * and Read overloads on the serializer model. Each message writer rejects runtime subtypes and
 * emits fields in number order. It skips each field that holds its omitted value, nests
 * sub-messages through the matching overload between StartSubItem and EndSubItem, and appends kept
 * unknown fields last. Each message reader loops over field headers until its message ends,
 * creates the target only if none was passed in, merges into it, keeps unknown fields and never
 * returns null. The SvTownRoot pair dispatches its fields to the other overloads.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

namespace RealtimeCommunication
{

    public sealed partial class MessageSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Needs a non-null value, because GetType is called before anything is written. Field
        /// numbers run 1 UserId, 2 MessageTime, 3 Message, 4 Data, 5 Name, 6 Category. The town
        /// variant numbers the same data differently.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle value, global::ProtoBuf.ProtoWriter writer)
        {
            var __sysType = value.GetType();
            // Only the exact type passes. An instance of a derived type goes to
            // ThrowUnexpectedSubtype before any field is emitted, so no partial body is written.
            if (!object.ReferenceEquals(__sysType, typeof(global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle)))
            {
                ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle), __sysType);
            }

            {
                // Zero is not written, so a reader leaves UserId as it finds it. Example: 150
                // encodes as 08 96 01, where tag byte 0x08 means field 1 as a varint. A negative
                // id takes ten varint bytes because int64 is written as two's complement.
                var tmp = value.UserId;
                if (tmp != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
                }
            }

            {
                // The != test treats -0.0 as equal to 0.0, so negative zero is dropped too, while
                // NaN compares unequal and is written. Field 2 uses tag 0x11 followed by the eight
                // bytes of the double.
                var tmp = value.MessageTime;
                if (tmp != default(double))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, writer);
                    global::ProtoBuf.ProtoWriter.WriteDouble(tmp, writer);
                }
            }

            {
                // Null and the empty string are both skipped, so the two look the same on the wire
                // and the reader never sets Message for either. A non-empty string goes out as tag
                // 0x1A, a length varint, then its UTF-8 bytes.
                var tmp = value.Message;
                if (tmp != null && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }

            {
                // A null Data leaves field 4 out entirely. Otherwise it is written as a
                // length-delimited sub-message under tag 0x22.
                var tmp = value.Data;
                if (tmp != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem opens the length-prefixed body and returns a token, and the
                    // nested Write, picked by overload on Data's declared type, fills it.
                    // EndSubItem with that same token closes the body and settles its length. Each
                    // StartSubItem must be matched by its EndSubItem in nesting order, or the
                    // framing is left open.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }

            {
                var tmp = value.Name;
                if (tmp != null && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }

            {
                var tmp = value.Category;
                // ChatCategoryForBattleSystem maps to 0 and is omitted. Because of this check, the
                // ChatCategoryForBattleSystem case below is never taken here.
                if (tmp != global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleSystem)
                {
                    // The header for field 6 is byte 0x30. Example: ChatCategoryForBattlePlayer
                    // writes 30 01 and ChatCategoryForBattleHitokoto writes 30 02.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    switch (tmp)
                    {
                        case global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleSystem: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                        case global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattlePlayer: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                        case global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleHitokoto: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                        // A Category outside the three named members, such as one cast from an
                        // integer, reaches ThrowEnumException after its header has already been
                        // written.
                        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp); break;
                    }
                }
            }

            // Unknown fields kept from an earlier Read are written after field 6, whatever
            // position they had in the bytes that were read.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Merges into value when one is passed in: only fields present in the input are assigned,
        /// and the rest keep their current values. When value is null, a new instance appears at
        /// the first field, or after the loop for an empty body.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle Read(global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 once the current message, or the sub-item bounded by the
            // caller's StartSubItem, has no more bytes, and that ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Each case creates the instance on demand, and NoteObject registers it
                        // with the reader before any property is set.
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // A repeated field overwrites: bytes 08 05 08 07 leave UserId at 7.
                        value.UserId = (long)reader.ReadInt64();
                        continue;
                    case 2:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Reads the eight fixed bytes that the writer emits under wire type
                        // Fixed64.
                        value.MessageTime = (double)reader.ReadDouble();
                        continue;
                    case 3:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Assigned as returned, with no null test. A zero-length string on the
                        // wire sets Message to the empty string.
                        value.Message = reader.ReadString();
                        continue;
                    case 4:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // The current Data, if any, is handed to the nested Read, so a second
                        // field 4 merges into the first instead of replacing it. The property is
                        // set only when the nested call returns non-null.
                        var tmp1 = value.Data;
                        // StartSubItem limits the reader to the length-prefixed body. EndSubItem
                        // must follow with the same token before the outer loop reads its next
                        // header.
                        var token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp1 = Read(tmp1, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                        if (tmp1 != null) value.Data = tmp1;
                        continue;
                    case 5:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        value.Name = reader.ReadString();
                        continue;
                    case 6:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // The numbers are checked one by one: 0 is System, 1 is Player and 2 is
                        // Hitokoto. Any other, such as 3, goes to ThrowEnumException instead of
                        // being stored as an unnamed enum value.
                        var enumValue = reader.ReadInt32();
                        switch (enumValue)
                        {
                            case 0: value.Category = global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleSystem; break;
                            case 1: value.Category = global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattlePlayer; break;
                            case 2: value.Category = global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleHitokoto; break;
                            default: reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.ChatCategoryForBattle), enumValue); break;
                        }
                        continue;
                    default:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // An unrecognised field number is stored in the object's extension data so
                        // Write can emit it again. The break leaves only the switch, so the loop
                        // goes on to the next header.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            // Reached when the body had no fields at all. An empty message therefore still yields
            // a fresh instance, so callers never get null.
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }
        /// <summary>
        /// Carries the same data as the battle variant plus FriendId, BaseType and JobId, but
        /// Category is field 3 here. That moves Message, Data and Name to 4, 5 and 6, so the bytes
        /// of one variant are not interchangeable with the other. Needs a non-null value.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown value, global::ProtoBuf.ProtoWriter writer)
        {
            // As in every message writer here, a derived runtime type is rejected before any field
            // is written.
            var __sysType = value.GetType();
            if (!object.ReferenceEquals(__sysType, typeof(global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown)))
            {
                ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown), __sysType);
            }

            {
                // A UserId of 0 is omitted; any other value is a varint after tag 0x08.
                var tmp = value.UserId;
                if (tmp != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
                }
            }

            {
                // Same double rule as the battle variant: 0.0 and -0.0 are skipped and NaN is
                // written, as eight bytes after tag 0x11.
                var tmp = value.MessageTime;
                if (tmp != default(double))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, writer);
                    global::ProtoBuf.ProtoWriter.WriteDouble(tmp, writer);
                }
            }

            {
                var tmp = value.Category;
                // The omitted default here is ChatCategoryForTownHitokoto (wire 1), not
                // ChatCategoryForTownInTown. ChatCategoryForTownInTown is written explicitly as 0,
                // while ChatCategoryForTownHitokoto leaves field 3 absent. Read assigns Category
                // only when field 3 is present. So ChatCategoryForTownHitokoto survives a round
                // trip only if the receiving object already holds that value.
                if (tmp != global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto)
                {
                    // The header byte for field 3 is 0x18. Example: ChatCategoryForTownInTown goes
                    // out as 18 00, so a zero value is present on the wire here, unlike the other
                    // zero-valued fields in this message.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    switch (tmp)
                    {
                        case global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownInTown: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                        case global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                        // Reached only for a Category that is neither named member, and it throws
                        // after the header has been written.
                        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp); break;
                    }
                }
            }

            {
                // Message is field 4 here, with tag 0x22; null and empty are both skipped.
                var tmp = value.Message;
                if (tmp != null && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }

            {
                // Data is field 5 in this variant, with tag 0x2A. It is written as a
                // length-delimited sub-message through the overload for its declared type.
                var tmp = value.Data;
                if (tmp != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                    // The token ties this EndSubItem to this StartSubItem, and the nested Write
                    // must finish in between.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }

            {
                // Name is field 6, with tag 0x32.
                var tmp = value.Name;
                if (tmp != null && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }

            {
                // FriendId is a string, not a number: it is field 7 with tag 0x3A, and it is
                // skipped when null or empty.
                var tmp = value.FriendId;
                if (tmp != null && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }

            {
                // BaseType and JobId are int64 varints in fields 8 and 9, with tags 0x40 and 0x48,
                // and each is left out when 0.
                var tmp = value.BaseType;
                if (tmp != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
                }
            }

            {
                // Example: a JobId of 3 writes 48 03.
                var tmp = value.JobId;
                if (tmp != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
                }
            }

            // Kept unknown fields follow field 9.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Follows the same merge-and-create pattern as the battle reader but dispatches on the
        /// town field numbers. Fields may arrive in any order, and later occurrences overwrite
        /// earlier ones.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown Read(global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Field 1 is read as a varint into UserId. If the input has no field 1,
                        // UserId keeps what value already held.
                        value.UserId = (long)reader.ReadInt64();
                        continue;
                    case 2:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Reads eight fixed bytes, matching the writer's Fixed64.
                        value.MessageTime = (double)reader.ReadDouble();
                        continue;
                    case 3:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // 0 and 1 are the only accepted values. The mapping mirrors Write, with
                        // ChatCategoryForTownInTown = 0.
                        var enumValue = reader.ReadInt32();
                        switch (enumValue)
                        {
                            case 0: value.Category = global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownInTown; break;
                            case 1: value.Category = global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto; break;
                            // Any other number, for example 2, throws instead of being stored.
                            default: reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.ChatCategoryForTown), enumValue); break;
                        }
                        continue;
                    case 4:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Message comes from field 4 here, not from field 3 as in the battle
                        // variant.
                        value.Message = reader.ReadString();
                        continue;
                    case 5:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // The existing Data is merged into, so a repeated field 5 adds to the
                        // first. A null result leaves the property unchanged.
                        var tmp1 = value.Data;
                        var token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp1 = Read(tmp1, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                        if (tmp1 != null) value.Data = tmp1;
                        continue;
                    case 6:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Name comes from field 6.
                        value.Name = reader.ReadString();
                        continue;
                    case 7:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // FriendId is assigned as read; a zero-length string on the wire gives an
                        // empty string here.
                        value.FriendId = reader.ReadString();
                        continue;
                    case 8:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Example: bytes 40 0A set BaseType to 10.
                        value.BaseType = (long)reader.ReadInt64();
                        continue;
                    case 9:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Example: bytes 48 03 set JobId to 3, mirroring the writer.
                        value.JobId = (long)reader.ReadInt64();
                        continue;
                    default:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Any number other than 1 to 9 is kept as extension data, and the loop
                        // then continues.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            // An empty body still produces an instance.
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }
        /// <summary>
        /// Two fields, 1 SenderUserId and 2 SenderName. With SenderUserId 0, no SenderName and no
        /// kept unknown fields, the body is empty.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvReceiveYell value, global::ProtoBuf.ProtoWriter writer)
        {
            var __sysType = value.GetType();
            // Rejects derived runtime types before writing.
            if (!object.ReferenceEquals(__sysType, typeof(global::RealtimeCommunication.MessageModels.SvReceiveYell)))
            {
                ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvReceiveYell), __sysType);
            }

            {
                // Example: a SenderUserId of 42 writes 08 2A.
                var tmp = value.SenderUserId;
                if (tmp != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
                }
            }

            {
                // SenderName goes out under tag 0x12; null and empty are both left out.
                var tmp = value.SenderName;
                if (tmp != null && tmp != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp, writer);
                }
            }

            // Kept unknown fields come after field 2.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads SenderUserId and SenderName from fields 1 and 2 into value, creating it only when
        /// needed, and keeps any other field as extension data.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvReceiveYell Read(global::RealtimeCommunication.MessageModels.SvReceiveYell value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvReceiveYell(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // The last field 1 in the input wins.
                        value.SenderUserId = (long)reader.ReadInt64();
                        continue;
                    case 2:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvReceiveYell(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Assigned without a null test.
                        value.SenderName = reader.ReadString();
                        continue;
                    default:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvReceiveYell(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Unknown numbers are kept, and the break exits only the switch.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            // Empty input yields a new SvReceiveYell.
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvReceiveYell(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }
        /// <summary>
        /// The enum is written as field 1 with no default check, so SvResultCodeSuccess is sent as
        /// 08 00 rather than omitted. There is no exact-type check or extension data here.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvResultCode value, global::ProtoBuf.ProtoWriter writer)
        {
            // Writes its own header for field 1, then the mapped number. Example:
            // SvResultCodeProhibitionMessage writes 08 02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (value)
            {
                case global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeSuccess: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                case global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeInternalError: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeProhibitionMessage: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                // Any value outside the three named members throws once the header is out.
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
        }
        /// <summary>
        /// Reads only the varint value, not a header, so the caller must already have consumed the
        /// field header, as the SvTownRoot reader does for field 1. The incoming value is replaced
        /// for 0, 1 and 2 and then returned.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvResultCode Read(global::RealtimeCommunication.MessageModels.SvResultCode value, global::ProtoBuf.ProtoReader reader)
        {
            var enumValue = reader.ReadInt32();
            switch (enumValue)
            {
                case 0: value = global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeSuccess; break;
                case 1: value = global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeInternalError; break;
                case 2: value = global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeProhibitionMessage; break;
                // Numbers outside 0 to 2, such as 5, throw instead of producing an unnamed code.
                default: reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.SvResultCode), enumValue); break;
            }
            return value;
        }

        /// <summary>
        /// Has one field, UserId as field 1. A zero UserId with no kept unknown fields gives an
        /// empty body, which the SvTownRoot writer still frames as field 21 with zero length, AA 01
        /// 00.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvSendPrivateChat value, global::ProtoBuf.ProtoWriter writer)
        {
            var __sysType = value.GetType();
            if (!object.ReferenceEquals(__sysType, typeof(global::RealtimeCommunication.MessageModels.SvSendPrivateChat)))
            {
                ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvSendPrivateChat), __sysType);
            }

            {
                // Example: a UserId of 300 writes 08 AC 02.
                var tmp = value.UserId;
                if (tmp != default(long))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt64(tmp, writer);
                }
            }

            // Unknown fields kept from an earlier read follow UserId.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads field 1 into UserId, keeps every other field and returns an instance in every
        /// non-throwing case.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvSendPrivateChat Read(global::RealtimeCommunication.MessageModels.SvSendPrivateChat value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvSendPrivateChat(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // A repeated field 1 overwrites: 08 01 08 02 leaves UserId at 2.
                        value.UserId = (long)reader.ReadInt64();
                        continue;
                    default:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvSendPrivateChat(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // The field is kept for rewriting, and the break inside the switch leaves
                        // the loop running.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            // A zero-length body yields a new instance here.
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvSendPrivateChat(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }
        /// <summary>
        /// Holds just the battle category. With ChatCategoryForBattleSystem and no unknown fields,
        /// the encoded body is empty.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle value, global::ProtoBuf.ProtoWriter writer)
        {
            // Same exact-type guard as the other message writers.
            var __sysType = value.GetType();
            if (!object.ReferenceEquals(__sysType, typeof(global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle)))
            {
                ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle), __sysType);
            }

            {
                var tmp = value.Category;
                if (tmp != global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleSystem)
                {
                    // The header byte for field 1 is 0x08.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    switch (tmp)
                    {
                        case global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleSystem: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                        // Example: ChatCategoryForBattlePlayer writes 08 01 and
                        // ChatCategoryForBattleHitokoto writes 08 02. The System case cannot be
                        // reached past the test above.
                        case global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattlePlayer: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                        case global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleHitokoto: global::ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                        // Undefined category values throw after the header is written.
                        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp); break;
                    }
                }
            }

            // Kept unknown fields follow field 1.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads field 1 as the category and keeps other fields. When the input lacks field 1,
        /// Category keeps whatever the passed instance held, or the new instance's initial value.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle Read(global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Wire 0 maps to System, 1 to Player and 2 to Hitokoto.
                        var enumValue = reader.ReadInt32();
                        switch (enumValue)
                        {
                            case 0: value.Category = global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleSystem; break;
                            case 1: value.Category = global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattlePlayer; break;
                            case 2: value.Category = global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleHitokoto; break;
                            // Any other number, such as 7, throws.
                            default: reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.ChatCategoryForBattle), enumValue); break;
                        }
                        continue;
                    default:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Other field numbers are kept as extension data.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            // Covers the empty body, which is what the writer produces for
            // ChatCategoryForBattleSystem.
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }
        /// <summary>
        /// Town counterpart: ChatCategoryForTownHitokoto encodes to an empty body,
        /// ChatCategoryForTownInTown to 08 00.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown value, global::ProtoBuf.ProtoWriter writer)
        {
            // Exact-type guard, as in the other writers.
            var __sysType = value.GetType();
            if (!object.ReferenceEquals(__sysType, typeof(global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown)))
            {
                ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown), __sysType);
            }

            {
                var tmp = value.Category;
                if (tmp != global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto)
                {
                    // The header byte is 0x08. This line is reached only for
                    // ChatCategoryForTownInTown or an undefined value.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    switch (tmp)
                    {
                        // ChatCategoryForTownInTown is written as 08 00. The Hitokoto case below
                        // cannot be reached after the test above.
                        case global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownInTown: global::ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                        case global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto: global::ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                        // Undefined values throw.
                        default: global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp); break;
                    }
                }
            }

            // Kept unknown fields follow field 1.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads field 1 as a town category and keeps other fields. When field 1 is absent,
        /// Category is left untouched.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown Read(global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        var enumValue = reader.ReadInt32();
                        switch (enumValue)
                        {
                            // Same mapping as the delivered town message, with the same round-trip
                            // rule for the omitted ChatCategoryForTownHitokoto.
                            case 0: value.Category = global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownInTown; break;
                            case 1: value.Category = global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto; break;
                            // Numbers other than 0 and 1 throw.
                            default: reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.ChatCategoryForTown), enumValue); break;
                        }
                        continue;
                    default:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                        // Other fields are kept as extension data.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            // An empty body, which is the writer's output for ChatCategoryForTownHitokoto, still
            // yields an instance.
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }

        /// <summary>
        /// Writes one SvTownRoot: each header field only when it differs from its default, then each
        /// payload that is set as a length-delimited sub-message under its own field number,
        /// then any unknown fields kept from an earlier read.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvTownRoot obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Compares Type with != instead of ReferenceEquals, but rejects derived types the same
            // way, before anything is written.
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvTownRoot))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvTownRoot), obj.GetType());
            }
            // SvResultCodeSuccess is omitted here, unlike the standalone SvResultCode writer,
            // which always writes. A reader merging into an existing root then keeps that root's
            // Result.
            global::RealtimeCommunication.MessageModels.SvResultCode result = obj.Result;
            if (result != global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeSuccess)
            {
                // The field 1 header byte is 0x08, and the value follows as an int32 varint.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // The model's values are the wire numbers; an undefined value throws.
                if (global::System.Enum.IsDefined(typeof(global::RealtimeCommunication.MessageModels.SvResultCode), result)) global::ProtoBuf.ProtoWriter.WriteInt32((int)result, dest);
                else global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
            }
            // SystemMessage is field 2 with tag 0x12, and ErrorMessage is field 3 with tag 0x1A.
            // Null and empty strings are skipped.
            string systemMessage = obj.SystemMessage;
            if (systemMessage != null && !(systemMessage == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(systemMessage, dest);
            }
            string errorMessage = obj.ErrorMessage;
            if (errorMessage != null && !(errorMessage == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(errorMessage, dest);
            }
            // SvErrorActionNeglect is the omitted value; anything else goes out as field 4 with
            // tag 0x20.
            global::RealtimeCommunication.MessageModels.SvErrorActionCode errorAction = obj.ErrorAction;
            if (errorAction != global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionNeglect)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                // The model's values are the wire numbers; an undefined value throws.
                if (global::System.Enum.IsDefined(typeof(global::RealtimeCommunication.MessageModels.SvErrorActionCode), errorAction)) global::ProtoBuf.ProtoWriter.WriteInt32((int)errorAction, dest);
                else global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, errorAction);
            }
            // SvTypeCodeAuthenticate is the omitted value for Type; others go out as field 5 with
            // tag 0x28.
            global::RealtimeCommunication.MessageModels.SvTypeCode type = obj.Type;
            if (type != global::RealtimeCommunication.MessageModels.SvTypeCode.SvTypeCodeAuthenticate)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                // The model's values are the wire numbers; an undefined value throws.
                if (global::System.Enum.IsDefined(typeof(global::RealtimeCommunication.MessageModels.SvTypeCode), type)) global::ProtoBuf.ProtoWriter.WriteInt32((int)type, dest);
                else global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
            }
            // Payloads start at field 16, so fields 6 to 15 are never written here. From 16 on a
            // tag needs two bytes, so length-delimited field 16 is 82 01.
            global::RealtimeCommunication.MessageModels.SvAuthenticate authenticate = obj.Authenticate;
            if (authenticate != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                // The token from StartSubItem must go back to the EndSubItem below, so the
                // Authenticate body gets its length.
                global::ProtoBuf.SubItemToken token16 = global::ProtoBuf.ProtoWriter.StartSubItem(authenticate, dest);
                Write(authenticate, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token16, dest);
            }
            global::RealtimeCommunication.MessageModels.SvHasLeft hasLeft = obj.HasLeft;
            // HasLeft is field 17 with tag 8A 01, present only when non-null.
            if (hasLeft != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token17 = global::ProtoBuf.ProtoWriter.StartSubItem(hasLeft, dest);
                Write(hasLeft, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token17, dest);
            }
            global::RealtimeCommunication.MessageModels.SvInitialSyncForTown initialSyncForTown = obj.InitialSyncForTown;
            // InitialSyncForTown is field 18, with tag 92 01.
            if (initialSyncForTown != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token18 = global::ProtoBuf.ProtoWriter.StartSubItem(initialSyncForTown, dest);
                Write(initialSyncForTown, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token18, dest);
            }
            global::RealtimeCommunication.MessageModels.UserDataForTown syncUserDataForTown = obj.SyncUserDataForTown;
            // SyncUserDataForTown is field 19, with tag 9A 01.
            if (syncUserDataForTown != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token19 = global::ProtoBuf.ProtoWriter.StartSubItem(syncUserDataForTown, dest);
                Write(syncUserDataForTown, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token19, dest);
            }
            global::RealtimeCommunication.MessageModels.UserMoveForTown syncUserMoveForTown = obj.SyncUserMoveForTown;
            // SyncUserMoveForTown is field 20, with tag A2 01.
            if (syncUserMoveForTown != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token20 = global::ProtoBuf.ProtoWriter.StartSubItem(syncUserMoveForTown, dest);
                Write(syncUserMoveForTown, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token20, dest);
            }
            global::RealtimeCommunication.MessageModels.SvSendPrivateChat sendPrivateChat = obj.SendPrivateChat;
            // SendPrivateChat, field 21, uses the writer above. A zero UserId still frames an
            // empty body as AA 01 00.
            if (sendPrivateChat != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token21 = global::ProtoBuf.ProtoWriter.StartSubItem(sendPrivateChat, dest);
                Write(sendPrivateChat, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token21, dest);
            }
            global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown sendPublicChat = obj.SendPublicChat;
            // SendPublicChat, field 22, uses the SvSendPublicChatForTown writer. A
            // ChatCategoryForTownHitokoto category with no kept fields yields B2 01 00: the field
            // is present with zero length.
            if (sendPublicChat != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token22 = global::ProtoBuf.ProtoWriter.StartSubItem(sendPublicChat, dest);
                Write(sendPublicChat, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token22, dest);
            }
            global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown publicChatWasDelivered = obj.PublicChatWasDelivered;
            // PublicChatWasDelivered, field 23 with tag BA 01, goes through the town delivered
            // writer, not the battle one.
            if (publicChatWasDelivered != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token23 = global::ProtoBuf.ProtoWriter.StartSubItem(publicChatWasDelivered, dest);
                Write(publicChatWasDelivered, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token23, dest);
            }
            global::RealtimeCommunication.MessageModels.SvUpdateChatMessage updateChatMessage = obj.UpdateChatMessage;
            // UpdateChatMessage is field 24, with tag C2 01.
            if (updateChatMessage != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token24 = global::ProtoBuf.ProtoWriter.StartSubItem(updateChatMessage, dest);
                Write(updateChatMessage, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token24, dest);
            }
            // Unknown fields kept from an earlier read, such as any in the 6 to 15 range, are
            // written after field 24.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads one SvTownRoot, merging into the passed instance when it is not null. Enum fields go
        /// through their own readers, so an unknown number throws; unknown fields are kept.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvTownRoot Read(global::RealtimeCommunication.MessageModels.SvTownRoot value, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // Loops until ReadFieldHeader returns 0 at the end of the message.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // The instance is created once, at the first header and ahead of the switch, so
                // each case below can assume value is non-null.
                if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvTownRoot(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
                switch (field)
                {
                    case 1:
                        // The SvResultCode reader consumes the varint that follows the header just
                        // read and replaces Result for wire values 0 to 2.
                        value.Result = Read(value.Result, reader);
                        break;
                    case 2:
                        // A string is assigned only when ReadString returns non-null. A
                        // zero-length string on the wire sets an empty string.
                        string tmp2 = reader.ReadString();
                        if (tmp2 != null) value.SystemMessage = tmp2;
                        break;
                    case 3:
                        string tmp3 = reader.ReadString();
                        if (tmp3 != null) value.ErrorMessage = tmp3;
                        break;
                    case 4:
                        // ErrorAction and Type each pass their current value to the overload for
                        // their enum type and store what it returns.
                        value.ErrorAction = Read(value.ErrorAction, reader);
                        break;
                    case 5:
                        value.Type = Read(value.Type, reader);
                        break;
                    case 16:
                        // Field 16's bounded body is handed to the Authenticate reader along with
                        // the current Authenticate, so a repeated field 16 merges. A null result
                        // leaves the property as it was.
                        global::ProtoBuf.SubItemToken token16 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::RealtimeCommunication.MessageModels.SvAuthenticate tmp16 = Read(value.Authenticate, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token16, reader);
                        if (tmp16 != null) value.Authenticate = tmp16;
                        break;
                    case 17:
                        global::ProtoBuf.SubItemToken token17 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasLeft follows the same merge rule as field 16.
                        global::RealtimeCommunication.MessageModels.SvHasLeft tmp17 = Read(value.HasLeft, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token17, reader);
                        if (tmp17 != null) value.HasLeft = tmp17;
                        break;
                    case 18:
                        global::ProtoBuf.SubItemToken token18 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // InitialSyncForTown is read inside its own StartSubItem and EndSubItem
                        // pair, and the outer loop resumes after it.
                        global::RealtimeCommunication.MessageModels.SvInitialSyncForTown tmp18 = Read(value.InitialSyncForTown, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token18, reader);
                        if (tmp18 != null) value.InitialSyncForTown = tmp18;
                        break;
                    case 19:
                        global::ProtoBuf.SubItemToken token19 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::RealtimeCommunication.MessageModels.UserDataForTown tmp19 = Read(value.SyncUserDataForTown, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token19, reader);
                        if (tmp19 != null) value.SyncUserDataForTown = tmp19;
                        break;
                    case 20:
                        global::ProtoBuf.SubItemToken token20 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::RealtimeCommunication.MessageModels.UserMoveForTown tmp20 = Read(value.SyncUserMoveForTown, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token20, reader);
                        if (tmp20 != null) value.SyncUserMoveForTown = tmp20;
                        break;
                    case 21:
                        global::ProtoBuf.SubItemToken token21 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The SvSendPrivateChat reader above never returns null, so this
                        // assignment always happens. Bytes AA 01 00 yield a fresh, empty
                        // SendPrivateChat when the property was null.
                        global::RealtimeCommunication.MessageModels.SvSendPrivateChat tmp21 = Read(value.SendPrivateChat, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token21, reader);
                        if (tmp21 != null) value.SendPrivateChat = tmp21;
                        break;
                    case 22:
                        global::ProtoBuf.SubItemToken token22 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // SendPublicChat goes through the SvSendPublicChatForTown reader; an empty
                        // body leaves an existing category as it was.
                        global::RealtimeCommunication.MessageModels.SvSendPublicChatForTown tmp22 = Read(value.SendPublicChat, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token22, reader);
                        if (tmp22 != null) value.SendPublicChat = tmp22;
                        break;
                    case 23:
                        global::ProtoBuf.SubItemToken token23 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // PublicChatWasDelivered is read with the town delivered reader, so its
                        // field numbers are the town ones.
                        global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown tmp23 = Read(value.PublicChatWasDelivered, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token23, reader);
                        if (tmp23 != null) value.PublicChatWasDelivered = tmp23;
                        break;
                    case 24:
                        global::ProtoBuf.SubItemToken token24 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // UpdateChatMessage, field 24, is merged the same way.
                        global::RealtimeCommunication.MessageModels.SvUpdateChatMessage tmp24 = Read(value.UpdateChatMessage, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token24, reader);
                        if (tmp24 != null) value.UpdateChatMessage = tmp24;
                        break;
                    default:
                        // Field numbers 6 to 15, and any others outside 1 to 5 and 16 to 24, land
                        // here and are written back by the writer's final AppendExtensionData.
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            // Empty input still returns a new root.
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvTownRoot(); global::ProtoBuf.ProtoReader.NoteObject(value, reader); }
            return value;
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
