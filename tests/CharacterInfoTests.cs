// The builders of a character's parts record from the user's data or another user's
// profile (CreatePlayerCharacterInfo, CreateUnitCharacterInfo, CreateProfileCharacterInfo,
// CreateProfileUnitCharacterInfo) handing it to their listener, and CreatePlayer building the
// player's model from it.
using System;
using System.Collections.Generic;
using System.Linq;
using Boot;
using Model;
using Next;
using UnityEngine;
using Xunit;
using User = Model.User;

/// <summary>
/// Checks the builders that turn the user's data or another user's profile into a character parts
/// record and hand it to a listener, and the CreatePlayer component that loads the player's model
/// from that record. The constructor starts the database, the model tables and a local game server,
/// points the asset bundle address at the server's port, and commits the master rows shared with
/// CharacterModelTests. It then sets the user data every test reads, so both must be in place
/// before any builder runs. The Recorder implements every listener interface and turns each
/// callback into one string, so tests compare sorted lists of strings. Dispose settles queued
/// frames, then resets the loop and stops the server.
/// </summary>
public sealed class CharacterInfoTests : IDisposable
{
    /// <summary>
    /// Serves the asset bundles for the model loads; it is started in the constructor and stopped
    /// in Dispose.
    /// </summary>
    readonly GameServer.Server server = new GameServer.Server();
    /// <summary>
    /// Holds what Host.StartWithDatabase returns; the constructor sets UserData on it, and one test
    /// clears its PlayerList to provoke an error.
    /// </summary>
    readonly gv global;
    /// <summary>
    /// One listener shared by every builder in a test; the tests wait on its record count to know
    /// that all callbacks have arrived.
    /// </summary>
    readonly Recorder recorder = new Recorder();

    public CharacterInfoTests()
    {
        global = Host.StartWithDatabase();
        ModelTables.CreateTables(true);
        int port = Host.FreePort();
        server.Start(port);
        // The address embeds the port chosen just above, so it can only be set once the server has
        // started.
        GameConfig.Asset_Bundle_Url = "http://127.0.0.1:" + port + "/assets/";
        // The builders resolve the user's ids against these rows: form 11, character 21, model 31,
        // the colour rows and the equipment.
        CharacterModelTests.CommitCharacterRows();
        // The user's player wears the body of model 71 and the weapon 77 (equipment 401); the unit 61
        // (form 11 of character 21) carries the weapon 78 (equipment 402).
        global.UserData = new User
        {
            UserId = 5,
            PlayerList = new List<User.Player> { new User.Player { UserCharacterFormId = 60, UserPlayerCharacterModelId = 71 } },
            PlayerModelList = new List<User.PlayerModel>
            {
                new User.PlayerModel
                {
                    Id = 71, BaseType = 1, BodySize = 30, HairColor = 52, SkinColor = 51, EyeColor = 52, PatternColor = 52,
                    HairModelId = 201, FaceModelId = 202, TopArmorId = 301, BottomArmorId = 302, HeadArmorId = 303,
                },
            },
            CharacterFormList = new List<User.CharacterForm>
            {
                new User.CharacterForm { Id = 60, CharacterFormId = 11, WeaponId = 77 },
                new User.CharacterForm { Id = 61, UserCharacterId = 81, CharacterFormId = 11, WeaponId = 78 },
            },
            CharacterList = new List<User.Character> { new User.Character { Id = 81, CharacterId = 21 } },
            EquipmentList = new List<User.Equipment> { new User.Equipment { Id = 77, EquipmentId = 401 }, new User.Equipment { Id = 78, EquipmentId = 402 } },
        };
    }

    public void Dispose()
    {
        // Running ten frames first lets callbacks that are already queued finish before
        // PlayerLoop.Reset and the server stop.
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        server.Stop();
    }

    /// <summary>Another user's profile: the player of model 71 with nothing owned, and the unit 61 wearing its weapon 78.</summary>
    static UserDetail Profile()
    {
        // Each call returns a new object, so a test can clear the PlayerList of one copy while the
        // other builders still get a full profile.
        return new UserDetail
        {
            UserId = 9,
            PlayerList = new List<UserDetail.Player> { new UserDetail.Player { UserPlayerCharacterModelId = 71 } },
            PlayerFormList = new List<UserDetail.PlayerForm> { new UserDetail.PlayerForm { CharacterFormId = 11 } },
            PlayerModelList = new List<UserDetail.PlayerModel>
            {
                new UserDetail.PlayerModel { Id = 71, BaseType = 1, BodySize = 35, HairColor = 52, SkinColor = 51, HairModelId = 201, FaceModelId = 202, TopArmorId = 301, BottomArmorId = 302 },
            },
            CharacterList = new List<UserDetail.Character>
            {
                new UserDetail.Character { CharacterId = 21, FormList = new List<UserDetail.Character.Form> { new UserDetail.Character.Form { id = 61, characterFormId = 11, weaponId = 78 } } },
            },
            EquipmentList = new List<UserDetail.Equipment> { new UserDetail.Equipment { Id = 78, EquipmentId = 402 } },
        };
    }

    [Fact]
    public void CreatePlayerBuildsThePlayersModelUnderItsStage()
    {
        // The model loads from asset bundles, so the bundle initializer must finish first; its
        // Booter disables itself when it is done.
        var booter = Host.Boot(typeof(AssetBundleInitializer));
        Assert.True(Host.RunUntil(() => !booter.enabled));

        var stage = new GameObject("Stage");
        var player = new GameObject("Player").AddComponent<StagedPlayer>();
        player.Stage = stage;
        GameObject character = null;
        bool failed = false;
        // Load reports either the built object or a failure, and the wait below stops on either
        // one instead of only on success.
        player.Load(result => character = result, () => failed = true);
        Assert.True(Host.RunUntil(() => character != null || failed));

        Assert.NotNull(character);
        Assert.Same(stage.transform, character.transform.parent);
        // The expected children are the body's parts plus the two weapon hand slots.
        Assert.Equal(new[] { "bottom", "face", "hair", "head", "top", "wep_L", "wep_R" }, character.transform.Cast<Transform>().Select(part => part.name).OrderBy(name => name));
        Assert.Equal("ctr_home_01_0000_00_00", character.GetComponent<Animator>().runtimeAnimatorController.name);
        // Base type 1 of player model 71 reads as Woman, and its body size of 30 is already a step
        // of ten, so it is kept.
        Assert.Equal((Constant.BaseModelType.Woman, 30), (player.BaseType, (int)player.BodySize));
        // The model fades in (half a second) in its skin colour.
        PlayerLoop.RunFrames(20);
        // Red (1, 0, 0, 1) is colour row 51, which is the player model's SkinColor and overrides
        // the master model's 52.
        Assert.Equal(new Color(1f, 0f, 0f, 1f), character.GetComponent<Renderer>().sharedMaterial.GetColor("_Color"));
        // The record builder is not expected to remain on the player object once loading has
        // finished.
        Assert.Null(player.GetComponent<CreatePlayerCharacterInfo>());
        // Disposes the pooled instances under id 0 before the test ends.
        Next.Character.PooledObjectInstantiator.Dispose(0);
    }

    [Fact]
    public void TheUnitAndProfileBuildersDeliverTheRecordToTheListener()
    {
        var builders = new GameObject("Builders");
        // All three builders share one GameObject and the recorder, and they may answer in any
        // order, so the test waits for the count and then sorts ordinally.
        builders.AddComponent<CreateUnitCharacterInfo>().CreateInfo(recorder, 61);
        builders.AddComponent<CreateProfileCharacterInfo>().CreateInfo(recorder, Profile());
        // In the expected records, unit 61's weapon 78 is equipment 402 (model 12, Heavy, no
        // second model), while the profile's player takes form 11's default 401 (models 7 and 8,
        // Light). The unit's hair is master colour 51 (red), and the profile's player model uses
        // colour 52, which becomes (1, 0.8, 0.6, 1).
        builders.AddComponent<CreateProfileUnitCharacterInfo>().CreateInfo(recorder, Profile(), 61);
        Assert.True(Host.RunUntil(() => recorder.Records.Count == 3));

        // The unit wears its own weapon and the model's parts made for her; the profile's player
        // the form's default weapon and the parts of the player model.
        Assert.Equal(new[]
            {
                "profile unit 61: Woman hair 3 face 4 top 5 bottom 6 head 9 weapon 12/-1 Heavy hair colour RGBA(1.000, 0.000, 0.000, 1.000)",
                "profile: Woman hair 3 face 4 top 5 bottom 6 head -1 weapon 7/8 Light hair colour RGBA(1.000, 0.800, 0.600, 1.000)",
                "unit 61: Woman hair 3 face 4 top 5 bottom -1 head 9 weapon 12/-1 Heavy hair colour RGBA(1.000, 0.000, 0.000, 1.000)",
            }, recorder.Records.OrderBy(record => record, StringComparer.Ordinal));
    }

    [Fact]
    public void EachBuilderCallsTheErrorBackWithTheIdOfTheMissingRecord()
    {
        var builders = new GameObject("Builders");
        // The user owns only forms 60 and 61, so unit 62 is missing and the error callback is
        // expected to carry 62.
        builders.AddComponent<CreateUnitCharacterInfo>().CreateInfo(recorder, 62);
        var noPlayer = Profile();
        // With no players in the profile, the profile builder is expected to report the profile's
        // UserId, which is 9.
        noPlayer.PlayerList.Clear();
        builders.AddComponent<CreateProfileCharacterInfo>().CreateInfo(recorder, noPlayer);
        builders.AddComponent<CreateProfileUnitCharacterInfo>().CreateInfo(recorder, Profile(), 62);
        // Clearing the shared user data's players makes the player builder report the user's
        // UserId, 5.
        global.UserData.PlayerList.Clear();
        builders.AddComponent<CreatePlayerCharacterInfo>().CreateInfo(recorder);
        Assert.True(Host.RunUntil(() => recorder.Records.Count == 4));

        // The player and unit error callbacks both record "error " followed by the id, so only the
        // ids 5 and 62 tell them apart.
        Assert.Equal(new[] { "error 5", "error 62", "error 9", "profile unit error 62" }, recorder.Records.OrderBy(record => record, StringComparer.Ordinal));
    }

    /// <summary>CreatePlayer with its stage (the scene's serialized createPersonModel).</summary>
    class StagedPlayer : CreatePlayer
    {
        /// <summary>
        /// This write-only property sets the inherited createPersonModel field; the first test
        /// expects the loaded model to be parented under this object.
        /// </summary>
        public GameObject Stage { set { createPersonModel = value; } }
    }

    class Recorder : ICreatePlayerCharacterInfo, ICreateUnitCharacterInfo, ICreateProfileCharacterInfo, ICreateProfileUnitCharacterInfo
    {
        /// <summary>
        /// Holds one string per callback, in arrival order; the tests sort the list before
        /// comparing.
        /// </summary>
        public readonly List<string> Records = new List<string>();

        static string Describe(Next.Character.Information info)
        {
            // Absent parts show as -1 in these strings, as the bottom and head of the expected
            // records show.
            return $"{info.BaseType} hair {info.HairModelID} face {info.FaceModelID} top {info.TopArmorModelID} bottom {info.BottomArmorModelID} "
                + $"head {info.HeadArmorModelID} weapon {info.WeaponModelID}/{info.WeaponSecondModelID} {info.WeaponType} hair colour {info.HairColor}";
        }

        public void OnGetPlayerCharacterInformation(CreatePlayerCharacterInfo.Info info) { Records.Add("player: " + Describe(info.characterInfo)); }
        /// <summary>
        /// This shares the "error " prefix with the unit builder's error callback below.
        /// </summary>
        public void OnGetPlayerCharacterInformationError(long unitId) { Records.Add("error " + unitId); }
        public void OnGetCharacterInformation(CreateUnitCharacterInfo.Info info) { Records.Add($"unit {info.userCharacterForm.Id}: " + Describe(info.characterInfo)); }
        public void OnGetCharacterInformation(CreateProfileCharacterInfo.Info info) { Records.Add("profile: " + Describe(info.characterInfo)); }
        public void OnGetCharacterInformationError(long unitId) { Records.Add("error " + unitId); }
        public void OnGetProfileUnitCharacterInformation(CreateProfileUnitCharacterInfo.Info info) { Records.Add($"profile unit {info.userCharacterForm.id}: " + Describe(info.characterInfo)); }
        public void OnGetProfileUnitCharacterInformationError(long unitId) { Records.Add("profile unit error " + unitId); }
    }
}
