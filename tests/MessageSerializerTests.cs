/*
 * Checks the game's MessageSerializer against protobuf-net in three ways: a nested battle message
 * must survive a write and a read, every root message must encode to the same bytes as a model
 * built from the message attributes, and an enum number with no member must be rejected on read.
 * Encode writes with whichever TypeModel it is given, so the same message can be written by either
 * model. Decode always reads through the shared Serializer. BattleRootWithJoinedUser builds the
 * one populated message that the first two tests reuse.
 */
using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using RealtimeCommunication;
using RealtimeCommunication.MessageModels;
using Xunit;

public class MessageSerializerTests
{
    static readonly MessageSerializer Serializer = new MessageSerializer();

    /// <summary>
    /// Writes the message into a memory stream and returns its bytes, so the output of two models
    /// can be compared byte for byte.
    /// </summary>
    static byte[] Encode(TypeModel model, object message)
    {
        using (var stream = new MemoryStream())
        {
            model.Serialize(stream, message);
            return stream.ToArray();
        }
    }

    /// <summary>
    /// Passing null as the existing instance makes the serializer create a new T rather than merge
    /// into an object.
    /// </summary>
    static T Decode<T>(byte[] bytes)
    {
        using (var stream = new MemoryStream(bytes))
            return (T)Serializer.Deserialize(stream, null, typeof(T));
    }

    /// <summary>
    /// Fills nested messages, a repeated party of two and the repeated worker fields, so both the
    /// list and nested-message paths get exercised.
    /// </summary>
    static SvBattleRoot BattleRootWithJoinedUser()
    {
        var user = new UserDataForBattleLobby { UserId = 42, Rank = 7 };
        user.Party.Add(new CharacterFormDataForBattleLobby { CharacterFormId = 1001, Level = 30, Position = 1 });
        user.Party.Add(new CharacterFormDataForBattleLobby { CharacterFormId = 1002, Level = 12, Position = 2 });
        var damage = new DamageForBattle { TargetType = IdentifierTypeForBattle.IdentifierTypeForBattleEnemy, TargetIdentifier = 3, Damage = 250, EnemyState = EnemyStateAfterDamage.EnemyStateAfterDamageKnockDown };
        damage.WorkerType.Add(IdentifierTypeForBattle.IdentifierTypeForBattlePlayer);
        damage.WorkerIdentifier.Add(42);
        return new SvBattleRoot
        {
            Type = SvTypeCode.SvTypeCodeHadJoinedInBattle,
            ErrorMessage = "none",
            HadJoined = new SvHadJoinedInBattle { UserData = user },
            Damage = damage,
        };
    }

    [Fact]
    public void ServerBattleRootRoundTripsWithNestedMessagesAndLists()
    {
        var back = Decode<SvBattleRoot>(Encode(Serializer, BattleRootWithJoinedUser()));

        Assert.Equal(SvTypeCode.SvTypeCodeHadJoinedInBattle, back.Type);
        Assert.Equal("none", back.ErrorMessage);
        Assert.Equal(42, back.HadJoined.UserData.UserId);
        // Repeated fields keep their order on the wire, so the ids must come back as 1001 then
        // 1002.
        Assert.Equal(new long[] { 1001, 1002 }, back.HadJoined.UserData.Party.ConvertAll(c => c.CharacterFormId));
        Assert.Equal(12, back.HadJoined.UserData.Party[1].Level);
        Assert.Equal(250, back.Damage.Damage);
        Assert.Equal(EnemyStateAfterDamage.EnemyStateAfterDamageKnockDown, back.Damage.EnemyState);
        Assert.Equal(new[] { IdentifierTypeForBattle.IdentifierTypeForBattlePlayer }, back.Damage.WorkerType);
    }

    [Fact]
    public void BytesOfEveryRootEqualThoseOfTheAttributeDrivenModel()
    {
        var town = new SvTownRoot { Type = SvTypeCode.SvTypeCodeInitialSyncForTown, Result = SvResultCode.SvResultCodeInternalError, InitialSyncForTown = new SvInitialSyncForTown() };
        town.InitialSyncForTown.UserPosition.Add(new UserMoveForTown { UserId = 5, TargetPositionX = 1.5f, MoveSpeed = 2f });
        town.InitialSyncForTown.SentYellUserId.Add(9);
        var clientTown = new ClTownRoot { Type = ClTypeCode.ClTypeCodeSendPublicChat, SendPublicChat = new ClSendPublicChatForTown { Category = ChatCategoryForTown.ChatCategoryForTownInTown } };
        var clientBattle = new ClBattleRoot { Type = ClTypeCode.ClTypeCodeDamage, Damage = BattleRootWithJoinedUser().Damage };
        // A fresh RuntimeTypeModel reads the protobuf-net attributes at runtime; it serves as the
        // reference for the bytes MessageSerializer should produce.
        var reference = RuntimeTypeModel.Create();

        foreach (object message in new object[] { BattleRootWithJoinedUser(), town, clientTown, clientBattle })
            Assert.Equal(Encode(reference, message), Encode(Serializer, message));
    }

    [Fact]
    public void UnknownEnumNumberOnReadThrows()
    {
        // Field 5 (Type) as a varint with 21, a gap in SvTypeCode.
        var bytes = new byte[] { 0x28, 21 };

        // The same two bytes go to both root types, and each must throw rather than keep the
        // unknown number.
        Assert.Throws<ProtoException>(() => Decode<SvBattleRoot>(bytes));
        Assert.Throws<ProtoException>(() => Decode<SvTownRoot>(bytes));
    }
}
