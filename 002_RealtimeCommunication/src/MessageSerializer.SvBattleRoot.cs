/*
 * Decodes and encodes protocol buffer messages for the battle root envelope and for three message
 * types it nests: the battle win, the charged data drain and the room creation messages. Each Read
 * overload loops over field headers until the reader reports none left. It creates the target
 * instance lazily on the first field and dispatches on the field number, keeping fields it does
 * not know as extension data. The root reader hands every nested field to the matching Read
 * overload between StartSubItem and EndSubItem, so nested decoders run recursively on the same
 * reader. Each Write overload rejects subclasses, omits scalar fields equal to zero and appends
 * stored extension data last, so unknown fields survive a read-then-write round trip.
 */
namespace RealtimeCommunication
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Runtime.CompilerServices;
    using global::System.Diagnostics.CodeAnalysis;
    using global::ProtoBuf;
    using global::ProtoBuf.Meta;

    public sealed partial class MessageSerializer : TypeModel
    {
        /// <summary>
        /// Decodes one SvBattleRoot from source into value, or into a new instance when value is
        /// null, and returns it. Fields 1 to 5 are header scalars and fields 16 to 39 are nested
        /// messages. Numbers 6 to 15 and anything above 39 fall through to the default branch.
        /// Passing an existing instance merges into it: fields absent from the payload keep their
        /// current values.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvBattleRoot Read(global::RealtimeCommunication.MessageModels.SvBattleRoot value, ProtoReader source)
        {
            // These locals hold the validated enum values. Without the initializers, reading them
            // after each switch would be a use of an unassigned local, because the default
            // branches only call a method and break.
            global::RealtimeCommunication.MessageModels.SvResultCode tmp3 = default(global::RealtimeCommunication.MessageModels.SvResultCode);
            global::RealtimeCommunication.MessageModels.SvErrorActionCode tmp6 = default(global::RealtimeCommunication.MessageModels.SvErrorActionCode);
            global::RealtimeCommunication.MessageModels.SvTypeCode tmp7 = default(global::RealtimeCommunication.MessageModels.SvTypeCode);
            int fieldNumber;
            // ReadFieldHeader returns the next field number, or zero at the end of the stream or
            // of the current sub-item, which ends the loop. The key combines the field number and
            // the wire type. For example, field 1 as a varint is key 0x08 and field 2 as a
            // length-delimited string is key 0x12.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The instance is created on whichever field arrives first and registered
                        // with the reader through NoteObject before anything is stored into it.
                        // Every case repeats this step because any field number may come first in
                        // the payload.
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        // The result code arrives as a varint int32. A small code such as 1 is a
                        // single byte, while a negative number takes ten bytes on the wire.
                        int tmp0 = source.ReadInt32();
                        // Only the three named result codes are accepted. Any other number, for
                        // example 99, reaches the default branch, which passes SvResultCode and
                        // the raw number to ThrowEnumException.
                        switch ((global::RealtimeCommunication.MessageModels.SvResultCode)tmp0)
                        {
                            case global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeSuccess:
                                tmp3 = global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeSuccess;
                                break;
                            case global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeInternalError:
                                tmp3 = global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeInternalError;
                                break;
                            case global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeProhibitionMessage:
                                tmp3 = global::RealtimeCommunication.MessageModels.SvResultCode.SvResultCodeProhibitionMessage;
                                break;
                            default:
                                source.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.SvResultCode), tmp0);
                                break;
                        }
                        // On success tmp3 holds exactly the matched member, so Result receives the
                        // decoded code. A later field 1 in the same payload overwrites it, so the
                        // last occurrence wins.
                        global::RealtimeCommunication.MessageModels.SvResultCode tmp1 = tmp3;
                        value.Result = tmp1;
                        break;
                    case 2:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        string tmp2 = source.ReadString();
                        // The null check means a null read leaves SystemMessage as it was instead
                        // of clearing it. Otherwise the last field 2 in the payload wins.
                        if (tmp2 != null) value.SystemMessage = tmp2;
                        break;
                    case 3:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        string tmp5 = source.ReadString();
                        // ErrorMessage follows the same rule as SystemMessage: it is replaced only
                        // by a non-null string, and the last field 3 wins.
                        if (tmp5 != null) value.ErrorMessage = tmp5;
                        break;
                    case 4:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        int tmp4 = source.ReadInt32();
                        // This follows the same rule as the result code: only
                        // SvErrorActionNeglect, SvErrorActionPopupOnly and SvErrorActionRelogin
                        // pass, and anything else throws.
                        switch ((global::RealtimeCommunication.MessageModels.SvErrorActionCode)tmp4)
                        {
                            case global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionNeglect:
                                tmp6 = global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionNeglect;
                                break;
                            case global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionPopupOnly:
                                tmp6 = global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionPopupOnly;
                                break;
                            case global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionRelogin:
                                tmp6 = global::RealtimeCommunication.MessageModels.SvErrorActionCode.SvErrorActionRelogin;
                                break;
                            default:
                                source.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.SvErrorActionCode), tmp4);
                                break;
                        }
                        // The accepted action is copied into ErrorAction. If the switch goes to
                        // ThrowEnumException, nothing is stored for this field.
                        global::RealtimeCommunication.MessageModels.SvErrorActionCode tmp4b = tmp6;
                        value.ErrorAction = tmp4b;
                        break;
                    case 5:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        int tmp2a = source.ReadInt32();
                        // Unlike fields 1 and 4, the type code is checked with Enum.IsDefined, so
                        // every named member of SvTypeCode passes without being listed here. An
                        // integer that matches no named member goes to ThrowEnumException. A
                        // combined value is accepted only if that exact number is itself a named
                        // member.
                        if (Enum.IsDefined(typeof(global::RealtimeCommunication.MessageModels.SvTypeCode), tmp2a))
                        {
                            tmp7 = (global::RealtimeCommunication.MessageModels.SvTypeCode)tmp2a;
                        }
                        else
                        {
                            source.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.SvTypeCode), tmp2a);
                        }
                        global::RealtimeCommunication.MessageModels.SvTypeCode tmp2b = tmp7;
                        value.Type = tmp2b;
                        break;
                    // Fields 16 to 39 all follow one shape: take the current sub-message, open a
                    // length-delimited sub-item, decode into it, close the sub-item and store the
                    // result. Their keys need two bytes, since field 16 with wire type 2 gives key
                    // 130, which is above the one-byte varint limit of 127.
                    case 16:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        // Reading into the existing Authenticate lets a second field 16 merge into
                        // the first, as protocol buffers specify for repeated embedded messages,
                        // instead of replacing it.
                        global::RealtimeCommunication.MessageModels.SvAuthenticate tmp8 = value.Authenticate;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The nested ReadFieldHeader therefore returns zero at the end of
                        // the sub-message instead of running on into the parent's fields.
                        SubItemToken tmp9 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvAuthenticate tmp10 = Read(tmp8, source);
                        // EndSubItem must get the same token after the nested read. It restores
                        // the parent's limit so the loop continues with the next root field; if
                        // the calls do not pair up, the reader's position and limits no longer
                        // match the payload.
                        ProtoReader.EndSubItem(tmp9, source);
                        global::RealtimeCommunication.MessageModels.SvAuthenticate tmp11 = tmp10;
                        // The result is stored only when it is non-null, so a null result keeps
                        // whatever Authenticate already held.
                        if (tmp11 != null) value.Authenticate = tmp11;
                        break;
                    case 17:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvSendPrivateChat tmp12 = value.SendPrivateChat;
                        SubItemToken tmp13 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvSendPrivateChat tmp14 = Read(tmp12, source);
                        ProtoReader.EndSubItem(tmp13, source);
                        global::RealtimeCommunication.MessageModels.SvSendPrivateChat tmp15 = tmp14;
                        if (tmp15 != null) value.SendPrivateChat = tmp15;
                        break;
                    case 18:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle tmp16 = value.PublicChatWasDelivered;
                        SubItemToken tmp17 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle tmp18 = Read(tmp16, source);
                        ProtoReader.EndSubItem(tmp17, source);
                        global::RealtimeCommunication.MessageModels.SvPublicChatWasDeliveredForBattle tmp19 = tmp18;
                        if (tmp19 != null) value.PublicChatWasDelivered = tmp19;
                        break;
                    case 19:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvUpdateChatMessage tmp20 = value.UpdateChatMessage;
                        SubItemToken tmp21 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvUpdateChatMessage tmp22 = Read(tmp20, source);
                        ProtoReader.EndSubItem(tmp21, source);
                        global::RealtimeCommunication.MessageModels.SvUpdateChatMessage tmp23 = tmp22;
                        if (tmp23 != null) value.UpdateChatMessage = tmp23;
                        break;
                    case 20:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle tmp24 = value.SendPublicChat;
                        SubItemToken tmp25 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle tmp26 = Read(tmp24, source);
                        ProtoReader.EndSubItem(tmp25, source);
                        global::RealtimeCommunication.MessageModels.SvSendPublicChatForBattle tmp27 = tmp26;
                        if (tmp27 != null) value.SendPublicChat = tmp27;
                        break;
                    case 21:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle tmp28 = value.CreateRoom;
                        SubItemToken tmp29 = ProtoReader.StartSubItem(source);
                        // This call resolves to the SvCreateRoomForBattle overload in this file.
                        // That overload only sets MemberNumber and keeps any other field as
                        // extension data on the room message.
                        global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle tmp30 = Read(tmp28, source);
                        ProtoReader.EndSubItem(tmp29, source);
                        global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle tmp31 = tmp30;
                        if (tmp31 != null) value.CreateRoom = tmp31;
                        break;
                    case 22:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle tmp32 = value.JoinRoom;
                        SubItemToken tmp33 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle tmp34 = Read(tmp32, source);
                        ProtoReader.EndSubItem(tmp33, source);
                        global::RealtimeCommunication.MessageModels.SvJoinRoomForBattle tmp35 = tmp34;
                        if (tmp35 != null) value.JoinRoom = tmp35;
                        break;
                    case 23:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        // Nothing here clears the other sub-message properties. A payload carrying
                        // both field 23 and field 24 leaves HadJoined and HasLeft set together, so
                        // the caller sees every sub-message that arrived.
                        global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle tmp36 = value.HadJoined;
                        SubItemToken tmp37 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle tmp38 = Read(tmp36, source);
                        ProtoReader.EndSubItem(tmp37, source);
                        global::RealtimeCommunication.MessageModels.SvHadJoinedInBattle tmp39 = tmp38;
                        if (tmp39 != null) value.HadJoined = tmp39;
                        break;
                    case 24:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvHasLeft tmp40 = value.HasLeft;
                        SubItemToken tmp41 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvHasLeft tmp42 = Read(tmp40, source);
                        ProtoReader.EndSubItem(tmp41, source);
                        global::RealtimeCommunication.MessageModels.SvHasLeft tmp43 = tmp42;
                        if (tmp43 != null) value.HasLeft = tmp43;
                        break;
                    case 25:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.DamageForBattle tmp44 = value.Damage;
                        SubItemToken tmp45 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.DamageForBattle tmp46 = Read(tmp44, source);
                        ProtoReader.EndSubItem(tmp45, source);
                        global::RealtimeCommunication.MessageModels.DamageForBattle tmp47 = tmp46;
                        if (tmp47 != null) value.Damage = tmp47;
                        break;
                    case 26:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle tmp92 = value.ChargedDataDrain;
                        SubItemToken tmp93 = ProtoReader.StartSubItem(source);
                        // This call resolves to the SvChargedDataDrainForBattle overload in this
                        // file, which adds user ids to the list already on ChargedDataDrain. Two
                        // field 26 entries in one payload therefore yield both id lists in arrival
                        // order, with duplicates kept.
                        global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle tmp94 = Read(tmp92, source);
                        ProtoReader.EndSubItem(tmp93, source);
                        global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle tmp95 = tmp94;
                        if (tmp95 != null) value.ChargedDataDrain = tmp95;
                        break;
                    case 27:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle tmp96 = value.InvokeDataDrain;
                        SubItemToken tmp97 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle tmp98 = Read(tmp96, source);
                        ProtoReader.EndSubItem(tmp97, source);
                        global::RealtimeCommunication.MessageModels.SvInvokeDataDrainForBattle tmp99 = tmp98;
                        if (tmp99 != null) value.InvokeDataDrain = tmp99;
                        break;
                    case 28:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle tmp48 = value.UpdateEnchant;
                        SubItemToken tmp49 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle tmp50 = Read(tmp48, source);
                        ProtoReader.EndSubItem(tmp49, source);
                        global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle tmp51 = tmp50;
                        if (tmp51 != null) value.UpdateEnchant = tmp51;
                        break;
                    case 29:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle tmp52 = value.AddDataDrainGauge;
                        SubItemToken tmp53 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle tmp54 = Read(tmp52, source);
                        ProtoReader.EndSubItem(tmp53, source);
                        global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle tmp55 = tmp54;
                        if (tmp55 != null) value.AddDataDrainGauge = tmp55;
                        break;
                    case 30:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.AddContributedPointForBattle tmp56 = value.AddContributedPoint;
                        SubItemToken tmp57 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.AddContributedPointForBattle tmp58 = Read(tmp56, source);
                        ProtoReader.EndSubItem(tmp57, source);
                        global::RealtimeCommunication.MessageModels.AddContributedPointForBattle tmp59 = tmp58;
                        if (tmp59 != null) value.AddContributedPoint = tmp59;
                        break;
                    case 31:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvBattleReady tmp60 = value.BattleReady;
                        SubItemToken tmp61 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvBattleReady tmp62 = Read(tmp60, source);
                        ProtoReader.EndSubItem(tmp61, source);
                        global::RealtimeCommunication.MessageModels.SvBattleReady tmp63 = tmp62;
                        if (tmp63 != null) value.BattleReady = tmp63;
                        break;
                    case 32:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvBattleDied tmp64 = value.BattleDied;
                        SubItemToken tmp65 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvBattleDied tmp66 = Read(tmp64, source);
                        ProtoReader.EndSubItem(tmp65, source);
                        global::RealtimeCommunication.MessageModels.SvBattleDied tmp67 = tmp66;
                        if (tmp67 != null) value.BattleDied = tmp67;
                        break;
                    case 33:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvBattleRevived tmp68 = value.BattleRevived;
                        SubItemToken tmp69 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvBattleRevived tmp70 = Read(tmp68, source);
                        ProtoReader.EndSubItem(tmp69, source);
                        global::RealtimeCommunication.MessageModels.SvBattleRevived tmp71 = tmp70;
                        if (tmp71 != null) value.BattleRevived = tmp71;
                        break;
                    case 34:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvBattleGiveUp tmp72 = value.BattleGiveUp;
                        SubItemToken tmp73 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvBattleGiveUp tmp74 = Read(tmp72, source);
                        ProtoReader.EndSubItem(tmp73, source);
                        global::RealtimeCommunication.MessageModels.SvBattleGiveUp tmp75 = tmp74;
                        if (tmp75 != null) value.BattleGiveUp = tmp75;
                        break;
                    case 35:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.DataDrainDamage tmp76 = value.DataDrainDamage;
                        SubItemToken tmp77 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.DataDrainDamage tmp78 = Read(tmp76, source);
                        ProtoReader.EndSubItem(tmp77, source);
                        global::RealtimeCommunication.MessageModels.DataDrainDamage tmp79 = tmp78;
                        if (tmp79 != null) value.DataDrainDamage = tmp79;
                        break;
                    case 36:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain tmp100 = value.NotEndChargeDataDrain;
                        SubItemToken tmp101 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain tmp102 = Read(tmp100, source);
                        ProtoReader.EndSubItem(tmp101, source);
                        global::RealtimeCommunication.MessageModels.SvNotEndChargeDataDrain tmp103 = tmp102;
                        if (tmp103 != null) value.NotEndChargeDataDrain = tmp103;
                        break;
                    case 37:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvDoDataDrain tmp80 = value.DoDataDrain;
                        SubItemToken tmp81 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvDoDataDrain tmp82 = Read(tmp80, source);
                        ProtoReader.EndSubItem(tmp81, source);
                        global::RealtimeCommunication.MessageModels.SvDoDataDrain tmp83 = tmp82;
                        if (tmp83 != null) value.DoDataDrain = tmp83;
                        break;
                    case 38:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvHeartbeat tmp84 = value.Heartbeat;
                        SubItemToken tmp85 = ProtoReader.StartSubItem(source);
                        global::RealtimeCommunication.MessageModels.SvHeartbeat tmp86 = Read(tmp84, source);
                        ProtoReader.EndSubItem(tmp85, source);
                        global::RealtimeCommunication.MessageModels.SvHeartbeat tmp87 = tmp86;
                        if (tmp87 != null) value.Heartbeat = tmp87;
                        break;
                    case 39:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        global::RealtimeCommunication.MessageModels.SvBattleWin tmp88 = value.BattleWin;
                        SubItemToken tmp89 = ProtoReader.StartSubItem(source);
                        // This call resolves to the SvBattleWin reader in this file. A zero-length
                        // sub-message still yields a new SvBattleWin there, so BattleWin is set
                        // even when the sender omitted both of its fields as zero.
                        global::RealtimeCommunication.MessageModels.SvBattleWin tmp90 = Read(tmp88, source);
                        ProtoReader.EndSubItem(tmp89, source);
                        global::RealtimeCommunication.MessageModels.SvBattleWin tmp91 = tmp90;
                        if (tmp91 != null) value.BattleWin = tmp91;
                        break;
                    default:
                        // Any other field number, including 6 to 15 and anything above 39, is not
                        // decoded. AppendExtensionData stores the field's raw data on the instance
                        // so it can be written back out later.
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An empty payload, or a sub-item of length zero, never enters a case, so the instance
            // is created here. The method therefore does not return null.
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleRoot(); ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Encodes SvBattleWin as a user id in field 1 and a battle time in field 2. The value must
        /// not be null, because GetType is called on it first.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvBattleWin value, ProtoWriter dest)
        {
            // Only the exact SvBattleWin type is accepted. A derived instance goes to
            // ThrowUnexpectedSubtype rather than being written with only the base members.
            if (value.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvBattleWin))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvBattleWin), value.GetType());
            }
            long tmp0 = value.UserId;
            // A zero user id is omitted entirely, and the reader then leaves UserId as the new
            // instance has it. For example, UserId 42 writes key 0x08 followed by the byte 0x2A.
            if (tmp0 != 0L)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt64(tmp0, dest);
            }
            double tmp1 = value.BattleTimeInSeconds;
            // Doubles go out as 8-byte fixed64 values under key 0x11 (field 2, wire type 1).
            // Negative zero compares equal to zero, so -0.0 is omitted just like 0. NaN compares
            // unequal to zero, so it is written.
            if (tmp1 != 0d)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
                ProtoWriter.WriteDouble(tmp1, dest);
            }
            // Unknown fields kept by the reader's default branch are appended after the known
            // ones, so a message that was read and then written again still carries them.
            ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Decodes fields 1 and 2 into value, creating it when it is null. Repeated occurrences
        /// overwrite each other, so the last one wins, and every other field becomes extension
        /// data.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvBattleWin Read(global::RealtimeCommunication.MessageModels.SvBattleWin value, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleWin(); ProtoReader.NoteObject(value, source); }
                        // ReadInt64 takes a plain varint, which matches the WriteInt64 encoding
                        // the writer uses for field 1.
                        long tmp0 = source.ReadInt64();
                        value.UserId = tmp0;
                        break;
                    case 2:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleWin(); ProtoReader.NoteObject(value, source); }
                        // ReadDouble pairs with the fixed64 header that the writer emits for field
                        // 2.
                        double tmp1 = source.ReadDouble();
                        value.BattleTimeInSeconds = tmp1;
                        break;
                    default:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleWin(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvBattleWin(); ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Writes SvChargedDataDrainForBattle: each user id unpacked under field 1, then the two
        /// times as doubles in fields 2 and 3 when they are not zero, then any preserved unknown
        /// fields.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle value, ProtoWriter dest)
        {
            // As with the other writers, the exact runtime type is required, and a null value
            // fails at GetType before anything is written.
            if (value.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle), value.GetType());
            }
            global::System.Collections.Generic.List<long> tmp0 = value.UserIds;
            // A null list writes nothing, the same as an empty one. Each id gets its own header
            // rather than one packed block, so ids 5 and 7 become the bytes 08 05 08 07.
            if (tmp0 != null)
            {
                foreach (long tmp1 in tmp0)
                {
                    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt64(tmp1, dest);
                }
            }
            double tmp2 = value.NowDateTime;
            // NowDateTime and EndDateTime are written as doubles under keys 0x11 and 0x19. A time
            // of zero is omitted, and the reader then keeps whatever the instance already held for
            // it.
            if (tmp2 != 0d)
            {
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
                ProtoWriter.WriteDouble(tmp2, dest);
            }
            double tmp3 = value.EndDateTime;
            if (tmp3 != 0d)
            {
                ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
                ProtoWriter.WriteDouble(tmp3, dest);
            }
            // Unknown fields from an earlier read follow the known fields, after the times.
            ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Reads one SvChargedDataDrainForBattle into value, creating it when value is null. User
        /// ids are appended to the read-only list, in packed or unpacked form.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle Read(global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle value, ProtoReader source)
        {
            // The loop ends when ReadFieldHeader returns zero, at the end of the stream or of the
            // enclosing sub-item.
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle(); ProtoReader.NoteObject(value, source); }
                        // New ids are added to the list already on the instance, and nothing
                        // clears it first. Merging into an existing message therefore extends its
                        // list rather than replacing it.
                        global::System.Collections.Generic.List<long> tmp0 = value.UserIds;
                        // Wire type String means a packed block: a length prefix followed by
                        // varints. For the bytes 0A 02 05 07, the sub-item spans two bytes and the
                        // loop adds 5 and then 7.
                        if (source.WireType == global::ProtoBuf.WireType.String)
                        {
                            SubItemToken tmp1 = ProtoReader.StartSubItem(source);
                            // HasSubValue reports whether bytes remain inside the packed block, so
                            // the loop stops exactly at the block's end.
                            while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                tmp0.Add(source.ReadInt64());
                            }
                            ProtoReader.EndSubItem(tmp1, source);
                        }
                        else
                        {
                            // In the unpacked form the current header is already consumed, so the
                            // first id is read directly. TryReadFieldHeader then takes the next
                            // header only if it is again this field number, so a run like 08 05 08
                            // 07 is read in one pass. A header for any other field is left for the
                            // outer loop.
                            int field = source.FieldNumber;
                            do tmp0.Add(source.ReadInt64());
                            while (source.TryReadFieldHeader(field));
                        }
                        break;
                    case 2:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle(); ProtoReader.NoteObject(value, source); }
                        // The times are read as fixed64 doubles, matching the writer, and the last
                        // occurrence of field 2 or field 3 wins.
                        double tmp2 = source.ReadDouble();
                        value.NowDateTime = tmp2;
                        break;
                    case 3:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle(); ProtoReader.NoteObject(value, source); }
                        double tmp3 = source.ReadDouble();
                        value.EndDateTime = tmp3;
                        break;
                    default:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // A message with no fields still produces an instance, so the caller never gets null
            // back.
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvChargedDataDrainForBattle(); ProtoReader.NoteObject(value, source); }
            return value;
        }
        /// <summary>
        /// Encodes MemberNumber as field 1 and omits it when it is zero. For example, 3 writes the
        /// bytes 08 03.
        /// </summary>
        private static void Write(global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle value, ProtoWriter dest)
        {
            if (value.GetType() != typeof(global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle), value.GetType());
            }
            int tmp0 = value.MemberNumber;
            if (tmp0 != 0)
            {
                ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // WriteInt32 sign-extends a negative member number to a ten-byte varint, and
                // ReadInt32 on the reading side turns it back into the same int.
                ProtoWriter.WriteInt32(tmp0, dest);
            }
            ProtoWriter.AppendExtensionData(value, dest);
        }
        /// <summary>
        /// Decodes MemberNumber from field 1 and sends every other field to extension data. An
        /// empty sub-message yields an instance whose MemberNumber is left as it was at
        /// construction.
        /// </summary>
        private static global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle Read(global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle value, ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle(); ProtoReader.NoteObject(value, source); }
                        // The last field 1 in the payload wins, since each occurrence overwrites
                        // MemberNumber.
                        int tmp0 = source.ReadInt32();
                        value.MemberNumber = tmp0;
                        break;
                    default:
                        if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle(); ProtoReader.NoteObject(value, source); }
                        source.AppendExtensionData(value);
                        break;
                }
            }
            // An instance is created here when no field was read, so the return value is never
            // null.
            if (value == null) { value = new global::RealtimeCommunication.MessageModels.SvCreateRoomForBattle(); ProtoReader.NoteObject(value, source); }
            return value;
        }
    }
}
#pragma warning restore CS0612, CS0618, CS1591, CS3021, IDE0079, IDE1006
