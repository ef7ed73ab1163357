/*
 * Serializes chat messages and a town envelope to and from the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write overload emits only non-default fields,
 * each as a field header followed by its value. Nested messages such as ChatData are written as
 * length-delimited sub-items between StartSubItem and EndSubItem. Each Read overload loops over
 * field headers, creating the target object the first time it needs one. It merges known fields
 * into that object and keeps unknown fields as extension data, which the matching Write emits
 * again after its own fields.
 */
namespace RealtimeCommunication {
    using global::RealtimeCommunication.MessageModels;
    
    
    public sealed partial class MessageSerializer : global::ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// Emits the fields of a ClSendPrivateChat in ascending field-number order: 1, 2, 4, 5, 6,
        /// 7 and 8. Each field is written only when it holds a non-default value, so an object with
        /// every member at zero, null or empty produces just whatever extension data it carries.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.ClSendPrivateChat a, global::ProtoBuf.ProtoWriter b) {
            // The check compares exact runtime types, so a subclass instance is rejected instead
            // of being written with only the base fields. That would otherwise silently drop the
            // subclass's own data.
            if (((object)(a.GetType()) != typeof(global::RealtimeCommunication.MessageModels.ClSendPrivateChat))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClSendPrivateChat), a.GetType());
            }
            // A zero UserId is not written at all, and a reader then keeps the constructor's
            // value. For example, UserId 42 writes tag byte 0x08 (field 1, varint) followed by
            // 0x2A. A negative value such as -1 goes through WriteInt64 as a plain varint and
            // takes ten bytes.
            long val = a.UserId;
            if ((val != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, b);
            }
            // Null and empty strings are both skipped, so a reader cannot tell them apart. Either
            // one comes back as whatever value the ClSendPrivateChat constructor gives Message.
            string val1 = a.Message;
            if ((val1 == null)) {
            }
            else {
                if ((val1 != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(val1, b);
                }
            }
            // In this message Data is field 4, and this writer emits no field 3. A null Data
            // writes nothing. Otherwise the header uses WireType.String because the nested
            // ChatData travels as a length-prefixed block.
            global::RealtimeCommunication.MessageModels.ChatData val2 = a.Data;
            if ((val2 == null)) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                // The token from StartSubItem must be handed back to EndSubItem after the nested
                // Write has produced the body, so the writer can fix the block's length. Writing
                // other fields between the two calls would place them inside the ChatData block.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
                // Calls the ChatData overload of Write, which writes into the same writer b inside
                // the open sub-item.
                Write(val2, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            // Name is field 5 here but field 4 in both public chat messages. Values copied between
            // these types must be mapped by property, not by field number.
            string val3 = a.Name;
            if ((val3 == null)) {
            }
            else {
                if ((val3 != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(val3, b);
                }
            }
            // FriendId uses field 6 with the same null-or-empty skip as Message. The public town
            // chat uses the same number for its FriendId.
            string val4 = a.FriendId;
            if ((val4 == null)) {
            }
            else {
                if ((val4 != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(val4, b);
                }
            }
            // The long local val is reused for BaseType and JobId. Each is tested against zero on
            // its own, so a zero BaseType does not affect whether JobId is written.
            val = a.BaseType;
            if ((val != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, b);
            }
            // JobId is field 8, the highest number this writer emits, and it comes last before the
            // extension data.
            val = a.JobId;
            if ((val != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt64(val, b);
            }
            // Writes any unknown fields that an earlier Read stored on this object, after all
            // known fields. A message that passes through a Read and then a Write keeps fields
            // this code does not map.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        
        /// <summary>
        /// Fills an existing ClSendPrivateChat when a is non-null, so Read merges into it rather
        /// than replacing it. Otherwise it creates one on first need. Fields may arrive in any
        /// order, and a field that appears twice is applied twice, so scalars and strings take the
        /// last value.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.ClSendPrivateChat Read(global::RealtimeCommunication.MessageModels.ClSendPrivateChat a, global::ProtoBuf.ProtoReader b) {
            int num;
            // ReadFieldHeader returns the next field number, and the loop stops once it returns
            // zero or less. That happens at the end of the message or at the end of the enclosing
            // sub-item when this object is nested.
            while (((num = b.ReadFieldHeader()) > 0)) {
                if ((num != 1)) {
                }
                else {
                    // The object is created only when a field is actually read, and NoteObject
                    // registers it with the reader. The same null test repeats in every branch
                    // because any field may arrive first.
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPrivateChat obj = new global::RealtimeCommunication.MessageModels.ClSendPrivateChat();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // A UserId of zero on the wire is assigned like any other value. Only the
                    // writer skips zeros, and a reader simply never sees them.
                    long val = b.ReadInt64();
                    a.UserId = val;
                    continue;
                }
                if ((num != 2)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPrivateChat obj1 = new global::RealtimeCommunication.MessageModels.ClSendPrivateChat();
                        global::ProtoBuf.ProtoReader.NoteObject(obj1, b);
                        a = obj1;
                    }
                    string val1 = b.ReadString();
                    // Message is assigned only when the read result is non-null. Otherwise it
                    // keeps its current or constructor value.
                    if ((val1 != null)) {
                        a.Message = val1;
                    }
                    continue;
                }
                if ((num != 4)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPrivateChat obj2 = new global::RealtimeCommunication.MessageModels.ClSendPrivateChat();
                        global::ProtoBuf.ProtoReader.NoteObject(obj2, b);
                        a = obj2;
                    }
                    // The current Data is handed to the ChatData Read, so a second field 4 in the
                    // same message merges into the first ChatData instead of starting a fresh one.
                    global::RealtimeCommunication.MessageModels.ChatData val2 = a.Data;
                    // StartSubItem limits the reader to the length-prefixed block. The nested
                    // Read's loop then ends at the block's end instead of consuming this message's
                    // remaining fields.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    global::RealtimeCommunication.MessageModels.ChatData val3 = Read(val2, b);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    global::RealtimeCommunication.MessageModels.ChatData val4 = val3;
                    // Data is replaced only by a non-null result. When the nested Read returns the
                    // same object it was given, this assignment leaves Data unchanged.
                    if ((val4 != null)) {
                        a.Data = val4;
                    }
                    continue;
                }
                if ((num != 5)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPrivateChat obj3 = new global::RealtimeCommunication.MessageModels.ClSendPrivateChat();
                        global::ProtoBuf.ProtoReader.NoteObject(obj3, b);
                        a = obj3;
                    }
                    string val5 = b.ReadString();
                    if ((val5 != null)) {
                        a.Name = val5;
                    }
                    continue;
                }
                if ((num != 6)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPrivateChat obj4 = new global::RealtimeCommunication.MessageModels.ClSendPrivateChat();
                        global::ProtoBuf.ProtoReader.NoteObject(obj4, b);
                        a = obj4;
                    }
                    string val6 = b.ReadString();
                    if ((val6 != null)) {
                        a.FriendId = val6;
                    }
                    continue;
                }
                if ((num != 7)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPrivateChat obj5 = new global::RealtimeCommunication.MessageModels.ClSendPrivateChat();
                        global::ProtoBuf.ProtoReader.NoteObject(obj5, b);
                        a = obj5;
                    }
                    // BaseType and JobId both use ReadInt64, the counterpart of the writer's
                    // WriteInt64, so a ten-byte negative varint reads back as the same negative
                    // long.
                    long val7 = b.ReadInt64();
                    a.BaseType = val7;
                    continue;
                }
                if ((num != 8)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPrivateChat obj6 = new global::RealtimeCommunication.MessageModels.ClSendPrivateChat();
                        global::ProtoBuf.ProtoReader.NoteObject(obj6, b);
                        a = obj6;
                    }
                    long val8 = b.ReadInt64();
                    a.JobId = val8;
                    continue;
                }
                // Any field number without a branch, including 3 or numbers above 8, reaches this
                // point. The raw field is stored on the object through AppendExtensionData instead
                // of being dropped, and the object is created first if no known field came
                // earlier.
                if ((a == null)) {
                    global::RealtimeCommunication.MessageModels.ClSendPrivateChat obj7 = new global::RealtimeCommunication.MessageModels.ClSendPrivateChat();
                    global::ProtoBuf.ProtoReader.NoteObject(obj7, b);
                    a = obj7;
                }
                b.AppendExtensionData(a);
            }
            // Input with no fields, or only unknown ones already handled above, still returns a
            // new ClSendPrivateChat rather than null, so callers get a non-null result.
            if ((a == null)) {
                global::RealtimeCommunication.MessageModels.ClSendPrivateChat obj8 = new global::RealtimeCommunication.MessageModels.ClSendPrivateChat();
                global::ProtoBuf.ProtoReader.NoteObject(obj8, b);
                a = obj8;
            }
            return a;
        }
        
        /// <summary>
        /// Writes a battle public chat using fields 1 to 4: Category, Message, Data and Name.
        /// Unlike the town variant it has no FriendId, BaseType or JobId. The Category mapping to
        /// wire values 0, 1 and 2 must match the switch in the battle Read below.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle a, global::ProtoBuf.ProtoWriter b) {
            if (((object)(a.GetType()) != typeof(global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle), a.GetType());
            }
            global::RealtimeCommunication.MessageModels.ChatCategoryForBattle val = a.Category;
            // ChatCategoryForBattleSystem is 0 and is never written, so a reader that gets no
            // field 1 keeps the constructor's Category. Because of the outer check, the zero
            // branch inside can never run.
            if ((val != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                global::RealtimeCommunication.MessageModels.ChatCategoryForBattle val1 = val;
                if ((val1 == 0)) {
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
                }
                else {
                    if ((val1 == global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattlePlayer)) {
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
                    }
                    else {
                        if ((val1 == global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleHitokoto)) {
                            global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
                        }
                        else {
                            // A value outside ChatCategoryForBattleSystem,
                            // ChatCategoryForBattlePlayer and ChatCategoryForBattleHitokoto throws
                            // here, after field header 1 is already written. The writer's output is
                            // then incomplete.
                            global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val1);
                        }
                    }
                }
            }
            // Message is field 2 here, as in the other two chat types, with the same null-or-empty
            // skip.
            string val2 = a.Message;
            if ((val2 == null)) {
            }
            else {
                if ((val2 != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(val2, b);
                }
            }
            // Data is field 3 in this message, not 4 as in ClSendPrivateChat. It is written as a
            // length-delimited ChatData sub-item only when non-null.
            global::RealtimeCommunication.MessageModels.ChatData val3 = a.Data;
            if ((val3 == null)) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val3, b);
                Write(val3, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            // Name is field 4 and is the last known field of this message.
            string val4 = a.Name;
            if ((val4 == null)) {
            }
            else {
                if ((val4 != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(val4, b);
                }
            }
            // Unknown fields stored by an earlier Read are written back after Name.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        
        /// <summary>
        /// Reads a battle chat, merging into a when it is given and creating the object on first
        /// need. Field numbers 1 to 4 are mapped and everything else is kept as extension data.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle Read(global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle a, global::ProtoBuf.ProtoReader b) {
            int num;
            while (((num = b.ReadFieldHeader()) > 0)) {
                if ((num != 1)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle obj = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // val starts at the enum's default and is replaced by one of three members.
                    // For example, wire value 1 becomes ChatCategoryForBattlePlayer and wire value
                    // 2 becomes ChatCategoryForBattleHitokoto.
                    global::RealtimeCommunication.MessageModels.ChatCategoryForBattle val = default(global::RealtimeCommunication.MessageModels.ChatCategoryForBattle);
                    int num1 = b.ReadInt32();
                    if ((num1 == 0)) {
                        val = global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleSystem;
                    }
                    else {
                        if ((num1 == 1)) {
                            val = global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattlePlayer;
                        }
                        else {
                            if ((num1 == 2)) {
                                val = global::RealtimeCommunication.MessageModels.ChatCategoryForBattle.ChatCategoryForBattleHitokoto;
                            }
                            else {
                                // A wire value outside 0 to 2, such as 3, throws through the
                                // reader. Category is not assigned, and the read stops there.
                                b.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.ChatCategoryForBattle), num1);
                            }
                        }
                    }
                    global::RealtimeCommunication.MessageModels.ChatCategoryForBattle val2 = val;
                    // An explicit field 1 with value 0 is assigned as ChatCategoryForBattleSystem,
                    // even though this class's writer does not emit it.
                    a.Category = val2;
                    continue;
                }
                if ((num != 2)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle obj1 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj1, b);
                        a = obj1;
                    }
                    // ReadString consumes the length-prefixed UTF-8 text, and a non-null result
                    // overwrites Message.
                    string val3 = b.ReadString();
                    if ((val3 != null)) {
                        a.Message = val3;
                    }
                    continue;
                }
                if ((num != 3)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle obj2 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj2, b);
                        a = obj2;
                    }
                    // Merges a repeated field 3 into the Data already present, in the same way as
                    // the private chat reader.
                    global::RealtimeCommunication.MessageModels.ChatData val4 = a.Data;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    global::RealtimeCommunication.MessageModels.ChatData val5 = Read(val4, b);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    global::RealtimeCommunication.MessageModels.ChatData val6 = val5;
                    if ((val6 != null)) {
                        a.Data = val6;
                    }
                    continue;
                }
                if ((num != 4)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle obj3 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj3, b);
                        a = obj3;
                    }
                    string val7 = b.ReadString();
                    if ((val7 != null)) {
                        a.Name = val7;
                    }
                    continue;
                }
                // Field numbers 5 and above land here, for example the 6, 7 and 8 that the town
                // variant writes. They are kept as extension data instead of mapped properties.
                if ((a == null)) {
                    global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle obj4 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle();
                    global::ProtoBuf.ProtoReader.NoteObject(obj4, b);
                    a = obj4;
                }
                b.AppendExtensionData(a);
            }
            // An empty message yields a fresh ClSendPublicChatForBattle instead of null.
            if ((a == null)) {
                global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle obj5 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle();
                global::ProtoBuf.ProtoReader.NoteObject(obj5, b);
                a = obj5;
            }
            return a;
        }
        
        /// <summary>
        /// Writes a town public chat using fields 1, 2, 3, 4, 6, 7 and 8. Field 5 is left unused,
        /// and FriendId, BaseType and JobId keep the same numbers as in ClSendPrivateChat.
        /// Category's wire mapping uses 0 for ChatCategoryForTownInTown and 1 for
        /// ChatCategoryForTownHitokoto.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown a, global::ProtoBuf.ProtoWriter b) {
            if (((object)(a.GetType()) != typeof(global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown), a.GetType());
            }
            global::RealtimeCommunication.MessageModels.ChatCategoryForTown val = a.Category;
            // Town category is skipped when it equals ChatCategoryForTownHitokoto, not when it is
            // zero, so ChatCategoryForTownHitokoto is the default on the wire.
            // ChatCategoryForTownHitokoto writes as 1 and ChatCategoryForTownInTown as 0, so a
            // ChatCategoryForTownInTown category is always written explicitly as field 1 with
            // value 0.
            if ((val != global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                global::RealtimeCommunication.MessageModels.ChatCategoryForTown val1 = val;
                // ChatCategoryForTownInTown is enum value 0 and is written as wire value 0. This
                // branch runs only because ChatCategoryForTownHitokoto, not zero, is the value that
                // gets skipped.
                if ((val1 == 0)) {
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
                }
                else {
                    if ((val1 == global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto)) {
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
                    }
                    else {
                        // Any Category other than the two mapped members throws here, after field
                        // header 1 is already written.
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val1);
                    }
                }
            }
            // Message is field 2, skipped when null or empty.
            string val2 = a.Message;
            if ((val2 == null)) {
            }
            else {
                if ((val2 != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(val2, b);
                }
            }
            // Data is field 3, as in the battle variant, and is written as a ChatData sub-item
            // only when non-null.
            global::RealtimeCommunication.MessageModels.ChatData val3 = a.Data;
            if ((val3 == null)) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val3, b);
                Write(val3, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            string val4 = a.Name;
            if ((val4 == null)) {
            }
            else {
                if ((val4 != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(val4, b);
                }
            }
            // FriendId jumps to field 6, so a reader of this message sees no field 5.
            string val5 = a.FriendId;
            if ((val5 == null)) {
            }
            else {
                if ((val5 != "")) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
                    global::ProtoBuf.ProtoWriter.WriteString(val5, b);
                }
            }
            // The long local val6 holds BaseType and is then reused for JobId. Each value is
            // written only when it is non-zero.
            long val6 = a.BaseType;
            if ((val6 != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt64(val6, b);
            }
            val6 = a.JobId;
            if ((val6 != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt64(val6, b);
            }
            // Extension data kept from a previous Read is written after JobId.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        
        /// <summary>
        /// Reads a town public chat. It merges into a when given, otherwise creates the object when
        /// the first field arrives, and stores unmapped numbers such as 5 as extension data.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown Read(global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown a, global::ProtoBuf.ProtoReader b) {
            int num;
            while (((num = b.ReadFieldHeader()) > 0)) {
                if ((num != 1)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown obj = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // The enum local starts at its default and is then set from the wire value.
                    global::RealtimeCommunication.MessageModels.ChatCategoryForTown val = default(global::RealtimeCommunication.MessageModels.ChatCategoryForTown);
                    int num1 = b.ReadInt32();
                    // Wire value 0 maps to ChatCategoryForTownInTown and wire value 1 maps to
                    // ChatCategoryForTownHitokoto. A message with no field 1 leaves Category at
                    // whatever the constructor set, so a matching default is needed for
                    // ChatCategoryForTownHitokoto to round-trip.
                    if ((num1 == 0)) {
                        val = global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownInTown;
                    }
                    else {
                        if ((num1 == 1)) {
                            val = global::RealtimeCommunication.MessageModels.ChatCategoryForTown.ChatCategoryForTownHitokoto;
                        }
                        else {
                            // A wire value such as 2, which the battle category accepts, throws
                            // here because only 0 and 1 are mapped for the town category.
                            b.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.ChatCategoryForTown), num1);
                        }
                    }
                    global::RealtimeCommunication.MessageModels.ChatCategoryForTown val2 = val;
                    a.Category = val2;
                    continue;
                }
                if ((num != 2)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown obj1 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown();
                        global::ProtoBuf.ProtoReader.NoteObject(obj1, b);
                        a = obj1;
                    }
                    string val3 = b.ReadString();
                    if ((val3 != null)) {
                        a.Message = val3;
                    }
                    continue;
                }
                if ((num != 3)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown obj2 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown();
                        global::ProtoBuf.ProtoReader.NoteObject(obj2, b);
                        a = obj2;
                    }
                    // The existing Data is passed to the nested Read so repeated field 3 blocks
                    // merge into one ChatData.
                    global::RealtimeCommunication.MessageModels.ChatData val4 = a.Data;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                    global::RealtimeCommunication.MessageModels.ChatData val5 = Read(val4, b);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                    global::RealtimeCommunication.MessageModels.ChatData val6 = val5;
                    if ((val6 != null)) {
                        a.Data = val6;
                    }
                    continue;
                }
                if ((num != 4)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown obj3 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown();
                        global::ProtoBuf.ProtoReader.NoteObject(obj3, b);
                        a = obj3;
                    }
                    string val7 = b.ReadString();
                    if ((val7 != null)) {
                        a.Name = val7;
                    }
                    continue;
                }
                // FriendId is read from field 6, matching the writer's numbering.
                if ((num != 6)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown obj4 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown();
                        global::ProtoBuf.ProtoReader.NoteObject(obj4, b);
                        a = obj4;
                    }
                    string val8 = b.ReadString();
                    if ((val8 != null)) {
                        a.FriendId = val8;
                    }
                    continue;
                }
                if ((num != 7)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown obj5 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown();
                        global::ProtoBuf.ProtoReader.NoteObject(obj5, b);
                        a = obj5;
                    }
                    // BaseType is field 7 and JobId field 8, read as 64-bit varints. Zero values
                    // seldom appear because the writer skips them.
                    long val9 = b.ReadInt64();
                    a.BaseType = val9;
                    continue;
                }
                if ((num != 8)) {
                }
                else {
                    if ((a == null)) {
                        global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown obj6 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown();
                        global::ProtoBuf.ProtoReader.NoteObject(obj6, b);
                        a = obj6;
                    }
                    long val10 = b.ReadInt64();
                    a.JobId = val10;
                    continue;
                }
                // Unmapped fields, including field 5, are appended to the object's extension data
                // so a later Write can emit them again.
                if ((a == null)) {
                    global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown obj7 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown();
                    global::ProtoBuf.ProtoReader.NoteObject(obj7, b);
                    a = obj7;
                }
                b.AppendExtensionData(a);
            }
            // An empty message still returns a new ClSendPublicChatForTown.
            if ((a == null)) {
                global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown obj8 = new global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown();
                global::ProtoBuf.ProtoReader.NoteObject(obj8, b);
                a = obj8;
            }
            return a;
        }
        
        /// <summary>
        /// Writes the town root envelope. It holds Type as field 1 and up to five nested payloads
        /// as fields 16 to 20. The writer does not tie Type to the payload: every non-null payload
        /// is written, whatever Type holds.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.ClTownRoot a, global::ProtoBuf.ProtoWriter b) {
            if (((object)(a.GetType()) != typeof(global::RealtimeCommunication.MessageModels.ClTownRoot))) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClTownRoot), a.GetType());
            }
            // A zero Type is skipped entirely, so the reader sees no field 1 and keeps the
            // constructor's Type. The `val1 == 0` branch inside is therefore reached only by a
            // non-zero value, which it does not match.
            global::RealtimeCommunication.MessageModels.ClTypeCode val = a.Type;
            if ((val != 0)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                global::RealtimeCommunication.MessageModels.ClTypeCode val1 = val;
                // The wire numbers are explicit and sparse, for example
                // ClTypeCodeUpdateUserDataForTown is 5 and ClTypeCodeDoDataDrain is 16. Changing an
                // enum member's value in C# does not change the bytes written. Only editing this
                // table does, and a matching reader must agree with it.
                if ((val1 == 0)) {
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
                }
                else {
                    if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeSendPrivateChat)) {
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
                    }
                    else {
                        if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeSendPublicChat)) {
                            global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
                        }
                        else {
                            if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateUserDataForTown)) {
                                global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
                            }
                            else {
                                if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateUserMoveForTown)) {
                                    global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
                                }
                                else {
                                    if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeInitialUpdateForTown)) {
                                        global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
                                    }
                                    else {
                                        if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateChatMessage)) {
                                            global::ProtoBuf.ProtoWriter.WriteInt32(8, b);
                                        }
                                        else {
                                            if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeCreateRoom)) {
                                                global::ProtoBuf.ProtoWriter.WriteInt32(9, b);
                                            }
                                            else {
                                                if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeJoinRoom)) {
                                                    global::ProtoBuf.ProtoWriter.WriteInt32(10, b);
                                                }
                                                else {
                                                    if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDamage)) {
                                                        global::ProtoBuf.ProtoWriter.WriteInt32(11, b);
                                                    }
                                                    else {
                                                        if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDoDataDrain)) {
                                                            global::ProtoBuf.ProtoWriter.WriteInt32(16, b);
                                                        }
                                                        else {
                                                            if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateEnchant)) {
                                                                global::ProtoBuf.ProtoWriter.WriteInt32(19, b);
                                                            }
                                                            else {
                                                                if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDataDrainDamage)) {
                                                                    global::ProtoBuf.ProtoWriter.WriteInt32(20, b);
                                                                }
                                                                else {
                                                                    if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeAddDataDrainGauge)) {
                                                                        global::ProtoBuf.ProtoWriter.WriteInt32(21, b);
                                                                    }
                                                                    else {
                                                                        if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeAddContributedPoint)) {
                                                                            global::ProtoBuf.ProtoWriter.WriteInt32(22, b);
                                                                        }
                                                                        else {
                                                                            if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeToBattle)) {
                                                                                global::ProtoBuf.ProtoWriter.WriteInt32(23, b);
                                                                            }
                                                                            else {
                                                                                if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleReady)) {
                                                                                    global::ProtoBuf.ProtoWriter.WriteInt32(24, b);
                                                                                }
                                                                                else {
                                                                                    if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleDied)) {
                                                                                        global::ProtoBuf.ProtoWriter.WriteInt32(25, b);
                                                                                    }
                                                                                    else {
                                                                                        if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleRevived)) {
                                                                                            global::ProtoBuf.ProtoWriter.WriteInt32(26, b);
                                                                                        }
                                                                                        else {
                                                                                            if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleGiveUp)) {
                                                                                                global::ProtoBuf.ProtoWriter.WriteInt32(27, b);
                                                                                            }
                                                                                            else {
                                                                                                if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateConnection)) {
                                                                                                    global::ProtoBuf.ProtoWriter.WriteInt32(28, b);
                                                                                                }
                                                                                                else {
                                                                                                    if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeHeartbeat)) {
                                                                                                        global::ProtoBuf.ProtoWriter.WriteInt32(29, b);
                                                                                                    }
                                                                                                    else {
                                                                                                        if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeLongLost)) {
                                                                                                            global::ProtoBuf.ProtoWriter.WriteInt32(30, b);
                                                                                                        }
                                                                                                        else {
                                                                                                            if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleWin)) {
                                                                                                                global::ProtoBuf.ProtoWriter.WriteInt32(31, b);
                                                                                                            }
                                                                                                            else {
                                                                                                                // ClTypeCodeDoDataDrainByCurrency and
                                                                                                                // ClTypeCodeNotEndChargeDataDrain are tested last
                                                                                                                // but write 17 and 18, between
                                                                                                                // ClTypeCodeDoDataDrain's 16 and
                                                                                                                // ClTypeCodeUpdateEnchant's 19. The order of the
                                                                                                                // tests does not change the number written. No
                                                                                                                // member in this chain writes 3, 4 or 12 to 15.
                                                                                                                if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDoDataDrainByCurrency)) {
                                                                                                                    global::ProtoBuf.ProtoWriter.WriteInt32(17, b);
                                                                                                                }
                                                                                                                else {
                                                                                                                    if ((val1 == global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeNotEndChargeDataDrain)) {
                                                                                                                        global::ProtoBuf.ProtoWriter.WriteInt32(18, b);
                                                                                                                    }
                                                                                                                    else {
                                                                                                                        // A ClTypeCode with no branch above throws after
                                                                                                                        // field header 1 is already written.
                                                                                                                        global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val1);
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Authenticate is field 16, the first nested payload. Field numbers above 15 need a
            // two-byte tag: (16 << 3) | 2 is 130, written as the varint bytes 0x82 0x01.
            global::RealtimeCommunication.MessageModels.ClAuthenticate val2 = a.Authenticate;
            if ((val2 == null)) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val2, b);
                Write(val2, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            // UpdateUserDataForTown is field 17, written as a UserDataForTown sub-item only when
            // non-null.
            global::RealtimeCommunication.MessageModels.UserDataForTown val3 = a.UpdateUserDataForTown;
            if ((val3 == null)) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(val3, b);
                Write(val3, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token1, b);
            }
            // UpdateUserMoveForTown is field 18. Each payload gets its own token, and that token
            // is closed before the next payload starts.
            global::RealtimeCommunication.MessageModels.UserMoveForTown val4 = a.UpdateUserMoveForTown;
            if ((val4 == null)) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(val4, b);
                Write(val4, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, b);
            }
            // SendPrivateChat is field 19, with tag bytes 0x9A 0x01. Its own Data becomes a second
            // level of nesting, a sub-item inside this sub-item.
            global::RealtimeCommunication.MessageModels.ClSendPrivateChat val5 = a.SendPrivateChat;
            if ((val5 == null)) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(val5, b);
                Write(val5, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token3, b);
            }
            // SendPublicChat is field 20 and uses the town variant, ClSendPublicChatForTown. A
            // ClSendPublicChatForBattle cannot be carried by this property.
            global::RealtimeCommunication.MessageModels.ClSendPublicChatForTown val6 = a.SendPublicChat;
            if ((val6 == null)) {
            }
            else {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(val6, b);
                Write(val6, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token4, b);
            }
            // Unknown root fields kept from an earlier Read are written after all five payloads.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
