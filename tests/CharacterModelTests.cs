// Character models - the parts record built from the master rows
// (CharacterModelInitializer), the model assembled from the asset bundles of the game server
// stand-in (CharacterLoader, Generator), pooling, and the parts, colour and equipment rules.
using System;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using Bellero.Obmelia;
using Bellero.Yatagarasu;
using Boot;
using Model;
using Model.Master;
using Network;
using Next;
using Next.Character;
using UnityEngine;
using Xunit;
using Information = Next.Character.Information;

/// <summary>
/// Checks how a character's parts record is built from master rows, how CharacterLoader assembles a
/// model from the asset bundles served by a local game server and copies later requests from the
/// pool, how a scene change cancels a load, and the static rules that pick parts, colours and
/// equipment. The constructor starts the database, the model tables and the server, and points the
/// asset address at the server. CommitCharacterRows is public and static so that the info tests
/// commit the same rows. MasterRows commits tables and waits until the local store has finished.
/// Dispose settles queued frames before it resets the loop and stops the server.
/// </summary>
public sealed class CharacterModelTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();

    public CharacterModelTests()
    {
        Host.StartWithDatabase();
        ModelTables.CreateTables(true);
        int port = Host.FreePort();
        server.Start(port);
        GameConfig.Asset_Bundle_Url = "http://127.0.0.1:" + port + "/assets/";
    }

    public void Dispose()
    {
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
        server.Stop();
    }

    /// <summary>
    /// Form 11 of character 21 (model 31: woman, body size 35, hair 201, face 202, top 301,
    /// bottom 302 made for men, head 303), default weapon 401 (Light, two blades); weapon 402 (Heavy).
    /// </summary>
    public static void CommitCharacterRows()
    {
        // Values are strings, as in a server reply. The equipment columns follow the Equipment
        // helper's order: id, category, gender, model. For example, 401 has model 7, sub model 8
        // and weapon type 2, which the record reads as weapon 7/8 Light; 402, with weapon type 1,
        // reads as Heavy with no second model (-1).
        MasterRows.Commit(new Dictionary<string, object>
        {
            { "character_form", MasterRows.Of(new Dictionary<string, object> { { "id", "11" }, { "character_id", "21" }, { "default_weapon_id", "401" }, { "type", "0" } }) },
            { "character", MasterRows.Of(new Dictionary<string, object> { { "id", "21" }, { "character_model_id", "31" } }) },
            { "character_model", MasterRows.Of(new Dictionary<string, object>
                {
                    { "id", "31" }, { "base_type", "1" }, { "body_size", "35" }, { "integrated_model_id", "0" },
                    { "hair_color", "51" }, { "skin_color", "52" }, { "eye_color", "59" }, { "pattern_color", "52" },
                    { "hair_id", "201" }, { "face_id", "202" }, { "pattern_texture_id", "0" }, { "weapon_id", "0" },
                    { "top_armor_id", "301" }, { "bottom_armor_id", "302" }, { "back_armor_id", "0" }, { "head_armor_id", "303" },
                }) },
            { "color_category", MasterRows.Of(ColorRow("51", "255", "0", "0", "255"), ColorRow("52", "255", "204", "153", "255")) },
            { "equipment", MasterRows.Of(
                Equipment("201", "0", "1", "3"), Equipment("202", "0", "2", "4"), Equipment("301", "3", "1", "5"),
                Equipment("302", "4", "0", "6"), Equipment("303", "2", "2", "9", locatePoint: "2"),
                Equipment("401", "1", "2", "7", weaponType: "2", subModel: "8"), Equipment("402", "1", "2", "12", weaponType: "1")) },
        });
    }

    static Dictionary<string, object> ColorRow(string id, string red, string green, string blue, string alpha)
    {
        // Channels run from 0 to 255; for example, 255, 204, 153, 255 becomes (1, 204/255,
        // 153/255, 1), as the first test expects.
        return new Dictionary<string, object> { { "id", id }, { "red", red }, { "green", green }, { "blue", blue }, { "alpha", alpha } };
    }

    static Dictionary<string, object> Equipment(string id, string category, string gender, string model, string weaponType = "0", string subModel = "0", string locatePoint = "0")
    {
        // Every row gets material 1, sub material 1 and head_visible 1; the optional columns
        // default to "0".
        return new Dictionary<string, object>
        {
            { "id", id }, { "category", category }, { "gender", gender }, { "model_id", model }, { "material_id", "1" },
            { "weapon_type", weaponType }, { "sub_model_id", subModel }, { "sub_material_id", "1" }, { "locate_point", locatePoint }, { "head_visible", "1" },
        };
    }

    static Information Initialize(GameObject host)
    {
        Information information = null;
        // Passes form 11 and character 21 with null for every argument between the ids and the
        // callback; the callback's result ends the wait.
        CharacterModelInitializer.Initialize(host.AddComponent<Dummy>(), 11, 21, null, null, null, null, null, result => information = result);
        Assert.True(Host.RunUntil(() => information != null));
        return information;
    }

    static void BootAssetBundles()
    {
        Booter booter = Host.Boot(typeof(AssetBundleInitializer));
        // The loader fetches from asset bundles, so the initializer's Booter must disable itself
        // before any load starts.
        Assert.True(Host.RunUntil(() => !booter.enabled));
    }

    [Fact]
    public void BuildsACharacterFromTheMasterRowsAndCopiesItFromThePool()
    {
        CommitCharacterRows();
        Information information = Initialize(new GameObject("Host"));

        Assert.Equal(Constant.BaseModelType.Woman, information.BaseType);
        // Model 31's body size of 35 is expected to come back as 30, a step of ten.
        Assert.Equal(30, (int)information.BodySize);
        Assert.Equal(new Color(1f, 0f, 0f, 1f), information.HairColor);
        Assert.Equal(new Color(1f, 204 / 255f, 153 / 255f, 1f), information.SkinColor);
        // Eye colour 59 has no colour row, so the record is expected to hold gray, the fallback
        // that the colour lookup shows in the last test.
        Assert.Equal(Color.gray, information.EyeColor);
        // Each part id is the equipment row's model_id, so hair 201 gives 3 and face 202 gives 4;
        // head 303 also gives its locate point, 2.
        Assert.Equal((3, 4, 5, 9, 2), (information.HairModelID, information.FaceModelID, information.TopArmorModelID, information.HeadArmorModelID, information.HeadArmorLocatePoint));
        // The bottom made for men does not fit the woman's body.
        Assert.Equal(-1, information.BottomArmorModelID);
        Assert.Equal((7, 8, Constant.WeaponType.Light), (information.WeaponModelID, information.WeaponSecondModelID, information.WeaponType));
        // The pool key is expected to be character 21.
        Assert.Equal(21, information.PoolingCharacterID);

        BootAssetBundles();
        // Wrapping the sender here makes the count cover only the loads below.
        var sent = new CountingSender(Takamagahara.assets.RequestSender);
        Takamagahara.assets.RequestSender = sent;
        // With pooling on, a second load of the same record is expected to be copied from the
        // pool.
        information.IsPooling = true;
        GameObject character = null;
        new GameObject("Unit").AddComponent<CharacterLoader>().LoadFromPoolOrDownload(information).Then(result => character = result);
        Assert.True(Host.RunUntil(() => character != null));

        Assert.Equal("body", character.name);
        Assert.Equal(new[] { "face", "hair", "head", "top", "wep_L", "wep_R" },
            character.transform.Cast<Transform>().Select(part => part.name).OrderBy(name => name));
        // The two blades in the body's hand bones.
        Assert.NotNull(character.transform.Find("wep_R/weapon"));
        Assert.NotNull(character.transform.Find("wep_L/weapon"));
        Assert.NotNull(character.GetComponent<Animator>());
        // Colours through MaterialChanger: the body and face take the skin, the face the eyes.
        Assert.Equal(information.HairColor, character.transform.Find("hair").GetComponent<Renderer>().sharedMaterial.GetColor("_Color"));
        Assert.Equal(information.SkinColor, character.GetComponent<Renderer>().sharedMaterial.GetColor("_Color"));
        Assert.Equal(Color.gray, character.transform.Find("face").GetComponent<Renderer>().sharedMaterial.GetColor("_EyeColor"));
        int fetched = sent.Count;
        // The first build is expected to send seven asset requests; the copy below must add none.
        Assert.Equal(7, fetched);

        GameObject copy = null;
        new GameObject("Unit").AddComponent<CharacterLoader>().LoadFromPoolOrDownload(information).Then(result => copy = result);
        Assert.True(Host.RunUntil(() => copy != null));
        Assert.NotSame(character, copy);
        // An unchanged count shows that the copy came from the pool and not from new downloads.
        Assert.Equal(fetched, sent.Count);
        Assert.Equal(character.transform.Cast<Transform>().Select(part => part.name), copy.transform.Cast<Transform>().Select(part => part.name));
        // Releases the pooled model under character 21 before the test ends.
        PooledObjectInstantiator.Dispose(information.PoolingCharacterID);
    }

    [Fact]
    public void ASceneChangeCancelsABuildInProgress()
    {
        BootAssetBundles();
        // Scene loading is replaced by an empty enumerator, so navigating completes without
        // loading a real scene.
        Navigator.LoadSceneFunc = (from, to) => Enumerable.Empty<object>().GetEnumerator();
        // The navigator's history is static: this test starts and leaves it empty.
        while (Navigator.History.Any()) Navigator.RemoveFirst();
        try
        {
            // Gives the navigator a starting step, Home, before the move to Quest.
            Navigator.FirstStep("Home");
            Exception rejected = null;
            var information = new Information { BaseType = Constant.BaseModelType.Woman, BodySize = (Constant.Character.BodySize)30 };
            // The load starts first, and the navigation follows before it can finish; the
            // rejection is caught below.
            new GameObject("Unit").AddComponent<CharacterLoader>().LoadFromPoolOrDownload(information).Catch(exception => rejected = exception);
            Navigator.Navigate("Quest");

            Assert.True(Host.RunUntil(() => rejected != null));
            Assert.IsType<AssetRequestCanceledException>(rejected);
        }
        finally
        {
            // Restores the real scene loading for other tests.
            Navigator.LoadSceneFunc = null;
            while (Navigator.History.Any()) Navigator.RemoveFirst();
        }
    }

    [Fact]
    public void PartsColoursAndEquipmentComeFromThePlayerModelElseTheMasterAndFitTheBody()
    {
        // The master body size of 95 and the player's 5 lie beyond both ends of the range, so they
        // test clamping.
        var master = new ParsedCharacterModel { BaseType = 0, BodySize = 95, HairColor = 51, TopArmorId = 301 };
        var player = new Model.User.PlayerModel { BaseType = 1, BodySize = 5, HairColor = 52 };
        // Without a player model, the master value is taken.
        Assert.Equal(0, CharacterModelInitializer.GetModelPartId(master, null, CharacterModelInitializer.ModelPart.BaseType));
        // With a player model, its value, 52, wins over the master's 51.
        Assert.Equal(52, CharacterModelInitializer.GetModelPartId(master, player, CharacterModelInitializer.ModelPart.HairColor));
        // Body sizes are steps of ten from 10 to 80.
        Assert.Equal(80, CharacterModelInitializer.GetModelPartId(master, null, CharacterModelInitializer.ModelPart.BodySize));
        Assert.Equal(10, CharacterModelInitializer.GetModelPartId(master, player, CharacterModelInitializer.ModelPart.BodySize));
        Assert.Equal(30, CharacterModelInitializer.GetBodySize(37));
        // Armour has no part id: it comes from the equipment.
        Assert.Equal(0, CharacterModelInitializer.GetModelPartId(master, null, CharacterModelInitializer.ModelPart.TopArmor));

        var red = new ParsedColorCategory { Id = 51, Red = 255, Alpha = 255 };
        Assert.Equal(new Color(1f, 0f, 0f, 1f), CharacterModelInitializer.GetColor(new List<ParsedColorCategory> { red }, 51));
        // The list lookup falls back to gray when the id is missing, while the single-row overload
        // gives white when the id does not match.
        Assert.Equal(Color.gray, CharacterModelInitializer.GetColor(new List<ParsedColorCategory> { red }, 52));
        Assert.Equal(Color.white, CharacterModelInitializer.GetColor(red, 52));

        var masters = new List<ParsedEquipment> { new ParsedEquipment { Id = 301, Gender = 1 }, new ParsedEquipment { Id = 302, Gender = 0 }, new ParsedEquipment { Id = 303, Gender = 2 } };
        var owned = new List<Model.User.Equipment> { new Model.User.Equipment { Id = 9, EquipmentId = 302 } };
        // Calls GetEquipment for gender 1 and returns the chosen item's id, or null when nothing
        // is chosen.
        Func<long, long, bool, long?> woman = (ownedId, masterId, shown) => CharacterModelInitializer.GetEquipment(owned, masters, ownedId, masterId, shown, 1)?.Id;
        // An owned item shown is worn as it is; else the master item, if made for this body or both.
        Assert.Equal(302, woman(9, 301, true));
        Assert.Equal(301, woman(9, 301, false));
        Assert.Equal(301, woman(8, 301, true));
        Assert.Equal(303, woman(0, 303, true));
        Assert.Null(woman(0, 302, true));
    }

    /// <summary>
    /// A bare component that gives the initializer a MonoBehaviour to run on.
    /// </summary>
    class Dummy : MonoBehaviour
    {
    }

    /// <summary>Counts the asset requests sent, handing each on.</summary>
    class CountingSender : IAssetRequestSender
    {
        readonly IAssetRequestSender sender;
        /// <summary>
        /// Incremented once per Send, before the request is handed on.
        /// </summary>
        public int Count;

        public CountingSender(IAssetRequestSender sender) { this.sender = sender; }

        public void Send<TAsset>(IAssetRequest request, Action<TAsset> resolve, Action<Exception> reject) where TAsset : UnityEngine.Object
        {
            Count++;
            // Passes the request and both callbacks on unchanged, so loading behaves as it would
            // without the counter.
            sender.Send(request, resolve, reject);
        }
    }
}

/// <summary>Master rows committed to the local store as a getMasterData reply sends them.</summary>
static class MasterRows
{
    public static void Commit(Dictionary<string, object> tables)
    {
        var committed = false;
        // The callback sets the flag, and the wait below blocks until it does, so the rows are
        // committed before the caller goes on.
        RequestHelper.updateTables(tables, () => committed = true);
        Assert.True(Host.RunUntil(() => committed));
    }

    public static List<object> Of(params Dictionary<string, object>[] rows)
    {
        // Boxes each row as an object, giving the list shape that the tables dictionary holds.
        return rows.Cast<object>().ToList();
    }
}
