/*
 * Hand-written protobuf-net reading and writing for the battle-side client messages: the envelope
 * that carries one of several payloads, and the payload and nested types it holds. Every Read
 * overload loops over field headers until the current message ends. It creates and registers the
 * target object lazily, dispatches on field number, and reads nested messages between StartSubItem
 * and EndSubItem by calling the Read overload for the child's static type. Every Write overload
 * first rejects derived types, leaves out zero or null values, and ends by re-emitting stored
 * extension data. Unknown fields read here are kept on the object, so they survive a read followed
 * by a write.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace RealtimeCommunication
{
	public sealed partial class MessageSerializer : TypeModel
	{
		/// <summary>
		/// Reads a battle envelope. The payload for each message kind sits in its own field from 16
		/// to 28, with the type code in field 1. Any field number without a case is kept as
		/// extension data and is not rejected.
		/// </summary>
		private static global::RealtimeCommunication.MessageModels.ClBattleRoot Read(global::RealtimeCommunication.MessageModels.ClBattleRoot instance, ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			// ReadFieldHeader returns 0 when the current message ends, either at the end of the
			// stream or at the byte limit set by an enclosing StartSubItem, which ends the loop.
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				SubItemToken token;
				switch (fieldNumber)
				{
					case 1:
						// The object is built only when the first field arrives, so a
						// caller-supplied instance is merged into instead of replaced; NoteObject
						// registers the new object with the reader before any of its contents are
						// read.
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
							{
								// The type code arrives as a varint, so ReadInt32 decodes it
								// before the switch maps it to a ClTypeCode member.
								int typeValue = source.ReadInt32();
								// Only these numeric codes are accepted. Codes 3, 4 and 12 to 15
								// are skipped, so a sender using them makes
								// ThrowEnumException fail the whole message instead of leaving
								// Type unset.
								switch (typeValue)
								{
									case 0:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeAuthenticate; break;
									case 1:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeSendPrivateChat; break;
									case 2:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeSendPublicChat; break;
									case 5:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateUserDataForTown; break;
									case 6:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateUserMoveForTown; break;
									case 7:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeInitialUpdateForTown; break;
									case 8:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateChatMessage; break;
									case 9:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeCreateRoom; break;
									case 10:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeJoinRoom; break;
									case 11:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDamage; break;
									case 16:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDoDataDrain; break;
									case 17:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDoDataDrainByCurrency; break;
									case 18:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeNotEndChargeDataDrain; break;
									case 19:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateEnchant; break;
									case 20:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeDataDrainDamage; break;
									case 21:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeAddDataDrainGauge; break;
									case 22:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeAddContributedPoint; break;
									case 23:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeToBattle; break;
									case 24:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleReady; break;
									case 25:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleDied; break;
									case 26:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleRevived; break;
									case 27:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleGiveUp; break;
									case 28:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeUpdateConnection; break;
									case 29:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeHeartbeat; break;
									case 30:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeLongLost; break;
									case 31:	instance.Type = global::RealtimeCommunication.MessageModels.ClTypeCode.ClTypeCodeBattleWin; break;
									default:
										source.ThrowEnumException(typeof(global::RealtimeCommunication.MessageModels.ClTypeCode), typeValue); break;
								}
							}
						// If field 1 appears more than once, each occurrence overwrites Type, so
						// the last one wins. Nothing in this method checks that Type agrees with
						// the payload field that is present, so a message may carry several
						// payloads or none.
						continue;
					case 16:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						// StartSubItem reads the length prefix and limits the reader to that many
						// bytes, so the nested Read stops at the payload's end; EndSubItem must
						// follow to restore the outer limit, otherwise the envelope loop would
						// stay bounded by the payload.
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						// The existing child is passed in, so a second field 16 in the same stream
						// merges into the object read by the first rather than replacing it.
						global::RealtimeCommunication.MessageModels.ClAuthenticate authenticate = Read(instance.Authenticate, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						// The result is assigned only when it is not null, so an existing child is
						// kept if the nested read produces nothing.
						if (authenticate != null) instance.Authenticate = authenticate;
						continue;
					case 17:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.ClSendPrivateChat sendPrivateChat = Read(instance.SendPrivateChat, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (sendPrivateChat != null) instance.SendPrivateChat = sendPrivateChat;
						continue;
					case 18:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						// The public chat payload is read with its battle-specific type,
						// ClSendPublicChatForBattle, which picks a different Read overload than a
						// plain public chat type would.
						global::RealtimeCommunication.MessageModels.ClSendPublicChatForBattle sendPublicChat = Read(instance.SendPublicChat, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (sendPublicChat != null) instance.SendPublicChat = sendPublicChat;
						continue;
					case 19:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle createRoom = Read(instance.CreateRoom, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (createRoom != null) instance.CreateRoom = createRoom;
						continue;
					case 20:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle joinRoom = Read(instance.JoinRoom, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (joinRoom != null) instance.JoinRoom = joinRoom;
						continue;
					case 21:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Field 21 holds DamageForBattle, whose Read overload is chosen by this
						// declared type; changing the property type changes which reader runs.
						global::RealtimeCommunication.MessageModels.DamageForBattle damage = Read(instance.Damage, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (damage != null) instance.Damage = damage;
						continue;
					case 22:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.DataDrainDamage dataDrainDamage = Read(instance.DataDrainDamage, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (dataDrainDamage != null) instance.DataDrainDamage = dataDrainDamage;
						continue;
					case 23:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.UpdateEnchantForBattle updateEnchant = Read(instance.UpdateEnchant, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (updateEnchant != null) instance.UpdateEnchant = updateEnchant;
						continue;
					case 24:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.AddDataDrainGaugeForBattle addDataDrainGauge = Read(instance.AddDataDrainGauge, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (addDataDrainGauge != null) instance.AddDataDrainGauge = addDataDrainGauge;
						continue;
					case 25:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.AddContributedPointForBattle addContributedPoint = Read(instance.AddContributedPoint, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (addContributedPoint != null) instance.AddContributedPoint = addContributedPoint;
						continue;
					case 26:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						// Field 26 uses the ClDoDataDrain reader below, which merges into the
						// existing DoDataDrain, so a repeated field 26 overwrites
						// SecondsForAcceptance only when the later copy carries it.
						global::RealtimeCommunication.MessageModels.ClDoDataDrain doDataDrain = Read(instance.DoDataDrain, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (doDataDrain != null) instance.DoDataDrain = doDataDrain;
						continue;
					case 27:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.ClLongLost longLost = Read(instance.LongLost, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (longLost != null) instance.LongLost = longLost;
						continue;
					case 28:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.ClBattleWin battleWin = Read(instance.BattleWin, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (battleWin != null) instance.BattleWin = battleWin;
						continue;
					// Unknown field numbers, including 2 to 15 and anything above 28, fall through
					// to here.
					default:
						if(instance == null)
						{
							instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						// AppendExtensionData consumes the unknown field according to its wire
						// type and stores it on the instance, so the reader stays aligned on the
						// next header and a later Write can emit the field again.
						source.AppendExtensionData(instance);
						continue;
				}
			}
			// A message with no fields still produces a new object, so this overload never returns
			// null even for an empty payload.
			if(instance == null)
			{
				instance = new global::RealtimeCommunication.MessageModels.ClBattleRoot();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;

		}




		/// <summary>
		/// Serializes ClBattleWin as one optional double in field 1.
		/// </summary>
		private static void Write(global::RealtimeCommunication.MessageModels.ClBattleWin instance,ProtoBuf.ProtoWriter dest)
		{
			// Only the exact type is accepted; a derived instance throws here instead of being
			// written as the base type without its extra members.
			if(instance.GetType()!=typeof(global::RealtimeCommunication.MessageModels.ClBattleWin)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClBattleWin), instance.GetType()); }
			double battleTime = instance.BattleTimeInSeconds;
			// The double is compared with a float zero literal, which is promoted to 0.0, so 0.0
			// and -0.0 are both left out and a reader sees BattleTimeInSeconds at its default,
			// while NaN compares unequal to zero and is written.
			if(battleTime != 0.0f)
			{
				// Field 1 with Fixed64 gives header byte 0x09, followed by the 8 bytes of the
				// double, so a non-zero battle time takes 9 bytes.
				ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, dest);
				ProtoWriter.WriteDouble(battleTime, dest);
			}
			// Fields that an earlier Read stored as extension data are written after the known
			// field, so they round-trip unchanged.
			ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
		}




		/// <summary>
		/// Reads ClBattleWin, merging into the given instance; if field 1 is missing,
		/// BattleTimeInSeconds keeps its current value.
		/// </summary>
		private static global::RealtimeCommunication.MessageModels.ClBattleWin Read(global::RealtimeCommunication.MessageModels.ClBattleWin instance, ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClBattleWin(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						// ReadDouble consumes the 8-byte fixed value that the writer emits under
						// Fixed64.
						double battleTime = source.ReadDouble();
						instance.BattleTimeInSeconds = battleTime;
						continue;
					default:
						if(instance == null)
						{
							instance = new global::RealtimeCommunication.MessageModels.ClBattleWin();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						source.AppendExtensionData(instance);
						continue;
				}
			}
			if(instance == null)
			{
				instance = new global::RealtimeCommunication.MessageModels.ClBattleWin();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;

		}




		/// <summary>
		/// Serializes a battle room creation request: optional user data in field 1 and each enemy
		/// entry as a separate field 2 record.
		/// </summary>
		private static void Write(global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle instance,ProtoBuf.ProtoWriter dest)
		{
			if(instance.GetType()!=typeof(global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle), instance.GetType()); }
			global::RealtimeCommunication.MessageModels.UserDataForBattleLobby userData = instance.UserData;
			if(userData != null)
			{
				SubItemToken token;
				// WireType.String marks a length-delimited field; field 1 gives header byte 0x0A,
				// and StartSubItem and EndSubItem around the nested Write supply the length
				// prefix.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				token = ProtoWriter.StartSubItem(userData, dest);
				Write(userData, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			// A null EnemyData and an empty list both write nothing, so a reader cannot tell the
			// two apart.
			if(instance.EnemyData != null)
			{
				System.Collections.Generic.List<RealtimeCommunication.MessageModels.ClEnemyDataForBattle> list = instance.EnemyData;
				foreach (global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle currentItem in list)
				{
					SubItemToken token;
					// Each element gets its own field 2 header (byte 0x12) and length prefix, so
					// three enemies produce three separate records in list order.
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					token = ProtoWriter.StartSubItem(currentItem,dest);
					Write(currentItem,dest);
					ProtoWriter.EndSubItem(token,dest);

				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
		}




		/// <summary>
		/// Reads a room creation request, merging into the given instance; user data merges into
		/// any existing UserData object.
		/// </summary>
		private static global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle Read(global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle instance, ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				SubItemToken token;
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.UserDataForBattleLobby userData = Read(instance.UserData, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (userData != null) instance.UserData = userData;
						continue;
					case 2:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						// When EnemyData already holds a list, decoded items are appended to it,
						// so reading into an existing object adds entries rather than replacing
						// earlier ones.
						System.Collections.Generic.List<global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle> enemyData = instance.EnemyData;
						if (enemyData == null)
							enemyData = new System.Collections.Generic.List<global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle>();
						// The field number of the current header is saved so the loop below can
						// recognise further headers for the same field.
						int num = source.FieldNumber;
						do
						{
							token = ProtoBuf.ProtoReader.StartSubItem(source);
							// Each element is read into a fresh object because default is passed,
							// so elements are never merged into one another.
							global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle item = Read(default(global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle), source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							enemyData.Add(item);
						} while (source.TryReadFieldHeader(num));
						continue;
					default:
						if(instance == null)
						{
							instance = new global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						source.AppendExtensionData(instance);
						continue;
				}
			}
			if(instance == null)
			{
				instance = new global::RealtimeCommunication.MessageModels.ClCreateRoomForBattle();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;

		}




		/// <summary>
		/// Writes a data drain request: the acceptance window in seconds as a fixed 4-byte float
		/// in field 1, left out when it is zero.
		/// </summary>
		private static void Write(global::RealtimeCommunication.MessageModels.ClDoDataDrain instance,ProtoBuf.ProtoWriter dest)
		{
			// As with the other writers, a derived type throws before anything is written.
			if(instance.GetType()!=typeof(global::RealtimeCommunication.MessageModels.ClDoDataDrain)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClDoDataDrain), instance.GetType()); }
			float secondsForAcceptance = instance.SecondsForAcceptance;
			// A 4-byte float is compared with 0.0f directly, so a non-zero value such as 1.5 gives
			// header byte 0x0D followed by 4 bytes, and a value of 0 is not written.
			if(secondsForAcceptance != 0.0f)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(secondsForAcceptance, dest);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
		}




		/// <summary>
		/// Reads a data drain request. A missing field 1 leaves the current value in place.
		/// </summary>
		private static global::RealtimeCommunication.MessageModels.ClDoDataDrain Read(global::RealtimeCommunication.MessageModels.ClDoDataDrain instance, ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClDoDataDrain(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						// ReadSingle reads the 4-byte fixed value, and if field 1 repeats, the
						// last value wins.
						float secondsForAcceptance = source.ReadSingle();
						instance.SecondsForAcceptance = secondsForAcceptance;
						continue;
					default:
						if(instance == null)
						{
							instance = new global::RealtimeCommunication.MessageModels.ClDoDataDrain();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						source.AppendExtensionData(instance);
						continue;
				}
			}
			if(instance == null)
			{
				instance = new global::RealtimeCommunication.MessageModels.ClDoDataDrain();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;

		}




		/// <summary>
		/// Serializes one enemy entry as up to three optional fields: two varint integers and one
		/// double.
		/// </summary>
		private static void Write(global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle instance,ProtoBuf.ProtoWriter dest)
		{
			if(instance.GetType()!=typeof(global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle), instance.GetType()); }
			long identifier = instance.Identifier;
			// A zero Identifier is left out, so a reader sees the same result whether the sender
			// had 0 or never set it.
			if(identifier != 0L)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt64(identifier, dest);
			}
			long hp = instance.Hp;
			if(hp != 0L)
			{
				// Field 2 as a varint has header byte 0x10; Hp 300 encodes as 0xAC 0x02, so the
				// field takes 3 bytes. A negative Hp is written as a 10-byte varint because it is
				// not zigzag-encoded.
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt64(hp, dest);
			}
			double flinchingAmount = instance.FlinchingAmount;
			if(flinchingAmount != 0.0f)
			{
				// Field 3 with Fixed64 has header byte 0x19 followed by 8 bytes; as in the other
				// writers, 0.0 and -0.0 are left out.
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, dest);
				ProtoWriter.WriteDouble(flinchingAmount, dest);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
		}




		/// <summary>
		/// Reads one enemy entry. The room creation reader calls it once per field 2 record, each
		/// time on a new object.
		/// </summary>
		private static global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle Read(global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle instance, ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						// ReadInt64 decodes the varint written by WriteInt64, including the
						// 10-byte form used for negative values.
						long identifier = source.ReadInt64();
						instance.Identifier = identifier;
						continue;
					case 2:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						long hp = source.ReadInt64();
						instance.Hp = hp;
						continue;
					case 3:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						// ReadDouble matches the Fixed64 wire type the writer uses for field 3.
						double flinchingAmount = source.ReadDouble();
						instance.FlinchingAmount = flinchingAmount;
						continue;
					default:
						if(instance == null)
						{
							instance = new global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						source.AppendExtensionData(instance);
						continue;
				}
			}
			if(instance == null)
			{
				instance = new global::RealtimeCommunication.MessageModels.ClEnemyDataForBattle();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;

		}




		/// <summary>
		/// Serializes a join request, which carries only the optional user data in field 1, framed
		/// the same way as in the room creation writer.
		/// </summary>
		private static void Write(global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle instance,ProtoBuf.ProtoWriter dest)
		{
			if(instance.GetType()!=typeof(global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle), instance.GetType()); }
			global::RealtimeCommunication.MessageModels.UserDataForBattleLobby userData = instance.UserData;
			// When UserData is null the message body holds nothing except any stored extension
			// data.
			if(userData != null)
			{
				SubItemToken token;
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				token = ProtoWriter.StartSubItem(userData, dest);
				Write(userData, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
		}




		/// <summary>
		/// Reads a join request; user data is merged into the instance's existing UserData when one
		/// is present.
		/// </summary>
		private static global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle Read(global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle instance, ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						// The token is declared inside the case because this switch has only one
						// case that reads a nested message.
						SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						global::RealtimeCommunication.MessageModels.UserDataForBattleLobby userData = Read(instance.UserData, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						// As in the envelope reader, the result replaces UserData only when it is
						// not null.
						if (userData != null) instance.UserData = userData;
						continue;
					default:
						if(instance == null)
						{
							instance = new global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						source.AppendExtensionData(instance);
						continue;
				}
			}
			if(instance == null)
			{
				instance = new global::RealtimeCommunication.MessageModels.ClJoinRoomForBattle();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;

		}




		/// <summary>
		/// Serializes ClLongLost as one optional user id in field 1.
		/// </summary>
		private static void Write(global::RealtimeCommunication.MessageModels.ClLongLost instance,ProtoBuf.ProtoWriter dest)
		{
			if(instance.GetType()!=typeof(global::RealtimeCommunication.MessageModels.ClLongLost)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::RealtimeCommunication.MessageModels.ClLongLost), instance.GetType()); }
			long userId = instance.UserId;
			// A UserId of 0 is not written, so it reads back the same as an absent field; an id of
			// 5 gives the bytes 0x08 0x05.
			if(userId != 0L)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt64(userId, dest);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(instance,dest);
		}




		/// <summary>
		/// Reads ClLongLost; the envelope reader calls it for field 27, merging into any existing
		/// LongLost object.
		/// </summary>
		private static global::RealtimeCommunication.MessageModels.ClLongLost Read(global::RealtimeCommunication.MessageModels.ClLongLost instance, ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if (instance == null) { instance = new global::RealtimeCommunication.MessageModels.ClLongLost(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						// If field 1 appears more than once, each occurrence overwrites UserId, so
						// the last one wins.
						long userId = source.ReadInt64();
						instance.UserId = userId;
						continue;
					default:
						if(instance == null)
						{
							instance = new global::RealtimeCommunication.MessageModels.ClLongLost();
							ProtoBuf.ProtoReader.NoteObject(instance, source);
						}
						// Unknown fields are kept on the object, just as in the other readers, so
						// the ClLongLost writer can emit them again.
						source.AppendExtensionData(instance);
						continue;
				}
			}
			if(instance == null)
			{
				// An empty ClLongLost body still yields an object with UserId left at its default.
				instance = new global::RealtimeCommunication.MessageModels.ClLongLost();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;

		}

	}

}
