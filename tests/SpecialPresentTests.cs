// The special present scene (SpecialPresentManager), its coroutine chain from Start to
// the result sent with EndSpecialPresent, against the game server stand-in and its asset bundles.
using System;
using System.Collections.Generic;
using Bellero;
using Bellero.Yatagarasu;
using Next;
using UnityEngine;
using Xunit;

public sealed class SpecialPresentTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();
    readonly string userKey;
    readonly List<string> errors;
    readonly gv global;

    public SpecialPresentTests()
    {
        // The user's player (a woman of body size 50), her unit Aria (form 502 of character 501,
        // master 1001) and two flowers to give.
        userKey = Scene.Login(server, "SpecialPresent", userKey =>
        {
            server.SetUserRow(userKey, "player", Row("user_character_form_id", 602L, "user_player_character_model_id", 701L));
            server.SetUserRow(userKey, "player_model", Row("id", 701L, "base_type", 1L, "body_size", 50L, "hair_model_id", 2101L, "face_model_id", 2102L, "top_armor_id", 2103L, "bottom_armor_id", 2104L));
            server.SetUserRow(userKey, "character", Row("id", 501L, "character_id", 1001L, "friendly_level", 1L, "max_friendly_level", 2L, "friendly_exp", 0L));
            server.SetUserRow(userKey, "character_form", Row("id", 502L, "user_character_id", 501L, "character_form_id", 1001L, "level", 1L));
            server.SetUserRow(userKey, "character_form", Row("id", 602L, "user_character_id", 0L, "character_form_id", 1001L, "level", 1L));
            server.SetUserRow(userKey, "item", Row("id", 801L, "item_id", 40L, "count", 2L));
        });
        global = UniqueComponent<gv>.Instance;
        errors = Scene.Errors();
        global.InvisibleGlobalFilter = new Scene.Filter();
        global.GlobalFilter = new Scene.Filter();
        global.SelectHeartyCharacterForm = global.UserData.CharacterFormList.Find(x => x.Id == 502);
        Scene.BootAssetBundles();
        new GameObject("Sound").AddComponent<SoundInitializer>().LoadCommonAssetBundle();
        new GameObject("TouchEffect").AddComponent<TouchEffect>();
    }

    public void Dispose()
    {
        Scene.End(server);
    }

    /// <summary>
    /// The scene loads the unit, the player and the town and waits for a present; the flower
    /// given, the unit takes it, a finger strokes the moving target until the gauge is full, the
    /// result goes to the server (which doubles the flower's affection for a success), the unit
    /// says her special message, and skipping it goes back to the hearty scene.
    /// </summary>
    [Fact]
    public void AFullGaugeEndsWithTheResultSentAndTheSpecialMessage()
    {
        var manager = SpecialPresentScene();
        GiveTheFlower(manager);

        var contact = Scene.Get(manager, "physicalContactModeUI");
        var gauge = (UISprite)Scene.Get(contact, "Gauge");
        var target = (Transform)Scene.Get(contact, "HappyPointEffect");
        var camera = (Camera)Scene.Get(manager, "camera2DMain");
        Assert.True(Host.RunUntil(() => (bool)Scene.Get(manager, "IsPhysicalContactMode")));
        IT_Gesture.DragStartForTest(new DragInfo { pos = camera.WorldToScreenPoint(target.position) });
        Assert.True(Host.RunUntil(() =>
        {
            IT_Gesture.DragForTest(new DragInfo { pos = camera.WorldToScreenPoint(target.position), delta = new Vector2(300f, 0f) });
            return gauge.fillAmount >= 1f;
        }));
        IT_Gesture.DragEndForTest(new DragInfo { pos = camera.WorldToScreenPoint(target.position) });

        var message = Scene.Get(manager, "specialMessageUI");
        var skip = (GameObject)Scene.Get(message, "SkipButton");
        // Hidden in the scene until the message has shown for a while.
        skip.SetActive(false);
        Assert.True(Host.RunUntil(() => skip.activeSelf));
        Assert.Equal("Thank you for everything.", ((UILabel)Scene.Get(message, "SpecialMessageLabel")).text);
        Assert.Equal(100, ((UiNumber)Scene.Get(Scene.Get(manager, "resultUI"), "ExpNumber")).Value);
        manager.OnClickSpecialPresentSkipButton();
        Assert.True(Host.RunUntil(() => Navigator.CurrentScene == "HeartyScene"));
        Assert.Equal(100, global.UserData.CharacterList.Find(x => x.Id == 501).FriendlyExp);
        Assert.Empty(errors);
    }

    /// <summary>
    /// Left untouched, the time runs out: the present counts as failed (the flower's affection
    /// alone) and the scene goes back without the special message.
    /// </summary>
    [Fact]
    public void AnUntouchedPresentFailsAndGoesBackWithoutTheMessage()
    {
        var manager = SpecialPresentScene();
        GiveTheFlower(manager);
        Assert.True(Host.RunUntil(() => Navigator.CurrentScene == "HeartyScene"));
        Assert.Equal(50, global.UserData.CharacterList.Find(x => x.Id == 501).FriendlyExp);
        Assert.True(((GameObject)Scene.Get(Scene.Get(manager, "physicalContactFinishDemoUI"), "FaildEffect")).activeSelf);
        Assert.True(string.IsNullOrEmpty(((UILabel)Scene.Get(Scene.Get(manager, "specialMessageUI"), "SpecialMessageLabel")).text));
    }

    /// <summary>
    /// The server refuses the end (the flower is no longer held): after its message the result
    /// shows no affection gained and the scene goes back.
    /// </summary>
    [Fact]
    public void APresentTheServerRefusesStillEndsAndGoesBack()
    {
        var manager = SpecialPresentScene();
        GiveTheFlower(manager);
        server.SetUserRow(userKey, "item", Row("id", 801L, "item_id", 40L, "count", 0L));
        Assert.True(Host.RunUntil(() => Navigator.CurrentScene == "HeartyScene"));
        Assert.Equal(new[] { "You do not have this present." }, errors);
        Assert.Equal(0, ((UiNumber)Scene.Get(Scene.Get(manager, "resultUI"), "ExpNumber")).Value);
    }

    /// <summary>
    /// On the hearty scene each flower given is spent, raises the unit's affection by its power
    /// (50) and opens her words for the flower from her liking rows.
    /// </summary>
    [Fact]
    public void AFlowerGivenOnTheHeartySceneRaisesTheAffectionAndShowsTheWords()
    {
        var scene = new GameObject("HeartyScene");
        scene.SetActive(false);
        var hearty = scene.AddComponent<Hearty>();
        Scene.Wire(hearty, scene);
        Scene.Wire(hearty.HeartyMessage, hearty.HeartyMessage.gameObject);
        hearty.HeartyMessage.gameObject.SetActive(false);
        scene.SetActive(true);
        Assert.True(Host.RunUntil(() => hearty.HeartyItemList.transform.Find("40") != null && hearty.SelectCharacter != null));
        for (int given = 1; given <= 2; given++)
        {
            hearty.HeartyItemList.transform.Find("40").SendMessage("OnClick");
            Assert.True(Host.RunUntil(() => hearty.HeartyMessage.IsOpen));
            Assert.Equal("A flower, for me?", ((UILabel)Scene.Get(hearty.HeartyMessage, "label")).text);
            Assert.Equal(2 - given, global.UserData.ItemList.Find(x => x.ItemId == 40).Count);
            Assert.Equal(50 * given, global.UserData.CharacterList.Find(x => x.Id == 501).FriendlyExp);
            hearty.HeartyMessage.SendMessage("OnClick");
        }
        Assert.Empty(errors);
    }

    /// <summary>Waits until the scene has loaded (the back key works), then gives the flower of the item list.</summary>
    static void GiveTheFlower(SpecialPresentManager manager)
    {
        Assert.True(Host.RunUntil(() => (bool)Scene.Get(manager, "IsActiveBackKey")));
        Assert.Equal("Aria", ((UILabel)Scene.Get(Scene.Get(manager, "startDemoUI"), "UnitNameLabel")).text);
        var items = (UIHeartyItemList)Scene.Get(manager, "heartyItemList");
        items.transform.Find("40").SendMessage("OnClick");
        Assert.False((bool)Scene.Get(manager, "IsActiveBackKey"));
    }

    SpecialPresentManager SpecialPresentScene()
    {
        var scene = new GameObject("SpecialPresent");
        scene.SetActive(false);
        var manager = scene.AddComponent<SpecialPresentManager>();
        foreach (var part in new Component[]
        {
            Scene.Child<SpecialPresentPlayerModel>(scene, "playerModel"), Scene.Child<SpecialPresentSoulModel>(scene, "soulModel"),
            Scene.Child<SizeCorrectionSetting>(scene, "sizeCorrectionSetting"), Scene.Child<UIHeartyItemList>(scene, "heartyItemList"),
        })
        {
            Scene.Wire(part, part.gameObject);
            Scene.Set(manager, part.name, part);
        }
        ((Component)Scene.Get(Scene.Get(manager, "heartyItemList"), "itemTemplate")).gameObject.SetActive(false);
        var correction = (SizeCorrectionSetting)Scene.Get(manager, "sizeCorrectionSetting");
        foreach (var animation in new[] { correction.CameraMoveAnimation, correction.CameraFovAnimation })
        {
            animation.clip = new AnimationClip { name = "Camera", length = 1f };
            animation.AddClip(animation.clip, "Camera");
        }
        Scene.Wire(manager, scene);
        scene.SetActive(true);
        return manager;
    }

    static Dictionary<string, object> Row(params object[] pairs)
    {
        var row = new Dictionary<string, object>();
        for (int i = 0; i < pairs.Length; i += 2)
        {
            row[(string)pairs[i]] = pairs[i + 1];
        }
        return row;
    }
}
