/*
 * Encodes two player records as protocol buffer messages and decodes the lobby record back, using
 * protobuf-net's ProtoWriter and ProtoReader with fixed field numbers. Each Write method checks
 * the exact runtime type. It then emits fields in ascending number order, but only when a field
 * differs from its own skip value. It ends by appending any stored unknown fields. Party entries
 * are nested as length-delimited sub-messages through the element type's own Write and Read
 * overloads. Read loops over field headers and creates the target on its first field. Fields it
 * does not recognize are kept as extension data, so a later Write puts them back.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using RealtimeCommunication.MessageModels;

namespace RealtimeCommunication {
    public sealed partial class MessageSerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Serializes one lobby record onto writer, field by field. The exact-type check runs
        /// before any byte is written: only the fields declared here are emitted, so a derived
        /// instance is rejected through ThrowUnexpectedSubtype instead of being sent without its
        /// extra members. Each block reads one property once into a local. It writes a header and
        /// value only when the value differs from that field's skip value, so a record holding only
        /// skip values produces no field bytes beyond its extension data.
        /// </summary>
        private static void Write (RealtimeCommunication.MessageModels.UserDataForBattleLobby obj, ProtoBuf.ProtoWriter writer) {if ((((object) (obj).GetType ()) != (typeof (RealtimeCommunication.MessageModels.UserDataForBattleLobby))))
                {
                    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (RealtimeCommunication.MessageModels.UserDataForBattleLobby), ((obj).GetType ()));
                }
                {
                    // UserId is left out when it is 0. Fields 1 to 15 take a one-byte header:
                    // field 1 with Variant wire type encodes as (1 << 3) | 0 = 8, so a UserId of 5
                    // costs two bytes, 08 05.
                    long userId = ((obj).UserId);
                    if (((userId) != 0L)) {
                        // Header before value is required: WriteInt64 encodes according to the
                        // wire type the preceding header set, here Variant, so swapping the calls
                        // or the wire type changes the bytes produced.
                        ProtoBuf.ProtoWriter.WriteFieldHeader (1, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((userId), writer);
                    }
                }
                {
                    // Rank is skipped at 0 in this record, while the town writer uses the same
                    // field number 2 but skips -1 instead; the two records do not share skip
                    // values.
                    long rank = ((obj).Rank);
                    if (((rank) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (2, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((rank), writer);
                    }
                }
                {
                    long titleId = ((obj).TitleId);
                    if (((titleId) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (3, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((titleId), writer);
                    }
                }
                {
                    long weaponId = ((obj).WeaponId);
                    if (((weaponId) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (4, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((weaponId), writer);
                    }
                }
                {
                    long topArmorId = ((obj).TopArmorId);
                    if (((topArmorId) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (5, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((topArmorId), writer);
                    }
                }
                {
                    long bottomArmorId = ((obj).BottomArmorId);
                    if (((bottomArmorId) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (6, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((bottomArmorId), writer);
                    }
                }
                {
                    long headArmorId = ((obj).HeadArmorId);
                    if (((headArmorId) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (7, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((headArmorId), writer);
                    }
                }
                {
                    long backArmorId = ((obj).BackArmorId);
                    if (((backArmorId) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (8, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((backArmorId), writer);
                    }
                }
                {
                    // CharacterFormId and the locate and visible-top fields that follow use the
                    // same 0 rule. A negative long is still written, and as an int64 varint it
                    // takes ten bytes, so -1 in any of these fields costs eleven bytes with its
                    // header.
                    long characterFormId = ((obj).CharacterFormId);
                    if (((characterFormId) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (9, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((characterFormId), writer);
                    }
                }
                {
                    long backArmorLocatePoint = ((obj).BackArmorLocatePoint);
                    if (((backArmorLocatePoint) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (10, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((backArmorLocatePoint), writer);
                    }
                }
                {
                    long headArmorLocatePoint = ((obj).HeadArmorLocatePoint);
                    if (((headArmorLocatePoint) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (11, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((headArmorLocatePoint), writer);
                    }
                }
                {
                    long headArmorVisibleTop = ((obj).HeadArmorVisibleTop);
                    if (((headArmorVisibleTop) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (12, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((headArmorVisibleTop), writer);
                    }
                }
                {
                    // Null and the empty string are both left out, so a receiver cannot tell them
                    // apart. Field 16 is the first number with a two-byte header: (16 << 3) | 2 =
                    // 130, which varint-encodes as 82 01.
                    string name = ((obj).Name);
                    if (((name) != (null)) && (((name) != (""))))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (16, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString ((name), writer);
                    }
                }
                {
                    // Numbering jumps from 12 to 16, so this method never writes 13, 14 or 15. If
                    // an incoming message carries one of them, Read sends it through its default
                    // branch into extension data.
                    long baseType = ((obj).BaseType);
                    if (((baseType) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (17, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((baseType), writer);
                    }
                }
                {
                    long bodySize = ((obj).BodySize);
                    if (((bodySize) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (18, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((bodySize), writer);
                    }
                }
                {
                    long bustSize = ((obj).BustSize);
                    if (((bustSize) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (19, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((bustSize), writer);
                    }
                }
                {
                    long hairColor = ((obj).HairColor);
                    if (((hairColor) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (20, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((hairColor), writer);
                    }
                }
                {
                    long skinColor = ((obj).SkinColor);
                    if (((skinColor) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (21, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((skinColor), writer);
                    }
                }
                {
                    long eyeColor = ((obj).EyeColor);
                    if (((eyeColor) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (22, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((eyeColor), writer);
                    }
                }
                {
                    long patternColor = ((obj).PatternColor);
                    if (((patternColor) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (23, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((patternColor), writer);
                    }
                }
                {
                    long hairId = ((obj).HairId);
                    if (((hairId) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (24, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((hairId), writer);
                    }
                }
                {
                    long faceId = ((obj).FaceId);
                    if (((faceId) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (25, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((faceId), writer);
                    }
                }
                {
                    long patternTextureId = ((obj).PatternTextureId);
                    // Unlike its neighbours, PatternTextureId is skipped at -1, so 0 is sent. A
                    // value of 0 writes header D0 01 (26 << 3 = 208) followed by 00, three bytes
                    // in all.
                    if (((patternTextureId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (26, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((patternTextureId), writer);
                    }
                }
                {
                    // IsHost is an int, not a bool. Any non-zero value is written as it stands,
                    // not only 1, and Read stores whatever integer arrives.
                    int isHost = ((obj).IsHost);
                    if (((isHost) != 0))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (27, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32 ((isHost), writer);
                    }
                }
                {
                    int memberNumber = ((obj).MemberNumber);
                    if (((memberNumber) != 0))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (28, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32 ((memberNumber), writer);
                    }
                }
                {
                    // A negative int through WriteInt32 is sign-extended to a ten-byte varint,
                    // just like the long fields, so negative Hp values cost eleven bytes with the
                    // header.
                    int hp = ((obj).Hp);
                    if (((hp) != 0))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (29, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32 ((hp), writer);
                    }
                }
                {
                    int dataDrainEnchantType = ((obj).DataDrainEnchantType);
                    if (((dataDrainEnchantType) != 0))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (30, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32 ((dataDrainEnchantType), writer);
                    }
                }
                {
                    string friendId = ((obj).FriendId);
                    // FriendId follows the same null-or-empty rule as Name. It sits at field 31
                    // here but at field 27 in the town record, so the numbers of the two records
                    // do not line up.
                    if (((friendId) != (null)) && (((friendId) != (""))))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (31, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString ((friendId), writer);
                    }
                }
                {
                    // TotalAttack and TotalDefense send nothing at 0. A TotalAttack of 300 costs
                    // four bytes: header 80 02 (32 << 3 = 256), then varint AC 02.
                    int totalAttack = ((obj).TotalAttack);
                    if (((totalAttack) != 0))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (32, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32 ((totalAttack), writer);
                    }
                }
                {
                    int totalDefense = ((obj).TotalDefense);
                    if (((totalDefense) != 0))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (33, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32 ((totalDefense), writer);
                    }
                }
                {
                    // A null Party and an empty Party both write nothing, so Read cannot tell them
                    // apart. Each element becomes its own field-34 entry with wire type String,
                    // meaning length-delimited. List order is wire order, and Read appends entries
                    // in that same order.
                    System.Collections.Generic.List < RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby >  party = ((obj).Party);
                    if (((party) != (null)))
                    {
                        System.Collections.Generic.List < RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby >  list = ((party));
                        {
                            {
                                // Using the enumerator directly inside try/finally is the pattern
                                // foreach on a List expands to. Dispose runs even when an
                                // element's Write throws. Changing the list while this loop runs
                                // makes MoveNext throw InvalidOperationException.
                                System.Collections.Generic.List < RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby > .Enumerator enumerator = (list).GetEnumerator ();
                                try {
                                    while (enumerator.MoveNext ())
                                    { 
                                        RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby member = ((enumerator.Current));
                                        ProtoBuf.ProtoWriter.WriteFieldHeader (34, ProtoBuf.WireType.String, writer);
                                        // StartSubItem and EndSubItem bracket each element with
                                        // the same token, so the writer can size the element's
                                        // length prefix once its bytes are known. The nested Write
                                        // call goes to the overload for the element type, chosen
                                        // at compile time from member's static type.
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem (((object) (member)), writer);
                                        {
                                            Write (member, writer);
                                        }
                                        ProtoBuf.ProtoWriter.EndSubItem (token, writer);
                                    }
                                }
                                finally {
                                    enumerator.Dispose ();
                                }
                            }
                        }
                    }
                }
                {
                    int leader = ((obj).Leader);
                    // Leader is the one field skipped at 1. Leader 1 writes nothing; Leader 0
                    // writes 98 02 (35 << 3 = 280) then 00. Because Read leaves absent fields
                    // alone, a value of 1 survives a round trip only if a new instance starts with
                    // Leader at 1.
                    if (((leader) != 1))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (35, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32 ((leader), writer);
                    }
                }
                // Extension data goes last. Fields that Read could not match and stored through
                // AppendExtensionData are re-emitted after the known ones, so an unknown number
                // such as 13 survives a read followed by a write. The cast throws
                // InvalidCastException at run time if the type does not implement IExtensible.
                ProtoBuf.ProtoWriter.AppendExtensionData (((ProtoBuf.IExtensible) (obj)), writer);
            }

            /// <summary>
            /// Fills obj from reader, or builds a new instance when obj is null, and returns it.
            /// The loop reads headers until ReadFieldHeader returns 0, which happens at the end of
            /// the stream or of the enclosing sub-item, so the method serves both top-level and
            /// nested records. Fields may arrive in any order or repeat; a repeated scalar
            /// overwrites, so the last value wins. Fields absent from the input keep the target's
            /// current values, so anything Write skipped comes back only through the instance's own
            /// starting values.
            /// </summary>
            private static RealtimeCommunication.MessageModels.UserDataForBattleLobby Read (RealtimeCommunication.MessageModels.UserDataForBattleLobby obj, ProtoBuf.ProtoReader reader) {
                for (int field; (((field = ((reader).ReadFieldHeader ())) > (0)));) { switch (field) {case 1:
                    {if ((((object) (obj)) == (null)))
                        {
                            // Each case repeats this lazy creation because any field may be the
                            // first one. NoteObject registers the new instance with the reader
                            // before any of its fields are assigned.
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            // The value is read with ReadInt64 to match the WriteInt64 on the
                            // writing side; the cast to long changes nothing.
                            long value = ((reader).ReadInt64 ());
                            ((obj).UserId) = (((long) (value)));
                        }
                        break;
                    } case 2:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).Rank) = (((long) (value)));
                        }
                        break;
                    } case 3:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).TitleId) = (((long) (value)));
                        }
                        break;
                    } case 4:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).WeaponId) = (((long) (value)));
                        }
                        break;
                    } case 5:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).TopArmorId) = (((long) (value)));
                        }
                        break;
                    } case 6:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).BottomArmorId) = (((long) (value)));
                        }
                        break;
                    } case 7:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).HeadArmorId) = (((long) (value)));
                        }
                        break;
                    } case 8:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).BackArmorId) = (((long) (value)));
                        }
                        break;
                    } case 9:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).CharacterFormId) = (((long) (value)));
                        }
                        break;
                    } case 10:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).BackArmorLocatePoint) = (((long) (value)));
                        }
                        break;
                    } case 11:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).HeadArmorLocatePoint) = (((long) (value)));
                        }
                        break;
                    } case 12:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).HeadArmorVisibleTop) = (((long) (value)));
                        }
                        break;
                    } case 16:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            // Only a non-null string is assigned. An empty string on the wire does
                            // assign "", though this record's Write never sends one.
                            string value = ((reader).ReadString ());
                            if (((value) != (null))) {
                                ((obj).Name) = (((string) (value)));
                            }
                        }
                        break;
                    } case 17:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).BaseType) = (((long) (value)));
                        }
                        break;
                    } case 18:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).BodySize) = (((long) (value)));
                        }
                        break;
                    } case 19:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).BustSize) = (((long) (value)));
                        }
                        break;
                    } case 20:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).HairColor) = (((long) (value)));
                        }
                        break;
                    } case 21:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).SkinColor) = (((long) (value)));
                        }
                        break;
                    } case 22:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).EyeColor) = (((long) (value)));
                        }
                        break;
                    } case 23:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).PatternColor) = (((long) (value)));
                        }
                        break;
                    } case 24:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).HairId) = (((long) (value)));
                        }
                        break;
                    } case 25:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            long value = ((reader).ReadInt64 ());
                            ((obj).FaceId) = (((long) (value)));
                        }
                        break;
                    } case 26:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            // When field 26 is absent, PatternTextureId keeps its starting value.
                            // Since Write omits -1, a -1 round-trips correctly only if a new
                            // instance starts at -1.
                            long value = ((reader).ReadInt64 ());
                            ((obj).PatternTextureId) = (((long) (value)));
                        }
                        break;
                    } case 27:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            // IsHost, MemberNumber, Hp and the other int fields are read with
                            // ReadInt32, matching WriteInt32 on the writing side; values are
                            // stored as received, with no range check.
                            int value = ((reader).ReadInt32 ());
                            ((obj).IsHost) = (((int) (value)));
                        }
                        break;
                    } case 28:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            int value = ((reader).ReadInt32 ());
                            ((obj).MemberNumber) = (((int) (value)));
                        }
                        break;
                    } case 29:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            int value = ((reader).ReadInt32 ());
                            ((obj).Hp) = (((int) (value)));
                        }
                        break;
                    } case 30:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            int value = ((reader).ReadInt32 ());
                            ((obj).DataDrainEnchantType) = (((int) (value)));
                        }
                        break;
                    } case 31:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            string value = ((reader).ReadString ());
                            if (((value) != (null))) {
                                ((obj).FriendId) = (((string) (value)));
                            }
                        }
                        break;
                    } case 32:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            int value = ((reader).ReadInt32 ());
                            ((obj).TotalAttack) = (((int) (value)));
                        }
                        break;
                    } case 33:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            int value = ((reader).ReadInt32 ());
                            ((obj).TotalDefense) = (((int) (value)));
                        }
                        break;
                    } case 34:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            // An existing Party list is reused, so reading into an obj that
                            // already holds entries appends the new ones after them rather than
                            // replacing them.
                            System.Collections.Generic.List < RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby >  party = ((obj).Party);
                            if (((party) == (null)))
                            {
                                party = new System.Collections.Generic.List < RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby > ();
                            }
                            // field is reset to the number just read, 34, which the inner loop
                            // then matches against.
                            field = ((reader).FieldNumber);
                            // The do/while drains a run of adjacent field-34 entries in one pass.
                            // TryReadFieldHeader consumes the next header only if it is 34 again
                            // and otherwise leaves it for the outer loop. Three adjacent entries
                            // therefore take one trip through this case, while entries split by
                            // other fields re-enter it.
                            do {
                                System.Collections.Generic.List < RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby >  list = ((party));
                                {
                                    // StartSubItem reads the element's length prefix and limits
                                    // the reader to it, so the nested Read's header loop stops at
                                    // the element's end. Passing null makes that Read build a
                                    // fresh element, and EndSubItem returns the reader to the
                                    // enclosing message.
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem (reader);
                                    RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby member = Read (((RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby) (null)), reader);
                                    ProtoBuf.ProtoReader.EndSubItem (token, reader);
                                    list.Add (((RealtimeCommunication.MessageModels.CharacterFormDataForBattleLobby) (member)));
                                }
                            }
                            while (((reader).TryReadFieldHeader (field)));
                        }
                        break;
                    } case 35:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        {
                            // Leader is read as received. Only its absence relies on the
                            // instance's starting value, which Write assumes to be 1.
                            int value = ((reader).ReadInt32 ());
                            ((obj).Leader) = (((int) (value)));
                        }
                        break;
                    } default:
                    {if ((((object) (obj)) == (null)))
                        {
                            ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                        }
                        // Unknown numbers, such as 13 to 15, anything above 35, or any number
                        // without a case, are not dropped. The target is created if needed and the
                        // field's raw bytes are kept as extension data, which Write later re-emits
                        // through AppendExtensionData.
                        reader.AppendExtensionData (((ProtoBuf.IExtensible) (obj)));
                        break;
                    } }
                    }
                // An input with no fields ends the loop at once; with a null obj this still
                // returns a new default instance, registered through NoteObject, rather than null.
                if ((((object) (obj)) == (null)))
                {
                    ProtoBuf.ProtoReader.NoteObject (((object) (obj = new RealtimeCommunication.MessageModels.UserDataForBattleLobby ())), reader);
                }
                return (RealtimeCommunication.MessageModels.UserDataForBattleLobby) (obj);
            }

            /// <summary>
            /// Serializes a town record in the same shape as the lobby Write: exact-type check
            /// first, then fields in ascending order, then extension data. Most long fields here
            /// are skipped at -1 rather than 0, UserId is still skipped at 0, field 13 carries
            /// SituationNumber, FriendId moves to field 27, and there is no party list.
            /// </summary>
            private static void Write (RealtimeCommunication.MessageModels.UserDataForTown obj, ProtoBuf.ProtoWriter writer) {if ((((object) (obj).GetType ()) != (typeof (RealtimeCommunication.MessageModels.UserDataForTown))))
                {
                    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype (typeof (RealtimeCommunication.MessageModels.UserDataForTown), ((obj).GetType ()));
                }
                {
                    long userId = ((obj).UserId);
                    if (((userId) != 0L)) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (1, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((userId), writer);
                    }
                }
                {
                    long rank = ((obj).Rank);
                    // Here 0 is a real value that is sent: Rank 0 writes 10 (2 << 3 = 16) then 00,
                    // two bytes. Only -1 is left out, so an instance whose long fields start at 0
                    // would send every one of them.
                    if (((rank) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (2, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((rank), writer);
                    }
                }
                {
                    long titleId = ((obj).TitleId);
                    if (((titleId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (3, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((titleId), writer);
                    }
                }
                {
                    long weaponId = ((obj).WeaponId);
                    if (((weaponId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (4, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((weaponId), writer);
                    }
                }
                {
                    long topArmorId = ((obj).TopArmorId);
                    if (((topArmorId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (5, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((topArmorId), writer);
                    }
                }
                {
                    long bottomArmorId = ((obj).BottomArmorId);
                    if (((bottomArmorId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (6, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((bottomArmorId), writer);
                    }
                }
                {
                    long headArmorId = ((obj).HeadArmorId);
                    if (((headArmorId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (7, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((headArmorId), writer);
                    }
                }
                {
                    long backArmorId = ((obj).BackArmorId);
                    if (((backArmorId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (8, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((backArmorId), writer);
                    }
                }
                {
                    long characterFormId = ((obj).CharacterFormId);
                    if (((characterFormId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (9, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((characterFormId), writer);
                    }
                }
                {
                    long backArmorLocatePoint = ((obj).BackArmorLocatePoint);
                    if (((backArmorLocatePoint) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (10, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((backArmorLocatePoint), writer);
                    }
                }
                {
                    long headArmorLocatePoint = ((obj).HeadArmorLocatePoint);
                    if (((headArmorLocatePoint) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (11, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((headArmorLocatePoint), writer);
                    }
                }
                {
                    long headArmorVisibleTop = ((obj).HeadArmorVisibleTop);
                    if (((headArmorVisibleTop) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (12, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((headArmorVisibleTop), writer);
                    }
                }
                {
                    // Field 13 is used by this record only. A lobby record's Read would route the
                    // same number into extension data instead of a property.
                    long situationNumber = ((obj).SituationNumber);
                    if (((situationNumber) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (13, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((situationNumber), writer);
                    }
                }
                {
                    string name = ((obj).Name);
                    // Name keeps the lobby record's rule, skipped when null or empty, and the same
                    // field 16 with its two-byte header 82 01.
                    if (((name) != (null)) && (((name) != (""))))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (16, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString ((name), writer);
                    }
                }
                {
                    long baseType = ((obj).BaseType);
                    if (((baseType) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (17, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((baseType), writer);
                    }
                }
                {
                    long bodySize = ((obj).BodySize);
                    if (((bodySize) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (18, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((bodySize), writer);
                    }
                }
                {
                    long bustSize = ((obj).BustSize);
                    if (((bustSize) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (19, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((bustSize), writer);
                    }
                }
                {
                    long hairColor = ((obj).HairColor);
                    if (((hairColor) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (20, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((hairColor), writer);
                    }
                }
                {
                    long skinColor = ((obj).SkinColor);
                    if (((skinColor) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (21, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((skinColor), writer);
                    }
                }
                {
                    long eyeColor = ((obj).EyeColor);
                    if (((eyeColor) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (22, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((eyeColor), writer);
                    }
                }
                {
                    long patternColor = ((obj).PatternColor);
                    if (((patternColor) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (23, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((patternColor), writer);
                    }
                }
                {
                    long hairId = ((obj).HairId);
                    if (((hairId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (24, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((hairId), writer);
                    }
                }
                {
                    long faceId = ((obj).FaceId);
                    if (((faceId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (25, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((faceId), writer);
                    }
                }
                {
                    long patternTextureId = ((obj).PatternTextureId);
                    // PatternTextureId is skipped at -1 in both records, so this is the one long
                    // field whose skip value matches between them.
                    if (((patternTextureId) != (- 1L)))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (26, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt64 ((patternTextureId), writer);
                    }
                }
                {
                    string friendId = ((obj).FriendId);
                    // In this record field 27 is a length-delimited string, while in the lobby
                    // record 27 is the Variant IsHost. Bytes written here are therefore not laid
                    // out the way the lobby Read expects.
                    if (((friendId) != (null)) && (((friendId) != (""))))
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader (27, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString ((friendId), writer);
                    }
                }
                // As in the lobby writer, stored unknown fields are appended after every known
                // field, and the cast throws at run time if the type does not implement
                // IExtensible.
                ProtoBuf.ProtoWriter.AppendExtensionData (((ProtoBuf.IExtensible) (obj)), writer);
            }
        }
}
