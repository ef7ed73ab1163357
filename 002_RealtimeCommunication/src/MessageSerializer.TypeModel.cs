/*
 * Converts the realtime message models to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter. The base TypeModel gets an integer key for a type from GetKeyImpl
 * and passes that key into Serialize or Deserialize, where a switch routes the boxed object to a
 * typed Write or Read overload for one message type. The Read overloads loop over field headers,
 * create the target object on the first field if none was passed in, assign each known field
 * number to its property and keep any other field as extension data. The Write overload emits each
 * field only when it differs from a fixed default value, then appends stored extension data. The
 * ReadBoxed helpers check a boxed argument for null before casting, substituting default(T), and
 * then call the typed Read. The keys in knownTypes and in both switches must agree, because a key
 * is the only link between a type and its code path.
 */
using System;

using RealtimeCommunication;
using RealtimeCommunication.MessageModels;

using ProtoBuf;

namespace RealtimeCommunication
{
    public sealed partial class MessageSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills a UserDataForTown from the current message and returns it. A non-null instance has
        /// its properties overwritten in place, which lets Deserialize merge into an existing
        /// object; a null instance is replaced by a new one as soon as the first header arrives.
        /// Field numbers 1 to 13 and 16 to 27 map to properties, and every other number is kept as
        /// extension data instead of being dropped.
        /// </summary>
        private static RealtimeCommunication.MessageModels.UserDataForTown Read(RealtimeCommunication.MessageModels.UserDataForTown instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number and returns 0 at the end of the
            // message, which ends the loop; each header's value has to be consumed before the next
            // header is requested.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Each case reads its value with the reader call that matches the field's wire
                // type; a field number with no case leaves the switch without hitting continue and
                // reaches the extension-data path below.
                switch (num)
                {
                    case 1:
                        {
                            // The object is created lazily so that a null instance is replaced
                            // only when data actually arrives; the same guard is repeated in every
                            // case because any field can come first in the stream.
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                // NoteObject registers the new object with the reader before any
                                // of its fields are set, which protobuf-net uses for reference
                                // tracking; it runs only for objects created here, not for one
                                // passed in by the caller.
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // If field 1 appears more than once in the stream, each later value
                            // overwrites the earlier one, so the last occurrence wins, as protobuf
                            // expects for scalar fields.
                            long val = source.ReadInt64();
                            instance.UserId = val;
                        }
                        // continue jumps straight to the next header and skips the extension-data
                        // step, which only unmatched field numbers should reach.
                        continue;
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            // No range or validity check is applied to any of these longs;
                            // whatever value the varint decodes to is stored as is, negative
                            // numbers included.
                            instance.Rank = val;
                        }
                        continue;
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.TitleId = val;
                        }
                        continue;
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.WeaponId = val;
                        }
                        continue;
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.TopArmorId = val;
                        }
                        continue;
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.BottomArmorId = val;
                        }
                        continue;
                    case 7:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.HeadArmorId = val;
                        }
                        continue;
                    case 8:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.BackArmorId = val;
                        }
                        continue;
                    case 9:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.CharacterFormId = val;
                        }
                        continue;
                    case 10:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.BackArmorLocatePoint = val;
                        }
                        continue;
                    case 11:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.HeadArmorLocatePoint = val;
                        }
                        continue;
                    case 12:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.HeadArmorVisibleTop = val;
                        }
                        continue;
                    case 13:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.SituationNumber = val;
                        }
                        continue;
                    // Field numbers jump from 13 to 16, so a field 14 or 15 in the stream has no
                    // case and is kept as extension data rather than assigned to a property.
                    case 16:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // ReadString decodes the length-prefixed UTF-8 text of field 16.
                            string val = source.ReadString();
                            // The guard leaves Name unchanged if the reader yields null; an empty
                            // string is not null and is still assigned, replacing any previous
                            // name.
                            if (val != null)
                            {
                                instance.Name = val;
                            }
                        }
                        continue;
                    case 17:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            // Fields 17 to 26 are read exactly like the equipment ids above: one
                            // varint long each, stored without conversion.
                            instance.BaseType = val;
                        }
                        continue;
                    case 18:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.BodySize = val;
                        }
                        continue;
                    case 19:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.BustSize = val;
                        }
                        continue;
                    case 20:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.HairColor = val;
                        }
                        continue;
                    case 21:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.SkinColor = val;
                        }
                        continue;
                    case 22:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.EyeColor = val;
                        }
                        continue;
                    case 23:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.PatternColor = val;
                        }
                        continue;
                    case 24:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.HairId = val;
                        }
                        continue;
                    case 25:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.FaceId = val;
                        }
                        continue;
                    case 26:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.PatternTextureId = val;
                        }
                        continue;
                    case 27:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Field 27 and field 16 are the only string fields this Read handles;
                            // every other case here reads an int64.
                            string val = source.ReadString();
                            if (val != null)
                            {
                                // As with Name, a null from the reader keeps whatever FriendId the
                                // instance already holds.
                                instance.FriendId = val;
                            }
                        }
                        continue;
                }
                // Reached only for field numbers without a case; the instance has to exist first
                // because the unknown field's bytes are stored on it.
                if (instance == null)
                {
                    instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // AppendExtensionData consumes the unknown field's value and keeps its raw bytes
                // on the instance, so the header loop stays aligned and the field can be written
                // back out later instead of being lost.
                source.AppendExtensionData(instance);
            }
            // An empty message produces no headers at all, so this last guard still hands back a
            // fresh object. Example: zero bytes of input and a null instance give a new
            // UserDataForTown holding only its constructor's values, never null.
            if (instance == null)
            {
                instance = new global::RealtimeCommunication.MessageModels.UserDataForTown();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Writes a UserMoveForTown as protobuf fields 1 to 6, leaving out every field whose value
        /// equals its default, and then appends any stored extension data.
        /// </summary>
        private static void Write(RealtimeCommunication.MessageModels.UserMoveForTown instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted; a derived object would carry members this method
            // does not write, so ThrowUnexpectedSubtype raises an exception instead of silently
            // writing a partial message.
            if (((object)instance).GetType() != typeof(RealtimeCommunication.MessageModels.UserMoveForTown))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RealtimeCommunication.MessageModels.UserMoveForTown), ((object)instance).GetType());
            }
            // UserId uses -1, not 0, as the value that is left off the wire, so a reader that sees
            // no field 1 keeps whatever UserId the constructed object has. Example: UserId 5
            // writes header byte 0x08 (field 1 shifted left by 3, wire type 0) followed by the
            // varint 0x05.
            long num = instance.UserId;
            if (num != -1)
            {
                // Variant stores the long as a plain varint, not zigzag; a negative value other
                // than the skipped -1 therefore takes ten bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
            }
            float num2 = instance.TargetPositionX;
            // A float equal to 0f is skipped; since -0f == 0f, negative zero is skipped as well,
            // while NaN compares unequal to everything and is always written.
            if (num2 != 0f)
            {
                // Fixed32 stores the float as four little-endian bytes; the header for field 2 is
                // (2 << 3) | 5 = 21, written as the single byte 0x15.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(num2, dest);
            }
            float num3 = instance.TargetPositionY;
            if (num3 != 0f)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(num3, dest);
            }
            float num4 = instance.TargetPositionZ;
            if (num4 != 0f)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(num4, dest);
            }
            // MoveSpeed's default is 1f rather than 0f: a speed of exactly 1 is never sent, while
            // a speed of 0 is.
            float num5 = instance.MoveSpeed;
            // Because Read never assigns an absent field, a reader gets 1f back only if the object
            // it reads into already holds 1f.
            if (num5 != 1f)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(num5, dest);
            }
            // ActionNumber 0 is omitted like the positions; any other value, negative included,
            // goes out as a varint under field 6.
            long num6 = instance.ActionNumber;
            if (num6 != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(num6, dest);
            }
            // Extension data goes last, after the known fields, so unknown fields kept by Read are
            // sent on unchanged; protobuf readers accept fields in any order.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Counterpart of the Write above: reads fields 1 to 6 into instance, creating it on the
        /// first header if it is null. Fields missing from the stream, including those Write
        /// skipped for holding their default, are never assigned, so their values come from the
        /// constructor or from the object passed in.
        /// </summary>
        private static RealtimeCommunication.MessageModels.UserMoveForTown Read(RealtimeCommunication.MessageModels.UserMoveForTown instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // The loop ends when ReadFieldHeader returns 0 at the end of the message; each pass
            // consumes exactly one field.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserMoveForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Field 1 is decoded from a varint; a UserId of -1 never reaches this
                            // line from the Write above, because that value is left off the wire.
                            long val = source.ReadInt64();
                            instance.UserId = val;
                        }
                        continue;
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserMoveForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // ReadSingle reads the four Fixed32 bytes that WriteSingle produced;
                            // fields 2 to 5 all share this path.
                            float val = source.ReadSingle();
                            instance.TargetPositionX = val;
                        }
                        continue;
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserMoveForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            float val = source.ReadSingle();
                            instance.TargetPositionY = val;
                        }
                        continue;
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserMoveForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            float val = source.ReadSingle();
                            instance.TargetPositionZ = val;
                        }
                        continue;
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserMoveForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            float val = source.ReadSingle();
                            // MoveSpeed is assigned only when field 5 was present, that is, when
                            // the writer's value was anything other than 1f.
                            instance.MoveSpeed = val;
                        }
                        continue;
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new global::RealtimeCommunication.MessageModels.UserMoveForTown();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            long val = source.ReadInt64();
                            instance.ActionNumber = val;
                        }
                        continue;
                }
                // Any field number above 6, or otherwise unmatched, is stored as extension data on
                // the instance, and Write appends it again at the end.
                if (instance == null)
                {
                    instance = new global::RealtimeCommunication.MessageModels.UserMoveForTown();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
            }
            // With no fields at all the result is still a new instance. Example: a move whose
            // values all equal their defaults and that has no extension data writes zero bytes,
            // and reading those zero bytes back gives a freshly constructed UserMoveForTown.
            if (instance == null)
            {
                instance = new global::RealtimeCommunication.MessageModels.UserMoveForTown();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }

        /// <summary>
        /// Looks up the integer key for a type in knownTypes. The base TypeModel passes this key
        /// back into Serialize and Deserialize, so each entry must equal the case number that
        /// handles that type in both switches.
        /// </summary>
        protected override int GetKeyImpl(Type type)
        {
            int result;
            if (knownTypes.TryGetValue(type, out result))
            {
                return result;
            }
            // -1 marks a type this model does not handle; it matches no case in Serialize and
            // falls to the null-returning default in Deserialize.
            return -1;
        }

        /// <summary>
        /// Routes a boxed value to the typed Write overload that key selects. The cast in each case
        /// throws InvalidCastException if value is not the type tied to that key, so key and value
        /// must come from the same lookup. The key itself is never written; only the field numbers
        /// inside each Write reach the wire.
        /// </summary>
        protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest)
        {
            // There is no default branch: a key outside 0 to 54 writes nothing and raises no
            // error.
            switch (key)
            {
                case 0:
                    Write((RealtimeCommunication.MessageModels.AddContributedPointAction)value, dest);
                    break;
                case 1:
                    Write((RealtimeCommunication.MessageModels.AddContributedPointForBattle)value, dest);
                    break;
                case 2:
                    Write((RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle)value, dest);
                    break;
                case 3:
                    Write((RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby)value, dest);
                    break;
                case 4:
                    Write((RealtimeCommunication.MessageModels.ChatCategoryForBattle)value, dest);
                    break;
                case 5:
                    Write((RealtimeCommunication.MessageModels.ChatCategoryForTown)value, dest);
                    break;
                case 6:
                    Write((RealtimeCommunication.MessageModels.ChatData)value, dest);
                    break;
                case 7:
                    Write((RealtimeCommunication.MessageModels.ClAuthenticate)value, dest);
                    break;
                case 8:
                    Write((RealtimeCommunication.MessageModels.ClBattleRoot)value, dest);
                    break;
                case 9:
                    Write((RealtimeCommunication.MessageModels.ClBattleWin)value, dest);
                    break;
                case 10:
                    Write((RealtimeCommunication.MessageModels.ClCreateRoomForBattle)value, dest);
                    break;
                case 11:
                    Write((RealtimeCommunication.MessageModels.ClEnemyDataForBattle)value, dest);
                    break;
                case 12:
                    Write((RealtimeCommunication.MessageModels.ClJoinRoomForBattle)value, dest);
                    break;
                case 13:
                    Write((RealtimeCommunication.MessageModels.ClLongLost)value, dest);
                    break;
                case 14:
                    Write((RealtimeCommunication.MessageModels.ClSendPrivateChat)value, dest);
                    break;
                case 15:
                    Write((RealtimeCommunication.MessageModels.ClSendPublicChatForBattle)value, dest);
                    break;
                case 16:
                    Write((RealtimeCommunication.MessageModels.ClSendPublicChatForTown)value, dest);
                    break;
                case 17:
                    Write((RealtimeCommunication.MessageModels.ClTownRoot)value, dest);
                    break;
                case 18:
                    Write((RealtimeCommunication.MessageModels.ClTypeCode)value, dest);
                    break;
                case 19:
                    Write((RealtimeCommunication.MessageModels.DamageForBattle)value, dest);
                    break;
                case 20:
                    Write((RealtimeCommunication.MessageModels.DataDrainDamage)value, dest);
                    break;
                case 21:
                    Write((RealtimeCommunication.MessageModels.EnchantForBattle)value, dest);
                    break;
                case 22:
                    Write((RealtimeCommunication.MessageModels.EnemyStateAfterDamage)value, dest);
                    break;
                case 23:
                    Write((RealtimeCommunication.MessageModels.IdentifierTypeForBattle)value, dest);
                    break;
                case 24:
                    Write((RealtimeCommunication.MessageModels.SignType)value, dest);
                    break;
                case 25:
                    Write((RealtimeCommunication.MessageModels.SvAuthenticate)value, dest);
                    break;
                case 26:
                    Write((RealtimeCommunication.MessageModels.SvBattleDied)value, dest);
                    break;
                case 27:
                    Write((RealtimeCommunication.MessageModels.SvBattleGiveUp)value, dest);
                    break;
                case 28:
                    Write((RealtimeCommunication.MessageModels.SvBattleReady)value, dest);
                    break;
                case 29:
                    Write((RealtimeCommunication.MessageModels.SvBattleRevived)value, dest);
                    break;
                case 30:
                    Write((RealtimeCommunication.MessageModels.SvBattleRoot)value, dest);
                    break;
                case 31:
                    Write((RealtimeCommunication.MessageModels.SvBattleWin)value, dest);
                    break;
                case 32:
                    Write((RealtimeCommunication.MessageModels.SvCreateRoomForBattle)value, dest);
                    break;
                case 33:
                    Write((RealtimeCommunication.MessageModels.SvDoDataDrain)value, dest);
                    break;
                case 34:
                    Write((RealtimeCommunication.MessageModels.SvErrorActionCode)value, dest);
                    break;
                case 35:
                    Write((RealtimeCommunication.MessageModels.SvHadJoinedInBattle)value, dest);
                    break;
                case 36:
                    Write((RealtimeCommunication.MessageModels.SvHasLeft)value, dest);
                    break;
                case 37:
                    Write((RealtimeCommunication.MessageModels.SvHeartbeat)value, dest);
                    break;
                case 38:
                    Write((RealtimeCommunication.MessageModels.SvInitialSyncForTown)value, dest);
                    break;
                case 39:
                    Write((RealtimeCommunication.MessageModels.SvJoinRoomForBattle)value, dest);
                    break;
                case 40:
                    Write((RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered)value, dest);
                    break;
                case 41:
                    Write((RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle)value, dest);
                    break;
                case 42:
                    Write((RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown)value, dest);
                    break;
                case 43:
                    Write((RealtimeCommunication.MessageModels.SvReceiveYell)value, dest);
                    break;
                case 44:
                    Write((RealtimeCommunication.MessageModels.SvResultCode)value, dest);
                    break;
                case 45:
                    Write((RealtimeCommunication.MessageModels.SvSendPrivateChat)value, dest);
                    break;
                case 46:
                    Write((RealtimeCommunication.MessageModels.SvSendPublicChatForBattle)value, dest);
                    break;
                case 47:
                    Write((RealtimeCommunication.MessageModels.SvSendPublicChatForTown)value, dest);
                    break;
                case 48:
                    Write((RealtimeCommunication.MessageModels.SvTownRoot)value, dest);
                    break;
                case 49:
                    Write((RealtimeCommunication.MessageModels.SvTypeCode)value, dest);
                    break;
                case 50:
                    Write((RealtimeCommunication.MessageModels.SvUpdateChatMessage)value, dest);
                    break;
                case 51:
                    Write((RealtimeCommunication.MessageModels.UpdateEnchantForBattle)value, dest);
                    break;
                case 52:
                    Write((RealtimeCommunication.MessageModels.UserDataForBattleLobby)value, dest);
                    break;
                case 53:
                    // The UserDataForTown writer called here must use the same field numbers and
                    // wire types that the Read above expects, or values end up in the wrong
                    // properties or in extension data.
                    Write((RealtimeCommunication.MessageModels.UserDataForTown)value, dest);
                    break;
                case 54:
                    // Key 54 goes to the UserMoveForTown Write above, with its per-field defaults.
                    Write((RealtimeCommunication.MessageModels.UserMoveForTown)value, dest);
                    break;
            }
        }

        /// <summary>
        /// Routes to the typed Read for key and passes value through, so reading can fill an
        /// existing object instead of always building a new one. Unlike Serialize, this switch has
        /// a default branch.
        /// </summary>
        protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
        {
            switch (key)
            {
                // Ten keys (0, 4, 5, 18, 22, 23, 24, 34, 44 and 49) go through a ReadBoxed helper
                // that checks value for null before casting; the rest cast value directly.
                case 0:
                    return ReadBoxedAddContributedPointAction(value, source);
                case 1:
                    return Read((RealtimeCommunication.MessageModels.AddContributedPointForBattle)value, source);
                case 2:
                    return Read((RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle)value, source);
                case 3:
                    return Read((RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby)value, source);
                case 4:
                    return ReadBoxedChatCategoryForBattle(value, source);
                case 5:
                    return ReadBoxedChatCategoryForTown(value, source);
                case 6:
                    return Read((RealtimeCommunication.MessageModels.ChatData)value, source);
                case 7:
                    return Read((RealtimeCommunication.MessageModels.ClAuthenticate)value, source);
                case 8:
                    return Read((RealtimeCommunication.MessageModels.ClBattleRoot)value, source);
                case 9:
                    return Read((RealtimeCommunication.MessageModels.ClBattleWin)value, source);
                case 10:
                    return Read((RealtimeCommunication.MessageModels.ClCreateRoomForBattle)value, source);
                case 11:
                    return Read((RealtimeCommunication.MessageModels.ClEnemyDataForBattle)value, source);
                case 12:
                    return Read((RealtimeCommunication.MessageModels.ClJoinRoomForBattle)value, source);
                case 13:
                    return Read((RealtimeCommunication.MessageModels.ClLongLost)value, source);
                case 14:
                    return Read((RealtimeCommunication.MessageModels.ClSendPrivateChat)value, source);
                case 15:
                    return Read((RealtimeCommunication.MessageModels.ClSendPublicChatForBattle)value, source);
                case 16:
                    return Read((RealtimeCommunication.MessageModels.ClSendPublicChatForTown)value, source);
                case 17:
                    return Read((RealtimeCommunication.MessageModels.ClTownRoot)value, source);
                case 18:
                    return ReadBoxedClTypeCode(value, source);
                case 19:
                    return Read((RealtimeCommunication.MessageModels.DamageForBattle)value, source);
                case 20:
                    return Read((RealtimeCommunication.MessageModels.DataDrainDamage)value, source);
                case 21:
                    return Read((RealtimeCommunication.MessageModels.EnchantForBattle)value, source);
                case 22:
                    return ReadBoxedEnemyStateAfterDamage(value, source);
                case 23:
                    return ReadBoxedIdentifierTypeForBattle(value, source);
                case 24:
                    return ReadBoxedSignType(value, source);
                case 25:
                    return Read((RealtimeCommunication.MessageModels.SvAuthenticate)value, source);
                case 26:
                    return Read((RealtimeCommunication.MessageModels.SvBattleDied)value, source);
                case 27:
                    return Read((RealtimeCommunication.MessageModels.SvBattleGiveUp)value, source);
                case 28:
                    return Read((RealtimeCommunication.MessageModels.SvBattleReady)value, source);
                case 29:
                    return Read((RealtimeCommunication.MessageModels.SvBattleRevived)value, source);
                case 30:
                    return Read((RealtimeCommunication.MessageModels.SvBattleRoot)value, source);
                case 31:
                    return Read((RealtimeCommunication.MessageModels.SvBattleWin)value, source);
                case 32:
                    return Read((RealtimeCommunication.MessageModels.SvCreateRoomForBattle)value, source);
                case 33:
                    return Read((RealtimeCommunication.MessageModels.SvDoDataDrain)value, source);
                case 34:
                    return ReadBoxedSvErrorActionCode(value, source);
                case 35:
                    return Read((RealtimeCommunication.MessageModels.SvHadJoinedInBattle)value, source);
                case 36:
                    return Read((RealtimeCommunication.MessageModels.SvHasLeft)value, source);
                case 37:
                    return Read((RealtimeCommunication.MessageModels.SvHeartbeat)value, source);
                case 38:
                    return Read((RealtimeCommunication.MessageModels.SvInitialSyncForTown)value, source);
                case 39:
                    return Read((RealtimeCommunication.MessageModels.SvJoinRoomForBattle)value, source);
                case 40:
                    return Read((RealtimeCommunication.MessageModels.SvPrivateChatWasDelivered)value, source);
                case 41:
                    return Read((RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle)value, source);
                case 42:
                    return Read((RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForTown)value, source);
                case 43:
                    return Read((RealtimeCommunication.MessageModels.SvReceiveYell)value, source);
                case 44:
                    return ReadBoxedSvResultCode(value, source);
                case 45:
                    return Read((RealtimeCommunication.MessageModels.SvSendPrivateChat)value, source);
                case 46:
                    return Read((RealtimeCommunication.MessageModels.SvSendPublicChatForBattle)value, source);
                case 47:
                    return Read((RealtimeCommunication.MessageModels.SvSendPublicChatForTown)value, source);
                case 48:
                    return Read((RealtimeCommunication.MessageModels.SvTownRoot)value, source);
                case 49:
                    return ReadBoxedSvTypeCode(value, source);
                case 50:
                    return Read((RealtimeCommunication.MessageModels.SvUpdateChatMessage)value, source);
                case 51:
                    return Read((RealtimeCommunication.MessageModels.UpdateEnchantForBattle)value, source);
                case 52:
                    return Read((RealtimeCommunication.MessageModels.UserDataForBattleLobby)value, source);
                case 53:
                    // UserDataForTown is a reference type, so a null value stays null through the
                    // cast and Read builds a fresh object, while a non-null one is filled in
                    // place.
                    return Read((RealtimeCommunication.MessageModels.UserDataForTown)value, source);
                case 54:
                    return Read((RealtimeCommunication.MessageModels.UserMoveForTown)value, source);
                // A key with no case, including the -1 that GetKeyImpl returns for unknown types,
                // yields null rather than an exception.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Unpacks value before calling the typed Read and returns the result boxed as object. If
        /// the target is a value type, casting a null object to it would throw
        /// NullReferenceException, so a null argument is replaced by default(T).
        /// </summary>
        internal static object ReadBoxedAddContributedPointAction(object value, global::ProtoBuf.ProtoReader source)
        {
            if (value != null)
            {
                return Read((RealtimeCommunication.MessageModels.AddContributedPointAction)value, source);
            }
            // default(T) is the zero value for a value type and null for a reference type; in both
            // cases the typed Read starts from that value.
            return Read(default(RealtimeCommunication.MessageModels.AddContributedPointAction), source);
        }

        /// <summary>
        /// Same null-checked unpacking for ChatCategoryForBattle: a non-null value is cast and
        /// passed on, a null one is replaced by its default.
        /// </summary>
        internal static object ReadBoxedChatCategoryForBattle(object value, global::ProtoBuf.ProtoReader source)
        {
            if (value != null)
            {
                return Read((RealtimeCommunication.MessageModels.ChatCategoryForBattle)value, source);
            }
            return Read(default(RealtimeCommunication.MessageModels.ChatCategoryForBattle), source);
        }

        /// <summary>
        /// Town counterpart of the helper above, used by Deserialize for key 5.
        /// </summary>
        internal static object ReadBoxedChatCategoryForTown(object value, global::ProtoBuf.ProtoReader source)
        {
            if (value != null)
            {
                return Read((RealtimeCommunication.MessageModels.ChatCategoryForTown)value, source);
            }
            return Read(default(RealtimeCommunication.MessageModels.ChatCategoryForTown), source);
        }

        /// <summary>
        /// Used for key 18; a null boxed argument never reaches the cast, so the typed Read always
        /// receives a real ClTypeCode value.
        /// </summary>
        internal static object ReadBoxedClTypeCode(object value, global::ProtoBuf.ProtoReader source)
        {
            if (value != null)
            {
                return Read((RealtimeCommunication.MessageModels.ClTypeCode)value, source);
            }
            return Read(default(RealtimeCommunication.MessageModels.ClTypeCode), source);
        }

        /// <summary>
        /// Used for key 22; follows the same cast-or-default rule as the other ReadBoxed helpers.
        /// </summary>
        internal static object ReadBoxedEnemyStateAfterDamage(object value, global::ProtoBuf.ProtoReader source)
        {
            if (value != null)
            {
                return Read((RealtimeCommunication.MessageModels.EnemyStateAfterDamage)value, source);
            }
            return Read(default(RealtimeCommunication.MessageModels.EnemyStateAfterDamage), source);
        }

        /// <summary>
        /// Used for key 23; null becomes default(IdentifierTypeForBattle) before the typed Read is
        /// called.
        /// </summary>
        internal static object ReadBoxedIdentifierTypeForBattle(object value, global::ProtoBuf.ProtoReader source)
        {
            if (value != null)
            {
                return Read((RealtimeCommunication.MessageModels.IdentifierTypeForBattle)value, source);
            }
            return Read(default(RealtimeCommunication.MessageModels.IdentifierTypeForBattle), source);
        }

        /// <summary>
        /// Used for key 24; the result of the typed Read is returned boxed, which is the form
        /// Deserialize hands back to its caller.
        /// </summary>
        internal static object ReadBoxedSignType(object value, global::ProtoBuf.ProtoReader source)
        {
            if (value != null)
            {
                return Read((RealtimeCommunication.MessageModels.SignType)value, source);
            }
            return Read(default(RealtimeCommunication.MessageModels.SignType), source);
        }

        /// <summary>
        /// Used for key 34; a non-null value passes through unchanged as the starting point for the
        /// read.
        /// </summary>
        internal static object ReadBoxedSvErrorActionCode(object value, global::ProtoBuf.ProtoReader source)
        {
            if (value != null)
            {
                return Read((RealtimeCommunication.MessageModels.SvErrorActionCode)value, source);
            }
            return Read(default(RealtimeCommunication.MessageModels.SvErrorActionCode), source);
        }

        /// <summary>
        /// Used for key 44; a null argument starts the read from default(SvResultCode).
        /// </summary>
        internal static object ReadBoxedSvResultCode(object value, global::ProtoBuf.ProtoReader source)
        {
            if (value != null)
            {
                return Read((RealtimeCommunication.MessageModels.SvResultCode)value, source);
            }
            return Read(default(RealtimeCommunication.MessageModels.SvResultCode), source);
        }

        /// <summary>
        /// Used for key 49, the last of the ten keys that go through a null-checked helper.
        /// </summary>
        internal static object ReadBoxedSvTypeCode(object value, global::ProtoBuf.ProtoReader source)
        {
            if (value != null)
            {
                return Read((RealtimeCommunication.MessageModels.SvTypeCode)value, source);
            }
            return Read(default(RealtimeCommunication.MessageModels.SvTypeCode), source);
        }
    }
}
