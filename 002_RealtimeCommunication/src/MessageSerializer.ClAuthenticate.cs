/*
 * Converts several realtime message models to and from the protobuf wire format with explicit
 * protobuf-net ProtoReader and ProtoWriter calls, one field at a time. Each Read loops over field
 * headers and switches on the field number. It creates the target on first need when the caller
 * passed null, and it keeps unrecognised fields as extension data. Each Write refuses subclasses
 * and skips values equal to 0, null or the empty string. It finishes by re-emitting stored
 * extension data, so unknown fields survive a read-then-write round trip. ClBattleRoot's Write
 * nests its payload messages as length-delimited sub-items by calling the Write overload for each
 * payload type, including the ClAuthenticate writer here.
 */
#pragma warning disable CS1591, CS0612, CS8981
namespace RealtimeCommunication {

    public sealed partial class MessageSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Fills a ChatData from the reader's current message and returns it. When obj is non-null,
        /// fields found on the wire overwrite its properties and all others keep their current
        /// values, so this also works as a merge; when obj is null an instance is created lazily.
        /// Fields 1 to 4 map to StampId, SymbolId, ArenaSeasonId and ArenaHistoryId in that order.
        /// A field repeated on the wire is assigned again, so the last occurrence wins.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.ChatData Read(global::RealtimeCommunication.MessageModels.ChatData obj, global::ProtoBuf.ProtoReader source) {
            int num;
            // ReadFieldHeader yields the next field number, and 0 when the current message has no
            // more data, which ends the loop. The wire type from the same header is kept by the
            // reader and decides how the following Read call decodes the value.
            while ((num = source.ReadFieldHeader()) > 0) {
                long num2;
                switch (num)
                {
                    case 1:
                        // Every case repeats this lazy creation so an instance exists before the
                        // first assignment; NoteObject registers the new object with the reader
                        // before any field is stored into it.
                        if (obj == null)
                        {
                            global::RealtimeCommunication.MessageModels.ChatData chatData = new global::RealtimeCommunication.MessageModels.ChatData();
                            global::ProtoBuf.ProtoReader.NoteObject(chatData, source);
                            obj = chatData;
                        }
                        // ReadInt64 decodes according to the wire type from the header, so a
                        // sender that encodes field 1 as the varint 7 (bytes 0x08 0x07) yields
                        // StampId = 7.
                        num2 = source.ReadInt64();
                        obj.StampId = num2;
                        break;
                    case 2:
                        if (obj == null)
                        {
                            global::RealtimeCommunication.MessageModels.ChatData chatData2 = new global::RealtimeCommunication.MessageModels.ChatData();
                            global::ProtoBuf.ProtoReader.NoteObject(chatData2, source);
                            obj = chatData2;
                        }
                        num2 = source.ReadInt64();
                        obj.SymbolId = num2;
                        break;
                    case 3:
                        if (obj == null) {
                            global::RealtimeCommunication.MessageModels.ChatData chatData3 = new global::RealtimeCommunication.MessageModels.ChatData();
                            global::ProtoBuf.ProtoReader.NoteObject(chatData3, source);
                            obj = chatData3;
                        }
                        num2 = source.ReadInt64();
                        obj.ArenaSeasonId = num2;
                        break;
                    case 4:
                        if (obj == null)
                        {
                            global::RealtimeCommunication.MessageModels.ChatData chatData4 = new global::RealtimeCommunication.MessageModels.ChatData();
                            global::ProtoBuf.ProtoReader.NoteObject(chatData4, source);
                            obj = chatData4;
                        }
                        num2 = source.ReadInt64();
                        obj.ArenaHistoryId = num2;
                        break;
                    // Any field number other than 1 to 4 is kept rather than skipped:
                    // AppendExtensionData copies its raw data into obj's extension store, and a
                    // Write that ends with ProtoWriter.AppendExtensionData puts it back on the
                    // wire.
                    default:
                        {
                            if (obj == null)
                            {
                                global::RealtimeCommunication.MessageModels.ChatData chatData5 = new global::RealtimeCommunication.MessageModels.ChatData();
                                global::ProtoBuf.ProtoReader.NoteObject(chatData5, source);
                                obj = chatData5;
                            }
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }
            // A message with no fields, such as a zero-length payload, never enters a case, so
            // this step guarantees a non-null result: a fresh ChatData whose ids keep their
            // initial values.
            if (obj == null)
            {
                global::RealtimeCommunication.MessageModels.ChatData chatData6 = new global::RealtimeCommunication.MessageModels.ChatData();
                global::ProtoBuf.ProtoReader.NoteObject(chatData6, source);
                obj = chatData6;
            }
            return obj;
        }

        /// <summary>
        /// Writes ClAuthenticate fields 1 to 5 in ascending order, each only when it differs from
        /// its default, followed by any extension data kept from an earlier Read.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.ClAuthenticate obj, global::ProtoBuf.ProtoWriter dest) {
            // Only the exact ClAuthenticate type is accepted; an instance of a derived class would
            // otherwise be written as if it were the base type and lose its extra members, so
            // ThrowUnexpectedSubtype raises an exception instead.
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.ClAuthenticate))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClAuthenticate), obj.GetType());
            }
            long userId = obj.UserId;
            // A zero UserId writes nothing, so the receiver's Read never reaches case 1 and leaves
            // UserId as it was. For UserId = 42 the output is the tag byte 0x08 (field 1, varint)
            // followed by 0x2A.
            if (userId != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(userId, dest);
            }
            string version = obj.Version;
            // Null and the empty string are both omitted, so a receiver cannot tell them apart;
            // its Read leaves Version at whatever the instance already held. A non-empty value
            // goes out under tag 0x12 (field 2, length-delimited) as a length prefix and the UTF-8
            // bytes.
            if (version != null && !(version == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(version, dest);
            }
            string sessionId = obj.SessionId;
            // Same omission rule as Version, with tag 0x1A for field 3.
            if (sessionId != null && !(sessionId == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(sessionId, dest);
            }
            long townId = obj.TownId;
            // TownId and RoomId follow the UserId rule, with tag bytes 0x20 and 0x28 for fields 4
            // and 5.
            if (townId != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(townId, dest);
            }
            long roomId = obj.RoomId;
            if (roomId != 0L)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(roomId, dest);
            }
            // Extension data goes last, after the known fields, so unknown fields captured by the
            // ClAuthenticate Read below are sent back unchanged.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Mirrors the ClAuthenticate Write: fields 1, 4 and 5 are read as 64-bit integers into
        /// UserId, TownId and RoomId, and fields 2 and 3 as strings into Version and SessionId. A
        /// caller-supplied obj is updated in place and returned, so only fields present on the wire
        /// change it.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.ClAuthenticate Read(global::RealtimeCommunication.MessageModels.ClAuthenticate obj, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop ends when ReadFieldHeader returns 0. When this runs inside a nested
            // sub-item, that happens at the end of the sub-item, so reading stops at the boundary
            // of this ClAuthenticate.
            while ((num = source.ReadFieldHeader()) > 0) {
                long num2;
                string text;
                switch (num)
                {
                    case 1:
                        // Same lazy creation as in the ChatData reader: the first field seen
                        // creates and registers the instance.
                        if (obj == null)
                        {
                            global::RealtimeCommunication.MessageModels.ClAuthenticate clAuthenticate = new global::RealtimeCommunication.MessageModels.ClAuthenticate();
                            global::ProtoBuf.ProtoReader.NoteObject(clAuthenticate, source);
                            obj = clAuthenticate;
                        }
                        num2 = source.ReadInt64();
                        obj.UserId = num2;
                        break;
                    case 2:
                        if (obj == null)
                        {
                            global::RealtimeCommunication.MessageModels.ClAuthenticate clAuthenticate2 = new global::RealtimeCommunication.MessageModels.ClAuthenticate();
                            global::ProtoBuf.ProtoReader.NoteObject(clAuthenticate2, source);
                            obj = clAuthenticate2;
                        }
                        // The value is a length-prefixed UTF-8 string; the null check keeps the
                        // existing Version rather than overwriting it with null.
                        text = source.ReadString();
                        if (text != null)
                        {
                            obj.Version = text;
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            global::RealtimeCommunication.MessageModels.ClAuthenticate clAuthenticate3 = new global::RealtimeCommunication.MessageModels.ClAuthenticate();
                            global::ProtoBuf.ProtoReader.NoteObject(clAuthenticate3, source);
                            obj = clAuthenticate3;
                        }
                        // SessionId follows the same rule as Version, so a missing or null field 3
                        // leaves the previous SessionId in place.
                        text = source.ReadString();
                        if (text != null)
                        {
                            obj.SessionId = text;
                        }
                        break;
                    case 4:
                        if (obj == null)
                        {
                            global::RealtimeCommunication.MessageModels.ClAuthenticate clAuthenticate4 = new global::RealtimeCommunication.MessageModels.ClAuthenticate();
                            global::ProtoBuf.ProtoReader.NoteObject(clAuthenticate4, source);
                            obj = clAuthenticate4;
                        }
                        // Field 4 goes to TownId. As with every field here, an absent field 4
                        // leaves TownId at whatever the instance held, which for a new instance is
                        // its initial value.
                        num2 = source.ReadInt64();
                        obj.TownId = num2;
                        break;
                    case 5:
                        if (obj == null)
                        {
                            global::RealtimeCommunication.MessageModels.ClAuthenticate clAuthenticate5 = new global::RealtimeCommunication.MessageModels.ClAuthenticate();
                            global::ProtoBuf.ProtoReader.NoteObject(clAuthenticate5, source);
                            obj = clAuthenticate5;
                        }
                        num2 = source.ReadInt64();
                        obj.RoomId = num2;
                        break;
                    // Unknown field numbers, meaning anything other than 1 to 5, are stored as
                    // extension data on obj, which the Write above re-emits at the end of its
                    // output.
                    default: {
                        if (obj == null) {
                            global::RealtimeCommunication.MessageModels.ClAuthenticate clAuthenticate6 = new global::RealtimeCommunication.MessageModels.ClAuthenticate();
                            global::ProtoBuf.ProtoReader.NoteObject(clAuthenticate6, source);
                            obj = clAuthenticate6;
                        }
                        source.AppendExtensionData(obj);
                        break;
                    }
                }
            }
            // Guarantees a non-null return even for an empty message. A ClAuthenticate whose
            // fields were all defaults on the sending side is written with no fields, and it comes
            // back here as a fresh instance rather than null.
            if (obj == null) {
                global::RealtimeCommunication.MessageModels.ClAuthenticate clAuthenticate7 = new global::RealtimeCommunication.MessageModels.ClAuthenticate();
                global::ProtoBuf.ProtoReader.NoteObject(clAuthenticate7, source);
                obj = clAuthenticate7;
            }
            return obj;
        }

        /// <summary>
        /// Writes the envelope message. Field 1 carries the type code, and fields 16 to 28 carry
        /// whichever payload properties are non-null, each as a nested length-delimited message.
        /// Any extension data follows.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.ClBattleRoot obj, global::ProtoBuf.ProtoWriter dest) {
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.ClBattleRoot))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClBattleRoot), obj.GetType());
            }
            global::RealtimeCommunication.MessageModels.ClTypeCode type = obj.Type;
            // The enum value whose underlying number is 0 is skipped like any other default, so no
            // field 1 appears for it and the receiver keeps its own initial type.
            if (type != 0) {
                // The header is already in dest before the switch runs, so a type that reaches the
                // default case below throws with the field 1 header already written.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // The enum member names are not the wire values. Each case writes an explicit
                // number, for example ClTypeCodeDataDrainDamage goes out as 20 and
                // ClTypeCodeDoDataDrain as 16. Reordering or renumbering the enum in C# leaves the
                // wire format unchanged, but changing a number here breaks compatibility with
                // existing peers.
                switch (type)
                {
                    // This case maps to wire value 0 (byte 0x00). The check above skips the enum's
                    // 0 value, so this case is reached only when ClTypeCodeAuthenticate's
                    // underlying number is non-zero.
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeAuthenticate:
                        global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeSendPrivateChat:
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeSendPublicChat:
                        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    // Wire values jump from 2 to 5 here: no case writes 3 or 4.
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateUserDataForTown:
                        global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateUserMoveForTown:
                        global::ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeInitialUpdateForTown:
                        global::ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateChatMessage:
                        global::ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeCreateRoom:
                        global::ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeJoinRoom:
                        global::ProtoBuf.ProtoWriter.WriteInt32(10, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDamage:
                        global::ProtoBuf.ProtoWriter.WriteInt32(11, dest);
                        break;
                    // Wire values jump again from 11 to 16, so nothing maps to 12 to 15.
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDoDataDrain:
                        global::ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDoDataDrainByCurrency:
                        global::ProtoBuf.ProtoWriter.WriteInt32(17, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeNotEndChargeDataDrain:
                        global::ProtoBuf.ProtoWriter.WriteInt32(18, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateEnchant:
                        global::ProtoBuf.ProtoWriter.WriteInt32(19, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDataDrainDamage:
                        global::ProtoBuf.ProtoWriter.WriteInt32(20, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeAddDataDrainGauge:
                        global::ProtoBuf.ProtoWriter.WriteInt32(21, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeAddContributedPoint:
                        global::ProtoBuf.ProtoWriter.WriteInt32(22, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeToBattle:
                        global::ProtoBuf.ProtoWriter.WriteInt32(23, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleReady:
                        global::ProtoBuf.ProtoWriter.WriteInt32(24, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleDied:
                        global::ProtoBuf.ProtoWriter.WriteInt32(25, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleRevived:
                        global::ProtoBuf.ProtoWriter.WriteInt32(26, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleGiveUp:
                        global::ProtoBuf.ProtoWriter.WriteInt32(27, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateConnection:
                        global::ProtoBuf.ProtoWriter.WriteInt32(28, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeHeartbeat:
                        global::ProtoBuf.ProtoWriter.WriteInt32(29, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeLongLost:
                        global::ProtoBuf.ProtoWriter.WriteInt32(30, dest);
                        break;
                    case global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleWin:
                        global::ProtoBuf.ProtoWriter.WriteInt32(31, dest);
                        break;
                    // An enum value with no case, such as one cast from an unlisted integer, is
                    // rejected by ThrowEnumException instead of being written with an arbitrary
                    // number.
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
                        break;
                }
            }
            // Each payload is written whenever its property is non-null, and nothing compares it
            // with Type. Several payloads, or one unrelated to Type, can therefore go out in the
            // same envelope.
            global::RealtimeCommunication.MessageModels.ClAuthenticate authenticate = obj.Authenticate;
            if (authenticate != null)
            {
                // The payload field numbers are part of the wire contract. Authenticate uses 16,
                // while the payloads from CreateRoom to BattleWin use fields 19 to 28, not their
                // type codes, for example Damage in 21 while ClTypeCodeDamage is 11.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-delimited block for the nested message and returns a
                // token that must be handed to the matching EndSubItem; the nested Write runs in
                // between, and EndSubItem completes the block with its length. The tag before it
                // is the two-byte varint 0x82 0x01, since (16 << 3) | 2 is 130.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(authenticate, dest);
                // Calls the ClAuthenticate Write above, which also applies the exact-type check to
                // the nested object.
                global::RealtimeCommunication.MessageSerializer.Write(authenticate, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::RealtimeCommunication.MessageModels.ClSendPrivateChat sendPrivateChat = obj.SendPrivateChat;
            if (sendPrivateChat != null)
            {
                // Field 17 is length-delimited, giving the tag bytes 0x8A 0x01, since (17 << 3) |
                // 2 is 138.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(sendPrivateChat, dest);
                global::RealtimeCommunication.MessageSerializer.Write(sendPrivateChat, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
            }
            // Overload resolution picks the Write for ClSendPublicChatForBattle, the declared type
            // of SendPublicChat.
            global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle sendPublicChat = obj.SendPublicChat;
            if (sendPublicChat != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(sendPublicChat, dest);
                global::RealtimeCommunication.MessageSerializer.Write(sendPublicChat, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
            }
            global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle createRoom = obj.CreateRoom;
            if (createRoom != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(createRoom, dest);
                global::RealtimeCommunication.MessageSerializer.Write(createRoom, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
            }
            global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle joinRoom = obj.JoinRoom;
            if (joinRoom != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(joinRoom, dest);
                global::RealtimeCommunication.MessageSerializer.Write(joinRoom, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
            }
            global::RealtimeCommunication.MessageModels.DamageForBattle damage = obj.Damage;
            if (damage != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token6 = global::ProtoBuf.ProtoWriter.StartSubItem(damage, dest);
                global::RealtimeCommunication.MessageSerializer.Write(damage, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token6, dest);
            }
            global::RealtimeCommunication.MessageModels.DataDrainDamage dataDrainDamage = obj.DataDrainDamage;
            if (dataDrainDamage != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoWriter.StartSubItem(dataDrainDamage, dest);
                global::RealtimeCommunication.MessageSerializer.Write(dataDrainDamage, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token7, dest);
            }
            global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle updateEnchant = obj.UpdateEnchant;
            if (updateEnchant != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoWriter.StartSubItem(updateEnchant, dest);
                global::RealtimeCommunication.MessageSerializer.Write(updateEnchant, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token8, dest);
            }
            global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle addDataDrainGauge = obj.AddDataDrainGauge;
            if (addDataDrainGauge != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoWriter.StartSubItem(addDataDrainGauge, dest);
                global::RealtimeCommunication.MessageSerializer.Write(addDataDrainGauge, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token9, dest);
            }
            global::RealtimeCommunication.MessageModels.AddContributedPointForBattle addContributedPoint = obj.AddContributedPoint;
            if (addContributedPoint != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoWriter.StartSubItem(addContributedPoint, dest);
                global::RealtimeCommunication.MessageSerializer.Write(addContributedPoint, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token10, dest);
            }
            global::RealtimeCommunication.MessageModels.ClDoDataDrain doDataDrain = obj.DoDataDrain;
            if (doDataDrain != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, dest);
                // token13 is only a local name. The order of these blocks, not the token numbers,
                // fixes the output order, so DoDataDrain at field 26 still comes before LongLost
                // at 27.
                global::ProtoBuf.SubItemToken token13 = global::ProtoBuf.ProtoWriter.StartSubItem(doDataDrain, dest);
                global::RealtimeCommunication.MessageSerializer.Write(doDataDrain, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token13, dest);
            }
            global::RealtimeCommunication.MessageModels.ClLongLost longLost = obj.LongLost;
            if (longLost != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token11 = global::ProtoBuf.ProtoWriter.StartSubItem(longLost, dest);
                global::RealtimeCommunication.MessageSerializer.Write(longLost, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token11, dest);
            }
            global::RealtimeCommunication.MessageModels.ClBattleWin battleWin = obj.BattleWin;
            if (battleWin != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token12 = global::ProtoBuf.ProtoWriter.StartSubItem(battleWin, dest);
                global::RealtimeCommunication.MessageSerializer.Write(battleWin, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token12, dest);
            }
            // Extension data stored on obj is appended after field 28, so unknown envelope fields
            // are forwarded rather than lost.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
#pragma warning restore CS1591, CS0612, CS8981
