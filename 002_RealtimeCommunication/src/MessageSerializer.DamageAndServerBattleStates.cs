/*
 * Converts battle-related message models to and from the protobuf wire format using Write/Read
 * overload pairs on the partial MessageSerializer. Each Write emits fields in ascending field
 * number and skips values equal to a per-field default. Nested messages are framed with
 * StartSubItem/EndSubItem, and the overload for the nested model is chosen by its static type.
 * Each Read loops over field headers, creates its target only when it needs one, and dispatches on
 * the field number. Unknown fields are kept as extension data, and Write appends them again.
 * SvBattleRoot is the envelope: status fields 1 to 5, then one optional sub-message per payload
 * type under fields 16 to 39.
 */
using System.Collections.Generic;
using RealtimeCommunication.MessageModels;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RealtimeCommunication
{
    public sealed partial class MessageSerializer : TypeModel
    {
        /// <summary>
        /// Writes every Damage entry before any Enchant entry, so this loop order fixes the order
        /// on the wire. A null list and an empty list both write nothing, so a reader cannot tell
        /// them apart.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.DataDrainDamage obj, ProtoBuf.ProtoWriter writer)
        {
            // Requires the exact type. A subclass instance throws here instead of being written
            // with only its base fields. Every Write below that makes this check behaves the same
            // way.
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.DataDrainDamage))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.DataDrainDamage), obj.GetType());
            
            // Each element becomes its own field-1 record instead of a packed block, because
            // protobuf cannot pack sub-messages. Three damages produce three separate 0A-tagged
            // records.
            if(obj.Damage != null) foreach(global::RealtimeCommunication.MessageModels.DamageForBattle val in obj.Damage)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region. The token it returns must go to the
                // matching EndSubItem, which fixes the length once the nested Write has run. An
                // element whose body is 3 bytes goes out as 0A 03 followed by those bytes.
                ProtoBuf.SubItemToken token_Damage = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                // The DamageForBattle overload is chosen by the loop variable's static type. It
                // writes only that element's fields inside the open sub-item.
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_Damage, writer);
            }
            // Enchant entries follow as field 2, with tag 0x12. Their static type is
            // UpdateEnchantForBattle, so they go through that overload and not through the
            // EnchantForBattle Write in this file.
            if(obj.Enchant != null) foreach(global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle val in obj.Enchant)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_Enchant = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_Enchant, writer);
            }

            // Writes unknown fields captured by the default branch of Read last, after the known
            // fields. A round trip therefore keeps them, but it can move them to the end of the
            // message.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// obj is either an instance to merge into or null. The loop ends when ReadFieldHeader
        /// returns 0, which happens at the end of the message or of the enclosing sub-item.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.DataDrainDamage Read(global::RealtimeCommunication.MessageModels.DataDrainDamage obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* Damage */:
                        {
                            // Creates the instance only once a field arrives. NoteObject records
                            // it with the reader before any nested element is read into it.
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.DataDrainDamage(), reader);
                            // When obj.Damage already holds a list, the items are appended to it.
                            // Merging into an existing object therefore extends the list instead
                            // of replacing it.
                            List<global::RealtimeCommunication.MessageModels.DamageForBattle> tmp = obj.Damage;
                            if(tmp == null) tmp = new List<global::RealtimeCommunication.MessageModels.DamageForBattle>();
                            // Keeps the field number so the do/while can consume consecutive
                            // records with the same number without going back through the switch.
                            // Input with fields 1, 2, 1 re-enters this case for the second 1, and
                            // that item is added too.
                            int field = reader.FieldNumber;
                            do
                            {
                                // Reads the length prefix and limits the nested Read to that many
                                // bytes. EndSubItem then moves the reader past the element, so a
                                // nested Read cannot run into the next record.
                                ProtoBuf.SubItemToken token_Damage = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null makes every element a fresh object instead of a
                                // merge into an earlier one.
                                global::RealtimeCommunication.MessageModels.DamageForBattle item = Read((global::RealtimeCommunication.MessageModels.DamageForBattle)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token_Damage, reader);
                                tmp.Add(item);
                            }
                            while(reader.TryReadFieldHeader(field));
                        }
                        break;
                    // Mirrors the Damage case for field 2. Items are appended in arrival order to
                    // the list already held by obj.Enchant.
                    case 2 /* Enchant */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.DataDrainDamage(), reader);
                            List<global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle> tmp = obj.Enchant;
                            if(tmp == null) tmp = new List<global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle>();
                            int field = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token_Enchant = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Decoded with the UpdateEnchantForBattle overload, to match the
                                // static type used by Write.
                                global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle item = Read((global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token_Enchant, reader);
                                tmp.Add(item);
                            }
                            while(reader.TryReadFieldHeader(field));
                        }
                        break;
                    // Any other field number is kept rather than skipped, so a newer peer's extra
                    // fields survive a read and a later write of this object.
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.DataDrainDamage(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // An empty body, such as the element encoded 0A 00, never enters the loop. This line
            // then creates a blank instance, so the method never returns null.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.DataDrainDamage(), reader);
            return obj;
        }

        /// <summary>
        /// Writes six scalars as fields 1 to 6, omitting each one that equals its compared value.
        /// An instance with Identifier 5, EnchantType 0, EndDateTime 0, Amount 0, AmountType 1 and
        /// IsSpecific false encodes as just 08 05.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.EnchantForBattle obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.EnchantForBattle))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.EnchantForBattle), obj.GetType());
            // Identifier is a signed varint. A negative value takes the full ten bytes, because it
            // is not zigzag-encoded.
            if(obj.Identifier != (long)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(obj.Identifier, writer); }
            if(obj.EnchantType != (int)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(obj.EnchantType, writer); }
            // The double goes out as 8 fixed bytes under tag 0x19. Since -0.0 == 0 is true,
            // negative zero is omitted. NaN compares unequal to 0, so NaN is written.
            if(obj.EndDateTime != (double)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer); ProtoBuf.ProtoWriter.WriteDouble(obj.EndDateTime, writer); }
            // Amount is a 4-byte float under tag 0x25, with the same comparison rule as
            // EndDateTime: -0.0f is omitted and NaN is written.
            if(obj.Amount != (float)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer); ProtoBuf.ProtoWriter.WriteSingle(obj.Amount, writer); }
            // The omitted value here is 1, not 0. AmountType 1 writes nothing, while AmountType 0
            // writes 28 00.
            if(obj.AmountType != (int)1) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(obj.AmountType, writer); }
            // Written only when true, as 30 01. False produces no bytes.
            if(obj.IsSpecific) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(obj.IsSpecific, writer); }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Each case overwrites its property, so a field repeated in the input keeps its last
        /// value. A field absent from the input leaves whatever the instance already holds. For
        /// AmountType, Write omits the value 1, so reading 1 back depends on the instance starting
        /// at 1.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.EnchantForBattle Read(global::RealtimeCommunication.MessageModels.EnchantForBattle obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* Identifier */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            // Decodes the varint written by WriteInt64 as a signed 64-bit value.
                            long val = reader.ReadInt64();
                            obj.Identifier = val;
                        }
                        break;
                    case 2 /* EnchantType */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            // EnchantType is stored as sent. No range or enum check is made here.
                            int val = reader.ReadInt32();
                            obj.EnchantType = val;
                        }
                        break;
                    case 3 /* EndDateTime */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            // Expects the 8-byte fixed encoding that Write uses for EndDateTime.
                            double val = reader.ReadDouble();
                            obj.EndDateTime = val;
                        }
                        break;
                    case 4 /* Amount */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            // Expects the 4-byte fixed encoding that Write uses for Amount.
                            float val = reader.ReadSingle();
                            obj.Amount = val;
                        }
                        break;
                    case 5 /* AmountType */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            // AmountType arrives only when it differed from 1 on the sending side,
                            // for example 0 or 2. It is stored without validation.
                            int val = reader.ReadInt32();
                            obj.AmountType = val;
                        }
                        break;
                    case 6 /* IsSpecific */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            // Any field-6 record sets IsSpecific, including an explicit false sent
                            // by another encoder.
                            bool val = reader.ReadBoolean();
                            obj.IsSpecific = val;
                        }
                        break;
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                        // Unknown fields are stored on the instance so the EnchantForBattle Write
                        // can append them again.
                        reader.AppendExtensionData(obj);
                        break;
                }
            // A zero-length body yields an instance with no property assigned by this method.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
            return obj;
        }

        /// <summary>
        /// Enum values are written through an explicit map to wire numbers, not through their C#
        /// numeric values. Reordering members in C# does not change the wire. Changing these
        /// numbers breaks peers. For example, EnemyStateAfterDamageKnockDown goes out as 08 02,
        /// which is field 1, varint, value 2.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage obj, ProtoBuf.ProtoWriter writer)
        {
            // For this enum type the value is wrapped as field 1 with varint wire type. The header
            // is written before the switch picks the number.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(obj)
            {
                case global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.EnemyStateAfterDamageNone:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.EnemyStateAfterDamageKilled:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.EnemyStateAfterDamageKnockDown:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    // Reached by any value outside the three named members, for example a value
                    // cast from the integer 7.
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }
        /// <summary>
        /// Reads only the raw int32 and no field header, so the caller must already have positioned
        /// the reader on the value. The result depends only on that number.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage Read(global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage obj, ProtoBuf.ProtoReader reader)
        {
            // Serves only as a placeholder. Every value that returns is set by a case, because the
            // default case throws.
            global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage result = default(global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage);
            int num = reader.ReadInt32();
            // Wire 1 maps to EnemyStateAfterDamageKilled, whatever that member's numeric value is
            // in C#.
            switch(num)
            {
                case 0:
                    result = global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.EnemyStateAfterDamageNone;
                    break;
                case 1:
                    result = global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.EnemyStateAfterDamageKilled;
                    break;
                case 2:
                    result = global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.EnemyStateAfterDamageKnockDown;
                    break;
                default:
                    // A wire number such as 3 or -1 throws, reporting the number that was read.
                    reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage), num);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same scheme as EnemyStateAfterDamage: IdentifierTypeForBattlePlayer is 0 and
        /// IdentifierTypeForBattleEnemy is 1. Other values throw in both directions.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle obj, ProtoBuf.ProtoWriter writer)
        {
            // Uses the same field-1 varint wrapping as the EnemyStateAfterDamage writer.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(obj)
            {
                case global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle.IdentifierTypeForBattlePlayer:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle.IdentifierTypeForBattleEnemy:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }
        /// <summary>
        /// Reads the raw number with no field header. The obj argument does not affect the result.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle Read(global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle obj, ProtoBuf.ProtoReader reader)
        {
            // A placeholder only. The value returned always comes from a case.
            global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle result = default(global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle);
            int num = reader.ReadInt32();
            switch(num)
            {
                case 0:
                    result = global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle.IdentifierTypeForBattlePlayer;
                    break;
                case 1:
                    result = global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle.IdentifierTypeForBattleEnemy;
                    break;
                default:
                    // A wire value of 2 or more, or a negative one, ends here.
                    reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle), num);
                    break;
            }
            return result;
        }

        /// <summary>
        /// SignTypePositive is 0 and SignTypeNegative is 1. Other values throw in both directions.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SignType obj, ProtoBuf.ProtoWriter writer)
        {
            // Uses the same field-1 varint wrapping as the other enum writers. SignTypeNegative
            // goes out as 08 01.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(obj)
            {
                case global::RealtimeCommunication.MessageModels.SignType.SignTypePositive:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::RealtimeCommunication.MessageModels.SignType.SignTypeNegative:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }
        /// <summary>
        /// Reads the raw number with no field header, and the obj argument is ignored.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SignType Read(global::RealtimeCommunication.MessageModels.SignType obj, ProtoBuf.ProtoReader reader)
        {
            global::RealtimeCommunication.MessageModels.SignType result = default(global::RealtimeCommunication.MessageModels.SignType);
            int num = reader.ReadInt32();
            switch(num)
            {
                case 0:
                    result = global::RealtimeCommunication.MessageModels.SignType.SignTypePositive;
                    break;
                case 1:
                    result = global::RealtimeCommunication.MessageModels.SignType.SignTypeNegative;
                    break;
                default:
                    // Any number other than 0 or 1 is rejected with the value that was read.
                    reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.SignType), num);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Holds a single field. ClientNo 3 encodes as 08 03, and ClientNo 0 produces an empty
        /// body.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvAuthenticate obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.SvAuthenticate))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvAuthenticate), obj.GetType());
            if(obj.ClientNo != (int)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(obj.ClientNo, writer); }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 sets ClientNo, and anything else is kept as extension data.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvAuthenticate Read(global::RealtimeCommunication.MessageModels.SvAuthenticate obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* ClientNo */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvAuthenticate(), reader);
                            // ClientNo is read as a signed 32-bit varint with no range check.
                            int val = reader.ReadInt32();
                            obj.ClientNo = val;
                        }
                        break;
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvAuthenticate(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // An empty body, which is what ClientNo 0 produces, still yields an instance. ClientNo
            // then keeps its initial value.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvAuthenticate(), reader);
            return obj;
        }

        /// <summary>
        /// UserId 300 encodes as 08 AC 02. UserId 0 gives an empty body, so under SvBattleRoot this
        /// payload becomes 82 02 00 and is still present.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvBattleDied obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.SvBattleDied))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvBattleDied), obj.GetType());
            if(obj.UserId != (long)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(obj.UserId, writer); }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 sets UserId, and other fields are kept as extension data.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvBattleDied Read(global::RealtimeCommunication.MessageModels.SvBattleDied obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* UserId */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleDied(), reader);
                            // Uses a plain signed varint, matching WriteInt64 on the sending side.
                            long val = reader.ReadInt64();
                            obj.UserId = val;
                        }
                        break;
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleDied(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // Ensures that an empty body, with UserId 0 on the sender, still returns a non-null
            // payload.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleDied(), reader);
            return obj;
        }

        /// <summary>
        /// Same layout as SvBattleDied. Under SvBattleRoot the two are told apart only by the
        /// envelope field number, 34 here and 32 for SvBattleDied.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvBattleGiveUp obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.SvBattleGiveUp))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvBattleGiveUp), obj.GetType());
            if(obj.UserId != (long)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(obj.UserId, writer); }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 sets UserId, and other fields are kept.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvBattleGiveUp Read(global::RealtimeCommunication.MessageModels.SvBattleGiveUp obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* UserId */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleGiveUp(), reader);
                            long val = reader.ReadInt64();
                            obj.UserId = val;
                        }
                        break;
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleGiveUp(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // Returns an instance even for a zero-length body.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleGiveUp(), reader);
            return obj;
        }

        /// <summary>
        /// Same single-UserId layout, carried under SvBattleRoot field 31.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvBattleReady obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.SvBattleReady))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvBattleReady), obj.GetType());
            if(obj.UserId != (long)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(obj.UserId, writer); }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Field 1 sets UserId, and other fields are kept.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvBattleReady Read(global::RealtimeCommunication.MessageModels.SvBattleReady obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* UserId */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleReady(), reader);
                            long val = reader.ReadInt64();
                            obj.UserId = val;
                        }
                        break;
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleReady(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // Returns an instance even for a zero-length body.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleReady(), reader);
            return obj;
        }

        /// <summary>
        /// Writes each id as its own unpacked field-1 varint. Unlike the single UserId messages,
        /// zero is not skipped per element, so [0, 5] encodes as 08 00 08 05.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvBattleRevived obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.SvBattleRevived))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvBattleRevived), obj.GetType());
            if(obj.UserId != null) foreach(long val in obj.UserId)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt64(val, writer);
                }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Accepts field 1 either packed or unpacked, so input from encoders that pack repeated
        /// varints also decodes.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvBattleRevived Read(global::RealtimeCommunication.MessageModels.SvBattleRevived obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* UserId */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleRevived(), reader);
                            // When obj.UserId already holds a list, ids are appended to it instead
                            // of replacing it.
                            List<long> tmp = obj.UserId;
                            if(tmp == null) tmp = new List<long>();
                            // String wire type means packed: one length-prefixed block of
                            // back-to-back varints. 0A 02 05 07 yields 5 and 7.
                            if(reader.WireType == ProtoBuf.WireType.String)
                            {
                                ProtoBuf.SubItemToken token__UserId = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Stays true while bytes remain inside the block. The loop stops
                                // at the block boundary set by StartSubItem.
                                while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    tmp.Add(reader.ReadInt64());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token__UserId, reader);
                            }
                            else
                            {
                                // Unpacked form: 08 05 08 07 yields the same 5 and 7, with
                                // consecutive records consumed without going back through the
                                // switch.
                                int field = reader.FieldNumber;
                                do tmp.Add(reader.ReadInt64());
                                while(reader.TryReadFieldHeader(field));
                            }
                        }
                        break;
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleRevived(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // Zero ids on the wire still return an instance.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleRevived(), reader);
            return obj;
        }

        /// <summary>
        /// Writes one SvBattleRoot: each header field only when it differs from its default, then each
        /// payload that is set as a length-delimited sub-message under its own field number,
        /// then any unknown fields kept from an earlier read.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvBattleRoot obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only an exact SvBattleRoot is accepted, as in the other writers.
            if (obj.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvBattleRoot))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvBattleRoot), obj.GetType());
            }
            global::RealtimeCommunication.MessageModels.SvResultCode result = obj.Result;
            // SvResultCodeSuccess is the omitted value, so a successful envelope carries no field
            // 1 at all.
            if (result != global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeSuccess)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // The model's values are the wire numbers; an undefined value throws.
                if (global::System.Enum.IsDefined(typeof(global::RealtimeCommunication.MessageModels.SvResultCode), result)) global::ProtoBuf.ProtoWriter.WriteInt32((int)result, dest);
                else global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
            }
            string systemMessage = obj.SystemMessage;
            // Null and "" are both skipped, so a reader cannot tell an absent SystemMessage from
            // an empty one.
            if (systemMessage != null && !(systemMessage == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(systemMessage, dest);
            }
            string errorMessage = obj.ErrorMessage;
            // Same rule as SystemMessage: an empty ErrorMessage is not sent.
            if (errorMessage != null && !(errorMessage == ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(errorMessage, dest);
            }
            global::RealtimeCommunication.MessageModels.SvErrorActionCode errorAction = obj.ErrorAction;
            // SvErrorActionNeglect is the omitted value, so only other actions put a field 4 on
            // the wire.
            if (errorAction != global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionNeglect)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                // The model's values are the wire numbers; an undefined value throws.
                if (global::System.Enum.IsDefined(typeof(global::RealtimeCommunication.MessageModels.SvErrorActionCode), errorAction)) global::ProtoBuf.ProtoWriter.WriteInt32((int)errorAction, dest);
                else global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, errorAction);
            }
            global::RealtimeCommunication.MessageModels.SvTypeCode type = obj.Type;
            // SvTypeCodeAuthenticate is the omitted value. An authenticate envelope therefore has
            // no field 5, and a reader sees Type only through its own initial value.
            if (type != global::RealtimeCommunication.MessageModels.SvTypeCode.SvTypeCodeAuthenticate)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                // The model's values are the wire numbers; an undefined value throws.
                if (global::System.Enum.IsDefined(typeof(global::RealtimeCommunication.MessageModels.SvTypeCode), type)) global::ProtoBuf.ProtoWriter.WriteInt32((int)type, dest);
                else global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
            }
            global::RealtimeCommunication.MessageModels.SvAuthenticate authenticate = obj.Authenticate;
            // Payload fields start at 16, so their tags take two varint bytes. Field 16 with wire
            // type 2 is 130, which is written as 82 01.
            if (authenticate != null)
            {
                // Type and the payloads are written independently. Nothing here limits the output
                // to the payload matching Type, so every non-null payload is written.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                // Each payload block pairs its own Start and End token. Mixing tokens between
                // blocks would give the outer sub-item a wrong length.
                global::ProtoBuf.SubItemToken token16 = global::ProtoBuf.ProtoWriter.StartSubItem(authenticate, dest);
                Write(authenticate, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token16, dest);
            }
            global::RealtimeCommunication.MessageModels.SvSendPrivateChat sendPrivateChat = obj.SendPrivateChat;
            if (sendPrivateChat != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token17 = global::ProtoBuf.ProtoWriter.StartSubItem(sendPrivateChat, dest);
                Write(sendPrivateChat, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token17, dest);
            }
            global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle publicChatWasDelivered = obj.PublicChatWasDelivered;
            if (publicChatWasDelivered != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token18 = global::ProtoBuf.ProtoWriter.StartSubItem(publicChatWasDelivered, dest);
                Write(publicChatWasDelivered, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token18, dest);
            }
            global::RealtimeCommunication.MessageModels.SvUpdateChatMessage updateChatMessage = obj.UpdateChatMessage;
            // Each payload is written by the overload for its static type, inside its own length
            // prefix.
            if (updateChatMessage != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token19 = global::ProtoBuf.ProtoWriter.StartSubItem(updateChatMessage, dest);
                Write(updateChatMessage, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token19, dest);
            }
            global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle sendPublicChat = obj.SendPublicChat;
            if (sendPublicChat != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token20 = global::ProtoBuf.ProtoWriter.StartSubItem(sendPublicChat, dest);
                Write(sendPublicChat, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token20, dest);
            }
            global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle createRoom = obj.CreateRoom;
            // A present but empty payload still writes its tag and a 00 length, so the reader can
            // see that the room payload was sent.
            if (createRoom != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token21 = global::ProtoBuf.ProtoWriter.StartSubItem(createRoom, dest);
                Write(createRoom, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token21, dest);
            }
            global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle joinRoom = obj.JoinRoom;
            if (joinRoom != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token22 = global::ProtoBuf.ProtoWriter.StartSubItem(joinRoom, dest);
                Write(joinRoom, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token22, dest);
            }
            global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle hadJoined = obj.HadJoined;
            if (hadJoined != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token23 = global::ProtoBuf.ProtoWriter.StartSubItem(hadJoined, dest);
                Write(hadJoined, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token23, dest);
            }
            global::RealtimeCommunication.MessageModels.SvHasLeft hasLeft = obj.HasLeft;
            if (hasLeft != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token24 = global::ProtoBuf.ProtoWriter.StartSubItem(hasLeft, dest);
                Write(hasLeft, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token24, dest);
            }
            global::RealtimeCommunication.MessageModels.DamageForBattle damage = obj.Damage;
            // Field 25 carries one DamageForBattle. By contrast, field 35 below wraps lists of
            // damages and enchants.
            if (damage != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token25 = global::ProtoBuf.ProtoWriter.StartSubItem(damage, dest);
                Write(damage, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token25, dest);
            }
            global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle chargedDataDrain = obj.ChargedDataDrain;
            if (chargedDataDrain != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token26 = global::ProtoBuf.ProtoWriter.StartSubItem(chargedDataDrain, dest);
                Write(chargedDataDrain, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token26, dest);
            }
            global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle invokeDataDrain = obj.InvokeDataDrain;
            if (invokeDataDrain != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token27 = global::ProtoBuf.ProtoWriter.StartSubItem(invokeDataDrain, dest);
                Write(invokeDataDrain, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token27, dest);
            }
            global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle updateEnchant = obj.UpdateEnchant;
            // Field 28 carries a single UpdateEnchantForBattle, written by the same overload that
            // DataDrainDamage uses for its list entries.
            if (updateEnchant != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token28 = global::ProtoBuf.ProtoWriter.StartSubItem(updateEnchant, dest);
                Write(updateEnchant, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token28, dest);
            }
            global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle addDataDrainGauge = obj.AddDataDrainGauge;
            if (addDataDrainGauge != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token29 = global::ProtoBuf.ProtoWriter.StartSubItem(addDataDrainGauge, dest);
                Write(addDataDrainGauge, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token29, dest);
            }
            global::RealtimeCommunication.MessageModels.AddContributedPointForBattle addContributedPoint = obj.AddContributedPoint;
            if (addContributedPoint != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token30 = global::ProtoBuf.ProtoWriter.StartSubItem(addContributedPoint, dest);
                Write(addContributedPoint, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token30, dest);
            }
            global::RealtimeCommunication.MessageModels.SvBattleReady battleReady = obj.BattleReady;
            if (battleReady != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token31 = global::ProtoBuf.ProtoWriter.StartSubItem(battleReady, dest);
                Write(battleReady, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token31, dest);
            }
            global::RealtimeCommunication.MessageModels.SvBattleDied battleDied = obj.BattleDied;
            // For example, SvBattleDied with UserId 0 writes 82 02 00: the tag for field 32, then
            // a zero length.
            if (battleDied != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token32 = global::ProtoBuf.ProtoWriter.StartSubItem(battleDied, dest);
                Write(battleDied, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token32, dest);
            }
            global::RealtimeCommunication.MessageModels.SvBattleRevived battleRevived = obj.BattleRevived;
            // The revived ids are written unpacked inside this sub-item, as the SvBattleRevived
            // overload shows.
            if (battleRevived != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token33 = global::ProtoBuf.ProtoWriter.StartSubItem(battleRevived, dest);
                Write(battleRevived, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token33, dest);
            }
            global::RealtimeCommunication.MessageModels.SvBattleGiveUp battleGiveUp = obj.BattleGiveUp;
            if (battleGiveUp != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token34 = global::ProtoBuf.ProtoWriter.StartSubItem(battleGiveUp, dest);
                Write(battleGiveUp, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token34, dest);
            }
            global::RealtimeCommunication.MessageModels.DataDrainDamage dataDrainDamage = obj.DataDrainDamage;
            // Nests a further level: this sub-item contains its own field-1 and field-2 sub-items
            // for each list element.
            if (dataDrainDamage != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token35 = global::ProtoBuf.ProtoWriter.StartSubItem(dataDrainDamage, dest);
                Write(dataDrainDamage, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token35, dest);
            }
            global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain notEndChargeDataDrain = obj.NotEndChargeDataDrain;
            if (notEndChargeDataDrain != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token36 = global::ProtoBuf.ProtoWriter.StartSubItem(notEndChargeDataDrain, dest);
                Write(notEndChargeDataDrain, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token36, dest);
            }
            global::RealtimeCommunication.MessageModels.SvDoDataDrain doDataDrain = obj.DoDataDrain;
            if (doDataDrain != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token37 = global::ProtoBuf.ProtoWriter.StartSubItem(doDataDrain, dest);
                Write(doDataDrain, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token37, dest);
            }
            global::RealtimeCommunication.MessageModels.SvHeartbeat heartbeat = obj.Heartbeat;
            // Heartbeat uses its own overload inside field 38. Its bytes are framed by this block
            // only.
            if (heartbeat != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token38 = global::ProtoBuf.ProtoWriter.StartSubItem(heartbeat, dest);
                Write(heartbeat, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token38, dest);
            }
            global::RealtimeCommunication.MessageModels.SvBattleWin battleWin = obj.BattleWin;
            // Field 39 is the highest payload number written here. Its tag is 314, written as BA
            // 02.
            if (battleWin != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token39 = global::ProtoBuf.ProtoWriter.StartSubItem(battleWin, dest);
                Write(battleWin, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token39, dest);
            }
            // Extension data kept from an earlier read goes after every known field, including the
            // payloads.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
}
