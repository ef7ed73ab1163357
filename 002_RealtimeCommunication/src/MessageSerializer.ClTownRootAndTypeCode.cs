/*
 * Converts the client town root message, the client type-code enum and the battle damage message
 * to and from protobuf wire data, using protobuf-net's ProtoReader and ProtoWriter. Each Read
 * walks field headers until the reader reports none. It creates the target object when the first
 * field arrives, or at the end if there were none, and routes each field number to a setter, a
 * nested Read or the extension store. ClTownRoot takes its Type field through Read(ClTypeCode) and
 * its message fields through the Read overloads for their types. The Write and Read pair for each
 * type must agree on field numbers and enum wire values, or bytes written by one side will not
 * decode on the other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using RealtimeCommunication.MessageModels;

namespace RealtimeCommunication {
    public sealed partial class MessageSerializer : TypeModel {
        /// <summary>
        /// Fills a, or a new ClTownRoot when a is null, from the reader's current message. Field 1
        /// is the type code. Fields 16 to 20 hold, in order, Authenticate, UpdateUserDataForTown,
        /// UpdateUserMoveForTown, SendPrivateChat and SendPublicChat. Fields may arrive in any
        /// order. A repeated field number is handled again each time it appears, so a second field
        /// 1 overwrites Type.
        /// </summary>
        private static ClTownRoot Read(ClTownRoot a, ProtoReader b) {
            int num;
            // The loop ends when ReadFieldHeader returns zero or less, that is, when this
            // message's fields are used up.
            while ((num = b.ReadFieldHeader()) > 0) {
                if (num != 1) {
                    if (num != 16) {
                        if (num != 17) {
                            if (num != 18) {
                                if (num != 19) {
                                    if (num != 20) {
                                        // Each branch creates the object only if none exists yet,
                                        // so an instance passed in is filled in place and no more
                                        // than one new instance is made per call.
                                        if (a == null) {
                                            ClTownRoot clTownRoot = new ClTownRoot();
                                            ProtoReader.NoteObject(clTownRoot, b);
                                            a = clTownRoot;
                                        }
                                        // Field numbers this reader does not know, such as 2 or
                                        // 21, are kept as extension data on the object instead of
                                        // being dropped.
                                        b.AppendExtensionData(a);
                                    } else {
                                        if (a == null) {
                                            ClTownRoot clTownRoot2 = new ClTownRoot();
                                            ProtoReader.NoteObject(clTownRoot2, b);
                                            a = clTownRoot2;
                                        }
                                        // The current property value is handed to the nested Read,
                                        // which gets the chance to fill the existing object
                                        // instead of starting from nothing when the field appears
                                        // more than once.
                                        ClSendPublicChatForTown sendPublicChat = a.SendPublicChat;
                                        // StartSubItem and EndSubItem bound the nested read to
                                        // this field's length-delimited bytes, so the nested loop
                                        // stops at the end of the sub-message and not at the end
                                        // of the outer one.
                                        SubItemToken subItemToken = ProtoReader.StartSubItem(b);
                                        ClSendPublicChatForTown clSendPublicChatForTown = Read(sendPublicChat, b);
                                        ProtoReader.EndSubItem(subItemToken, b);
                                        ClSendPublicChatForTown clSendPublicChatForTown2 = clSendPublicChatForTown;
                                        // The property is replaced only when the nested Read
                                        // returns an object, so a null result keeps whatever value
                                        // was there.
                                        if (clSendPublicChatForTown2 != null) {
                                            a.SendPublicChat = clSendPublicChatForTown2;
                                        }
                                    }
                                } else {
                                    if (a == null) {
                                        ClTownRoot clTownRoot3 = new ClTownRoot();
                                        ProtoReader.NoteObject(clTownRoot3, b);
                                        a = clTownRoot3;
                                    }
                                    // Field 19 follows the same pattern as field 20: the current
                                    // value goes in and the property is set only when a non-null
                                    // result comes back.
                                    ClSendPrivateChat sendPrivateChat = a.SendPrivateChat;
                                    SubItemToken subItemToken2 = ProtoReader.StartSubItem(b);
                                    ClSendPrivateChat clSendPrivateChat = Read(sendPrivateChat, b);
                                    ProtoReader.EndSubItem(subItemToken2, b);
                                    ClSendPrivateChat clSendPrivateChat2 = clSendPrivateChat;
                                    if (clSendPrivateChat2 != null) {
                                        a.SendPrivateChat = clSendPrivateChat2;
                                    }
                                }
                            } else {
                                if (a == null) {
                                    ClTownRoot clTownRoot4 = new ClTownRoot();
                                    ProtoReader.NoteObject(clTownRoot4, b);
                                    a = clTownRoot4;
                                }
                                // Field 18 fills UpdateUserMoveForTown.
                                UserMoveForTown updateUserMoveForTown = a.UpdateUserMoveForTown;
                                SubItemToken subItemToken3 = ProtoReader.StartSubItem(b);
                                UserMoveForTown userMoveForTown = Read(updateUserMoveForTown, b);
                                ProtoReader.EndSubItem(subItemToken3, b);
                                UserMoveForTown userMoveForTown2 = userMoveForTown;
                                if (userMoveForTown2 != null) {
                                    a.UpdateUserMoveForTown = userMoveForTown2;
                                }
                            }
                        } else {
                            if (a == null) {
                                ClTownRoot clTownRoot5 = new ClTownRoot();
                                ProtoReader.NoteObject(clTownRoot5, b);
                                a = clTownRoot5;
                            }
                            // Field 17 fills UpdateUserDataForTown.
                            UserDataForTown updateUserDataForTown = a.UpdateUserDataForTown;
                            SubItemToken subItemToken4 = ProtoReader.StartSubItem(b);
                            UserDataForTown userDataForTown = Read(updateUserDataForTown, b);
                            ProtoReader.EndSubItem(subItemToken4, b);
                            UserDataForTown userDataForTown2 = userDataForTown;
                            if (userDataForTown2 != null) {
                                a.UpdateUserDataForTown = userDataForTown2;
                            }
                        }
                    } else {
                        if (a == null) {
                            ClTownRoot clTownRoot6 = new ClTownRoot();
                            ProtoReader.NoteObject(clTownRoot6, b);
                            a = clTownRoot6;
                        }
                        // Field 16 fills Authenticate.
                        ClAuthenticate authenticate = a.Authenticate;
                        SubItemToken subItemToken5 = ProtoReader.StartSubItem(b);
                        ClAuthenticate clAuthenticate = Read(authenticate, b);
                        ProtoReader.EndSubItem(subItemToken5, b);
                        ClAuthenticate clAuthenticate2 = clAuthenticate;
                        if (clAuthenticate2 != null) {
                            a.Authenticate = clAuthenticate2;
                        }
                    }
                } else {
                    if (a == null) {
                        ClTownRoot clTownRoot7 = new ClTownRoot();
                        ProtoReader.NoteObject(clTownRoot7, b);
                        a = clTownRoot7;
                    }
                    // The ClTypeCode argument is not used by Read(ClTypeCode); the result depends
                    // only on the integer read from the wire. For example, a wire value of 6 sets
                    // Type to ClTypeCodeUpdateUserMoveForTown.
                    a.Type = Read(ClTypeCode.ClTypeCodeAuthenticate, b);
                }
            }
            // Reached with a still null when the message had no fields at all, so even an empty
            // payload returns a ClTownRoot and not null.
            if (a == null) {
                ClTownRoot clTownRoot8 = new ClTownRoot();
                ProtoReader.NoteObject(clTownRoot8, b);
                a = clTownRoot8;
            }
            return a;
        }

        /// <summary>
        /// The wire numbers are fixed per member and are not contiguous: 3, 4 and 12 to 15 have no
        /// member. Example: ClTypeCodeLongLost is written as 0x08 0x1E, the field-1 header
        /// followed by 30. Renumbering a member changes the bytes that peers receive.
        /// </summary>
        private static void Write(ClTypeCode a, ProtoWriter b) {
            // The field-1 header is written before the value is checked, so an unmapped enum value
            // reaches ThrowEnumException after the header bytes are already in the writer.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            if (a == ClTypeCode.ClTypeCodeAuthenticate) {
                // ClTypeCodeAuthenticate maps to 0, so it is written as 0x08 0x00.
                ProtoWriter.WriteInt32(0, b);
            } else if (a == ClTypeCode.ClTypeCodeSendPrivateChat) {
                ProtoWriter.WriteInt32(1, b);
            } else if (a == ClTypeCode.ClTypeCodeSendPublicChat) {
                ProtoWriter.WriteInt32(2, b);
            } else if (a == ClTypeCode.ClTypeCodeUpdateUserDataForTown) {
                ProtoWriter.WriteInt32(5, b);
            } else if (a == ClTypeCode.ClTypeCodeUpdateUserMoveForTown) {
                ProtoWriter.WriteInt32(6, b);
            } else if (a == ClTypeCode.ClTypeCodeInitialUpdateForTown) {
                ProtoWriter.WriteInt32(7, b);
            } else if (a == ClTypeCode.ClTypeCodeUpdateChatMessage) {
                ProtoWriter.WriteInt32(8, b);
            } else if (a == ClTypeCode.ClTypeCodeCreateRoom) {
                ProtoWriter.WriteInt32(9, b);
            } else if (a == ClTypeCode.ClTypeCodeJoinRoom) {
                ProtoWriter.WriteInt32(10, b);
            } else if (a == ClTypeCode.ClTypeCodeDamage) {
                ProtoWriter.WriteInt32(11, b);
            } else if (a == ClTypeCode.ClTypeCodeDoDataDrain) {
                ProtoWriter.WriteInt32(16, b);
            } else if (a == ClTypeCode.ClTypeCodeDoDataDrainByCurrency) {
                ProtoWriter.WriteInt32(17, b);
            } else if (a == ClTypeCode.ClTypeCodeNotEndChargeDataDrain) {
                ProtoWriter.WriteInt32(18, b);
            } else if (a == ClTypeCode.ClTypeCodeUpdateEnchant) {
                ProtoWriter.WriteInt32(19, b);
            } else if (a == ClTypeCode.ClTypeCodeDataDrainDamage) {
                ProtoWriter.WriteInt32(20, b);
            } else if (a == ClTypeCode.ClTypeCodeAddDataDrainGauge) {
                ProtoWriter.WriteInt32(21, b);
            } else if (a == ClTypeCode.ClTypeCodeAddContributedPoint) {
                ProtoWriter.WriteInt32(22, b);
            } else if (a == ClTypeCode.ClTypeCodeToBattle) {
                ProtoWriter.WriteInt32(23, b);
            } else if (a == ClTypeCode.ClTypeCodeBattleReady) {
                ProtoWriter.WriteInt32(24, b);
            } else if (a == ClTypeCode.ClTypeCodeBattleDied) {
                ProtoWriter.WriteInt32(25, b);
            } else if (a == ClTypeCode.ClTypeCodeBattleRevived) {
                ProtoWriter.WriteInt32(26, b);
            } else if (a == ClTypeCode.ClTypeCodeBattleGiveUp) {
                ProtoWriter.WriteInt32(27, b);
            } else if (a == ClTypeCode.ClTypeCodeUpdateConnection) {
                ProtoWriter.WriteInt32(28, b);
            } else if (a == ClTypeCode.ClTypeCodeHeartbeat) {
                ProtoWriter.WriteInt32(29, b);
            } else if (a == ClTypeCode.ClTypeCodeLongLost) {
                ProtoWriter.WriteInt32(30, b);
            } else if (a == ClTypeCode.ClTypeCodeBattleWin) {
                ProtoWriter.WriteInt32(31, b);
            } else {
                // Reached only for a ClTypeCode value that matches none of the branches above,
                // such as a number cast into the enum.
                ProtoWriter.ThrowEnumException(b, a);
            }
        }

        /// <summary>
        /// Maps a wire integer back to a ClTypeCode using the same table as Write(ClTypeCode), so
        /// each value Write emits reads back to the member it came from. Example: 17 gives
        /// ClTypeCodeDoDataDrainByCurrency. The parameter a is not read.
        /// </summary>
        private static ClTypeCode Read(ClTypeCode a, ProtoReader b) {
            ClTypeCode result = default(ClTypeCode);
            // The caller has already consumed the field header; this reads only the varint value
            // that follows it.
            int num = b.ReadInt32();
            if (num == 0) {
                result = ClTypeCode.ClTypeCodeAuthenticate;
            } else if (num == 1) {
                result = ClTypeCode.ClTypeCodeSendPrivateChat;
            } else if (num == 2) {
                result = ClTypeCode.ClTypeCodeSendPublicChat;
            } else if (num == 5) {
                result = ClTypeCode.ClTypeCodeUpdateUserDataForTown;
            } else if (num == 6) {
                result = ClTypeCode.ClTypeCodeUpdateUserMoveForTown;
            } else if (num == 7) {
                result = ClTypeCode.ClTypeCodeInitialUpdateForTown;
            } else if (num == 8) {
                result = ClTypeCode.ClTypeCodeUpdateChatMessage;
            } else if (num == 9) {
                result = ClTypeCode.ClTypeCodeCreateRoom;
            } else if (num == 10) {
                result = ClTypeCode.ClTypeCodeJoinRoom;
            } else if (num == 11) {
                result = ClTypeCode.ClTypeCodeDamage;
            } else if (num == 16) {
                result = ClTypeCode.ClTypeCodeDoDataDrain;
            } else if (num == 17) {
                result = ClTypeCode.ClTypeCodeDoDataDrainByCurrency;
            } else if (num == 18) {
                result = ClTypeCode.ClTypeCodeNotEndChargeDataDrain;
            } else if (num == 19) {
                result = ClTypeCode.ClTypeCodeUpdateEnchant;
            } else if (num == 20) {
                result = ClTypeCode.ClTypeCodeDataDrainDamage;
            } else if (num == 21) {
                result = ClTypeCode.ClTypeCodeAddDataDrainGauge;
            } else if (num == 22) {
                result = ClTypeCode.ClTypeCodeAddContributedPoint;
            } else if (num == 23) {
                result = ClTypeCode.ClTypeCodeToBattle;
            } else if (num == 24) {
                result = ClTypeCode.ClTypeCodeBattleReady;
            } else if (num == 25) {
                result = ClTypeCode.ClTypeCodeBattleDied;
            } else if (num == 26) {
                result = ClTypeCode.ClTypeCodeBattleRevived;
            } else if (num == 27) {
                result = ClTypeCode.ClTypeCodeBattleGiveUp;
            } else if (num == 28) {
                result = ClTypeCode.ClTypeCodeUpdateConnection;
            } else if (num == 29) {
                result = ClTypeCode.ClTypeCodeHeartbeat;
            } else if (num == 30) {
                result = ClTypeCode.ClTypeCodeLongLost;
            } else if (num == 31) {
                result = ClTypeCode.ClTypeCodeBattleWin;
            } else {
                // Wire values with no member, such as 3, 4, 12 to 15 or anything above 31, end up
                // here.
                b.ThrowEnumException(typeof(ClTypeCode), num);
            }
            return result;
        }

        /// <summary>
        /// Writes the fields of DamageForBattle in field-number order, followed by any stored
        /// extension data. Example: WorkerType [Enemy], WorkerIdentifier [5], TargetType Enemy,
        /// TargetIdentifier 7 and Damage 100 give 0x08 0x01, 0x10 0x05, 0x18 0x01, 0x20 0x07, 0x28
        /// 0x64.
        /// </summary>
        private static void Write(DamageForBattle a, ProtoWriter b) {
            // Only an object of exactly DamageForBattle is accepted; an instance of a derived type
            // is rejected through ThrowUnexpectedSubtype instead of being written as its base.
            if (a.GetType() != typeof(DamageForBattle)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(DamageForBattle), a.GetType());
            }
            // Lists are written unpacked, with a separate field-1 header before each element. A
            // null or empty list produces no bytes for that field.
            if (a.WorkerType != null) {
                foreach (IdentifierTypeForBattle identifierTypeForBattle in a.WorkerType) {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    // Player is written as 0 and Enemy as 1. Read(DamageForBattle) maps these two
                    // wire values back in the same way.
                    if (identifierTypeForBattle == IdentifierTypeForBattle.IdentifierTypeForBattlePlayer) {
                        ProtoWriter.WriteInt32(0, b);
                    } else if (identifierTypeForBattle == IdentifierTypeForBattle.IdentifierTypeForBattleEnemy) {
                        ProtoWriter.WriteInt32(1, b);
                    } else {
                        ProtoWriter.ThrowEnumException(b, identifierTypeForBattle);
                    }
                }
            }
            // Each identifier gets its own field-2 header and a varint value. Example: [5, 6] is
            // written as 0x10 0x05 0x10 0x06.
            if (a.WorkerIdentifier != null) {
                foreach (long num in a.WorkerIdentifier) {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                    ProtoWriter.WriteInt64(num, b);
                }
            }
            // Each scalar below is omitted when it holds its zero value:
            // IdentifierTypeForBattlePlayer, 0, EnemyStateAfterDamageNone, SignTypePositive or
            // false. The reader leaves a property untouched when its field is absent.
            // An object with every member at its default, and no extension data, therefore writes
            // no bytes.
            IdentifierTypeForBattle targetType = a.TargetType;
            if (targetType != IdentifierTypeForBattle.IdentifierTypeForBattlePlayer) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
                if (targetType == IdentifierTypeForBattle.IdentifierTypeForBattlePlayer) {
                    ProtoWriter.WriteInt32(0, b);
                } else if (targetType == IdentifierTypeForBattle.IdentifierTypeForBattleEnemy) {
                    ProtoWriter.WriteInt32(1, b);
                } else {
                    ProtoWriter.ThrowEnumException(b, targetType);
                }
            }
            // Field 4 is omitted when TargetIdentifier is 0.
            long targetIdentifier = a.TargetIdentifier;
            if (targetIdentifier != 0L) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
                ProtoWriter.WriteInt64(targetIdentifier, b);
            }
            // Field 5 is omitted when Damage is 0.
            int damage = a.Damage;
            if (damage != 0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
                ProtoWriter.WriteInt32(damage, b);
            }
            // EnemyStateAfterDamageNone is wire value 0 and is not written. Killed is written as
            // 0x30 0x01 and KnockDown as 0x30 0x02.
            EnemyStateAfterDamage enemyState = a.EnemyState;
            if (enemyState != EnemyStateAfterDamage.EnemyStateAfterDamageNone) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
                EnemyStateAfterDamage enemyStateAfterDamage = enemyState;
                if (enemyStateAfterDamage == EnemyStateAfterDamage.EnemyStateAfterDamageNone) {
                    ProtoWriter.WriteInt32(0, b);
                } else if (enemyStateAfterDamage == EnemyStateAfterDamage.EnemyStateAfterDamageKilled) {
                    ProtoWriter.WriteInt32(1, b);
                } else if (enemyStateAfterDamage == EnemyStateAfterDamage.EnemyStateAfterDamageKnockDown) {
                    ProtoWriter.WriteInt32(2, b);
                } else {
                    ProtoWriter.ThrowEnumException(b, enemyStateAfterDamage);
                }
            }
            SignType damageSignType = a.DamageSignType;
            // SignTypePositive maps to wire value 0, which is why SignTypePositive is the value
            // omitted here, not SignTypeNegative.
            if (damageSignType != SignType.SignTypePositive) {
                // SignTypeNegative is written as 0x38 0x01.
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
                SignType signType = damageSignType;
                if (signType == SignType.SignTypePositive) {
                    ProtoWriter.WriteInt32(0, b);
                } else if (signType == SignType.SignTypeNegative) {
                    ProtoWriter.WriteInt32(1, b);
                } else {
                    ProtoWriter.ThrowEnumException(b, signType);
                }
            }
            // Only true is written, as 0x40 0x01. False is left out.
            bool isSpecific = a.IsSpecific;
            if (isSpecific) {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
                ProtoWriter.WriteBoolean(isSpecific, b);
            }
            // Unknown fields captured by Read(DamageForBattle) through AppendExtensionData are
            // written back here after the known ones, so they survive a read and write round trip.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Fills a, or a new DamageForBattle when a is null, from the current message. Scalar
        /// fields 3 to 8 are set as they arrive. A field absent from the input leaves its property
        /// as it was, which is how Write's omission of zero values reads back.
        /// </summary>
        private static DamageForBattle Read(DamageForBattle a, ProtoReader b) {
            // These enum locals are declared outside the loop and are reused by every field of
            // their type. identifierTypeForBattle serves both TargetType and the WorkerType list.
            IdentifierTypeForBattle identifierTypeForBattle = default(IdentifierTypeForBattle);
            EnemyStateAfterDamage enemyState = default(EnemyStateAfterDamage);
            SignType damageSignType = default(SignType);
            int num;
            // The field number selects the branch. Any number outside 1 to 8 goes to the extension
            // store.
            while ((num = b.ReadFieldHeader()) > 0) {
                if (num != 1) {
                    if (num != 2) {
                        if (num != 3) {
                            if (num != 4) {
                                if (num != 5) {
                                    if (num != 6) {
                                        if (num != 7) {
                                            if (num != 8) {
                                                if (a == null) {
                                                    DamageForBattle damageForBattle = new DamageForBattle();
                                                    ProtoReader.NoteObject(damageForBattle, b);
                                                    a = damageForBattle;
                                                }
                                                // Unknown fields, such as 9, are appended to the
                                                // object's extension data, and
                                                // Write(DamageForBattle) emits them again.
                                                b.AppendExtensionData(a);
                                            } else {
                                                if (a == null) {
                                                    DamageForBattle damageForBattle2 = new DamageForBattle();
                                                    ProtoReader.NoteObject(damageForBattle2, b);
                                                    a = damageForBattle2;
                                                }
                                                // Field 8 sets IsSpecific from the boolean varint.
                                                bool isSpecific = b.ReadBoolean();
                                                a.IsSpecific = isSpecific;
                                            }
                                        } else {
                                            if (a == null) {
                                                DamageForBattle damageForBattle3 = new DamageForBattle();
                                                ProtoReader.NoteObject(damageForBattle3, b);
                                                a = damageForBattle3;
                                            }
                                            // Field 7 maps 0 to SignTypePositive and 1 to
                                            // SignTypeNegative. Any other value goes to
                                            // ThrowEnumException.
                                            int num2 = b.ReadInt32();
                                            if (num2 == 0) {
                                                damageSignType = SignType.SignTypePositive;
                                            } else if (num2 == 1) {
                                                damageSignType = SignType.SignTypeNegative;
                                            } else {
                                                b.ThrowEnumException(typeof(SignType), num2);
                                            }
                                            a.DamageSignType = damageSignType;
                                        }
                                    } else {
                                        if (a == null) {
                                            DamageForBattle damageForBattle4 = new DamageForBattle();
                                            ProtoReader.NoteObject(damageForBattle4, b);
                                            a = damageForBattle4;
                                        }
                                        // Field 6 maps 0, 1 and 2 to None, Killed and KnockDown,
                                        // mirroring Write.
                                        int num3 = b.ReadInt32();
                                        if (num3 == 0) {
                                            enemyState = EnemyStateAfterDamage.EnemyStateAfterDamageNone;
                                        } else if (num3 == 1) {
                                            enemyState = EnemyStateAfterDamage.EnemyStateAfterDamageKilled;
                                        } else if (num3 == 2) {
                                            enemyState = EnemyStateAfterDamage.EnemyStateAfterDamageKnockDown;
                                        } else {
                                            b.ThrowEnumException(typeof(EnemyStateAfterDamage), num3);
                                        }
                                        a.EnemyState = enemyState;
                                    }
                                } else {
                                    if (a == null) {
                                        DamageForBattle damageForBattle5 = new DamageForBattle();
                                        ProtoReader.NoteObject(damageForBattle5, b);
                                        a = damageForBattle5;
                                    }
                                    // Field 5 sets Damage from a 32-bit varint.
                                    int damage = b.ReadInt32();
                                    a.Damage = damage;
                                }
                            } else {
                                if (a == null) {
                                    DamageForBattle damageForBattle6 = new DamageForBattle();
                                    ProtoReader.NoteObject(damageForBattle6, b);
                                    a = damageForBattle6;
                                }
                                // Field 4 sets TargetIdentifier from a 64-bit varint.
                                long targetIdentifier = b.ReadInt64();
                                a.TargetIdentifier = targetIdentifier;
                            }
                        } else {
                            if (a == null) {
                                DamageForBattle damageForBattle7 = new DamageForBattle();
                                ProtoReader.NoteObject(damageForBattle7, b);
                                a = damageForBattle7;
                            }
                            // Field 3 maps 0 to Player and 1 to Enemy for TargetType.
                            int num4 = b.ReadInt32();
                            if (num4 == 0) {
                                identifierTypeForBattle = IdentifierTypeForBattle.IdentifierTypeForBattlePlayer;
                            } else if (num4 == 1) {
                                identifierTypeForBattle = IdentifierTypeForBattle.IdentifierTypeForBattleEnemy;
                            } else {
                                b.ThrowEnumException(typeof(IdentifierTypeForBattle), num4);
                            }
                            a.TargetType = identifierTypeForBattle;
                        }
                    } else {
                        if (a == null) {
                            DamageForBattle damageForBattle8 = new DamageForBattle();
                            ProtoReader.NoteObject(damageForBattle8, b);
                            a = damageForBattle8;
                        }
                        // When the object already holds a list, new identifiers are added to it
                        // instead of replacing it, so entries that were already present stay.
                        List<long> workerIdentifier = a.WorkerIdentifier;
                        if (workerIdentifier == null) {
                            workerIdentifier = new List<long>();
                        }
                        // Both repeated encodings are accepted. A length-delimited wire type means
                        // a packed block. Any other wire type means one value per header, which is
                        // what Write(DamageForBattle) produces.
                        if (b.WireType != WireType.String) {
                            int fieldNumber = b.FieldNumber;
                            // After the first value, TryReadFieldHeader takes the next header only
                            // if it is field 2 again. This reads a run of repeated elements in one
                            // pass and stops at the first different field, which the outer loop
                            // then handles. Example: 0x10 0x05 0x10 0x06 adds 5 and then 6.
                            do {
                                workerIdentifier.Add(b.ReadInt64());
                            } while (b.TryReadFieldHeader(fieldNumber));
                        } else {
                            // Packed form: the sub-item bounds the block and HasSubValue continues
                            // while varints remain. Example: 0x12 0x02 0x05 0x06 adds 5 and 6.
                            SubItemToken subItemToken = ProtoReader.StartSubItem(b);
                            while (ProtoReader.HasSubValue(WireType.Variant, b)) {
                                workerIdentifier.Add(b.ReadInt64());
                            }
                            ProtoReader.EndSubItem(subItemToken, b);
                        }
                    }
                } else {
                    if (a == null) {
                        DamageForBattle damageForBattle9 = new DamageForBattle();
                        ProtoReader.NoteObject(damageForBattle9, b);
                        a = damageForBattle9;
                    }
                    // WorkerType is read the same way as WorkerIdentifier: an existing list is
                    // added to, and both the unpacked and the packed encodings are accepted.
                    List<IdentifierTypeForBattle> workerType = a.WorkerType;
                    if (workerType == null) {
                        workerType = new List<IdentifierTypeForBattle>();
                    }
                    if (b.WireType != WireType.String) {
                        int fieldNumber2 = b.FieldNumber;
                        do {
                            // Each element goes through the same 0 to Player, 1 to Enemy mapping
                            // as TargetType.
                            int num5 = b.ReadInt32();
                            if (num5 == 0) {
                                identifierTypeForBattle = IdentifierTypeForBattle.IdentifierTypeForBattlePlayer;
                            } else if (num5 == 1) {
                                identifierTypeForBattle = IdentifierTypeForBattle.IdentifierTypeForBattleEnemy;
                            } else {
                                b.ThrowEnumException(typeof(IdentifierTypeForBattle), num5);
                            }
                            workerType.Add(identifierTypeForBattle);
                        } while (b.TryReadFieldHeader(fieldNumber2));
                    } else {
                        // Packed WorkerType block: each varint inside the length-delimited bytes
                        // is mapped and added until HasSubValue reports the block is exhausted.
                        SubItemToken subItemToken2 = ProtoReader.StartSubItem(b);
                        while (ProtoReader.HasSubValue(WireType.Variant, b)) {
                            int num6 = b.ReadInt32();
                            if (num6 == 0) {
                                identifierTypeForBattle = IdentifierTypeForBattle.IdentifierTypeForBattlePlayer;
                            } else if (num6 == 1) {
                                identifierTypeForBattle = IdentifierTypeForBattle.IdentifierTypeForBattleEnemy;
                            } else {
                                b.ThrowEnumException(typeof(IdentifierTypeForBattle), num6);
                            }
                            workerType.Add(identifierTypeForBattle);
                        }
                        ProtoReader.EndSubItem(subItemToken2, b);
                    }
                }
            }
            // With no fields in the input, a default DamageForBattle is created here, so the
            // method never returns null.
            if (a == null) {
                DamageForBattle damageForBattle10 = new DamageForBattle();
                ProtoReader.NoteObject(damageForBattle10, b);
                a = damageForBattle10;
            }
            return a;
        }
    }
}
