using System.Collections.Generic;
using RealtimeCommunication.MessageModels;
using ProtoBuf;
using ProtoBuf.Meta;
namespace RealtimeCommunication
{
    public sealed partial class MessageSerializer : TypeModel
    {
        /// <summary>
        /// Writes DataDrainDamage as a sequence of fields: each Damage entry as field 1, then each
        /// Enchant entry as field 2, then any unknown fields kept from an earlier read. Field
        /// numbers and wire types here must match the reader below and any peer.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.DataDrainDamage obj, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted. A subclass would carry members this writer knows
            // nothing of, so it throws instead of silently dropping them.
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.DataDrainDamage))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.DataDrainDamage), obj.GetType());
            
            // A null list and an empty list look the same on the wire: no field 1 at all. After a
            // round trip the reader cannot tell them apart.
            if(obj.Damage != null) foreach(global::RealtimeCommunication.MessageModels.DamageForBattle val in obj.Damage)
            {
                // WireType.String means length-delimited. Each DamageForBattle goes out as its own
                // length-prefixed sub-message under a repeated field 1 header.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // The token from StartSubItem must go to the matching EndSubItem. That call fixes
                // up the length prefix, so the nested Write must not leave the sub-message open.
                ProtoBuf.SubItemToken token_Damage = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_Damage, writer);
            }
            if(obj.Enchant != null) foreach(global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle val in obj.Enchant)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token_Enchant = ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                Write(val, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_Enchant, writer);
            }

            // Re-emits fields that the reader could not map, after the known fields, so a message
            // from a peer with more fields survives a read and write cycle.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads fields in any order until the message or sub-message ends. A non-null obj is
        /// filled in place. Otherwise one instance is created on the first field and then reused.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.DataDrainDamage Read(global::RealtimeCommunication.MessageModels.DataDrainDamage obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-message. That is
            // the only exit from this loop.
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* Damage */:
                        {
                            // The instance is created lazily and registered with NoteObject, so
                            // the reader's object tracking sees it before any nested data is read
                            // into it.
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.DataDrainDamage(), reader);
                            List<global::RealtimeCommunication.MessageModels.DamageForBattle> tmp = obj.Damage;
                            if(tmp == null) tmp = new List<global::RealtimeCommunication.MessageModels.DamageForBattle>();
                            // A repeated field usually arrives as consecutive records with the
                            // same number. TryReadFieldHeader takes the next header only when it
                            // matches this field. So a run of field 1 records is read in one pass,
                            // and any other header is left for the outer switch.
                            int field = reader.FieldNumber;
                            do
                            {
                                // Each entry is length-prefixed. EndSubItem checks that the nested
                                // Read consumed exactly that length before the next header is
                                // read.
                                ProtoBuf.SubItemToken token_Damage = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::RealtimeCommunication.MessageModels.DamageForBattle item = Read((global::RealtimeCommunication.MessageModels.DamageForBattle)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token_Damage, reader);
                                tmp.Add(item);
                            }
                            while(reader.TryReadFieldHeader(field));
                        }
                        break;
                    case 2 /* Enchant */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.DataDrainDamage(), reader);
                            List<global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle> tmp = obj.Enchant;
                            if(tmp == null) tmp = new List<global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle>();
                            int field = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token_Enchant = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle item = Read((global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token_Enchant, reader);
                                tmp.Add(item);
                            }
                            while(reader.TryReadFieldHeader(field));
                        }
                        break;
                    // Unknown field numbers are stored on the object, not discarded, so Write can
                    // append them again.
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.DataDrainDamage(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            // A message with no fields still yields an empty instance, never null.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.DataDrainDamage(), reader);
            return obj;
        }

        /// <summary>
        /// Every field equal to its default is omitted, so a zero value and an absent field are the
        /// same on the wire. For example, Identifier 0 produces no bytes at all.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.EnchantForBattle obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.EnchantForBattle))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.EnchantForBattle), obj.GetType());
            if(obj.Identifier != (long)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(obj.Identifier, writer); }
            if(obj.EnchantType != (int)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(obj.EnchantType, writer); }
            // EndDateTime is a raw 8-byte double. -0.0 compares equal to 0, so it is not written
            // and reads back as +0.0. NaN compares unequal, so it is written.
            if(obj.EndDateTime != (double)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, writer); ProtoBuf.ProtoWriter.WriteDouble(obj.EndDateTime, writer); }
            // Amount is a raw 4-byte float and follows the same zero and NaN rules as EndDateTime.
            if(obj.Amount != (float)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer); ProtoBuf.ProtoWriter.WriteSingle(obj.Amount, writer); }
            // The default for AmountType is 1, not 0. A value of 1 is omitted, and Read leaves the
            // property untouched when field 5 is absent. So 1 only comes back if a fresh
            // EnchantForBattle starts with AmountType 1. A value of 0 is written.
            if(obj.AmountType != (int)1) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(obj.AmountType, writer); }
            // False is omitted. Only true goes out, as the varint 1.
            if(obj.IsSpecific) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(obj.IsSpecific, writer); }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Fields missing from the message keep whatever value the instance already has, whether
        /// that is its initial value or a value on a passed-in obj.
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
                            long val = reader.ReadInt64();
                            obj.Identifier = val;
                        }
                        break;
                    case 2 /* EnchantType */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            int val = reader.ReadInt32();
                            obj.EnchantType = val;
                        }
                        break;
                    case 3 /* EndDateTime */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            double val = reader.ReadDouble();
                            obj.EndDateTime = val;
                        }
                        break;
                    case 4 /* Amount */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            float val = reader.ReadSingle();
                            obj.Amount = val;
                        }
                        break;
                    case 5 /* AmountType */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            int val = reader.ReadInt32();
                            obj.AmountType = val;
                        }
                        break;
                    case 6 /* IsSpecific */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                            bool val = reader.ReadBoolean();
                            obj.IsSpecific = val;
                        }
                        break;
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.EnchantForBattle(), reader);
            return obj;
        }

        /// <summary>
        /// Enum values are written through an explicit map to wire numbers, not through their C#
        /// numeric values. Reordering members in C# does not change the wire. Changing these
        /// numbers breaks peers. For example, Damaged goes out as 08 02, which is field 1, varint,
        /// value 2.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage obj, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(obj)
            {
                case global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.Died:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.Bp0:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.Damaged:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                // A value outside the map cannot be represented, so the writer throws instead of
                // sending an arbitrary number.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }
        /// <summary>
        /// Unlike Write, this takes no field header. The caller has already positioned the reader
        /// at the varint value. The obj argument is ignored.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage Read(global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage obj, ProtoBuf.ProtoReader reader)
        {
            // The default is returned only on a matched case. An unmapped number throws before the
            // return is reached.
            global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage result = default(global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage);
            int num = reader.ReadInt32();
            switch(num)
            {
                case 0:
                    result = global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.Died;
                    break;
                case 1:
                    result = global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.Bp0;
                    break;
                case 2:
                    result = global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage.Damaged;
                    break;
                default:
                    // A wire number this side has no member for, such as 3, is an error rather
                    // than a silently defaulted state.
                    reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.EnemyStateAfterDamage), num);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same scheme as EnemyStateAfterDamage: Mission is 0 and Event is 1. Other values throw in
        /// both directions.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle obj, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(obj)
            {
                case global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle.Mission:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle.Event:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }
        private static global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle Read(global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle obj, ProtoBuf.ProtoReader reader)
        {
            global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle result = default(global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle);
            int num = reader.ReadInt32();
            switch(num)
            {
                case 0:
                    result = global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle.Mission;
                    break;
                case 1:
                    result = global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle.Event;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.IdentifierTypeForBattle), num);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Increase is 0 and Decrease is 1. Other values throw in both directions.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SignType obj, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(obj)
            {
                case global::RealtimeCommunication.MessageModels.SignType.Increase:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::RealtimeCommunication.MessageModels.SignType.Decrease:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }
        }
        private static global::RealtimeCommunication.MessageModels.SignType Read(global::RealtimeCommunication.MessageModels.SignType obj, ProtoBuf.ProtoReader reader)
        {
            global::RealtimeCommunication.MessageModels.SignType result = default(global::RealtimeCommunication.MessageModels.SignType);
            int num = reader.ReadInt32();
            switch(num)
            {
                case 0:
                    result = global::RealtimeCommunication.MessageModels.SignType.Increase;
                    break;
                case 1:
                    result = global::RealtimeCommunication.MessageModels.SignType.Decrease;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.SignType), num);
                    break;
            }
            return result;
        }

        private static void Write(global::RealtimeCommunication.MessageModels.SvAuthenticate obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.SvAuthenticate))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvAuthenticate), obj.GetType());
            // ClientNo is a plain int32 varint, not zigzag. A negative number therefore takes 10
            // bytes on the wire.
            if(obj.ClientNo != (int)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(obj.ClientNo, writer); }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::RealtimeCommunication.MessageModels.SvAuthenticate Read(global::RealtimeCommunication.MessageModels.SvAuthenticate obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* ClientNo */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvAuthenticate(), reader);
                            int val = reader.ReadInt32();
                            obj.ClientNo = val;
                        }
                        break;
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvAuthenticate(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvAuthenticate(), reader);
            return obj;
        }

        private static void Write(global::RealtimeCommunication.MessageModels.SvBattleDied obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.SvBattleDied))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvBattleDied), obj.GetType());
            // UserId 0 is not written, so a message for user 0 cannot be told apart from one with
            // no user.
            if(obj.UserId != (long)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(obj.UserId, writer); }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::RealtimeCommunication.MessageModels.SvBattleDied Read(global::RealtimeCommunication.MessageModels.SvBattleDied obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* UserId */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleDied(), reader);
                            long val = reader.ReadInt64();
                            obj.UserId = val;
                        }
                        break;
                    default:
                        if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleDied(), reader);
                        reader.AppendExtensionData(obj);
                        break;
                }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleDied(), reader);
            return obj;
        }

        private static void Write(global::RealtimeCommunication.MessageModels.SvBattleGiveUp obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.SvBattleGiveUp))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvBattleGiveUp), obj.GetType());
            if(obj.UserId != (long)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(obj.UserId, writer); }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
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
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleGiveUp(), reader);
            return obj;
        }

        private static void Write(global::RealtimeCommunication.MessageModels.SvBattleReady obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.SvBattleReady))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvBattleReady), obj.GetType());
            if(obj.UserId != (long)0) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(obj.UserId, writer); }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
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
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleReady(), reader);
            return obj;
        }

        private static void Write(global::RealtimeCommunication.MessageModels.SvBattleRevived obj, ProtoBuf.ProtoWriter writer)
        {
            if(!object.ReferenceEquals(obj.GetType(), typeof(global::RealtimeCommunication.MessageModels.SvBattleRevived))) ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvBattleRevived), obj.GetType());
            // Each id is written unpacked, with its own header. For example, ids 5 and 7 give 08
            // 05 08 07.
            if(obj.UserId != null) foreach(long val in obj.UserId)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt64(val, writer);
                }

            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        private static global::RealtimeCommunication.MessageModels.SvBattleRevived Read(global::RealtimeCommunication.MessageModels.SvBattleRevived obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
                switch(num)
                {
                    case 1 /* UserId */:
                        {
                            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleRevived(), reader);
                            List<long> tmp = obj.UserId;
                            if(tmp == null) tmp = new List<long>();
                            // Peers may also send the packed form, a single length-delimited block
                            // of varints. For example, 0A 02 05 07 carries the same ids 5 and 7.
                            // The reader accepts both.
                            if(reader.WireType == ProtoBuf.WireType.String)
                            {
                                ProtoBuf.SubItemToken token__UserId = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // HasSubValue stops at the end of the packed block. An empty block
                                // adds no ids.
                                while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    tmp.Add(reader.ReadInt64());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token__UserId, reader);
                            }
                            else
                            {
                                // Unpacked form: keep reading while the next header is again field
                                // 1.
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
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::RealtimeCommunication.MessageModels.SvBattleRevived(), reader);
            return obj;
        }
    }
}
