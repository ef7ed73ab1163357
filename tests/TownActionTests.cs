using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero.Yatagarasu;
using Next;
using UnityEngine;
using Xunit;

/// <summary>
/// The town's actions (ActionBase.SetData on the user's figure), the home AI of a unit, and the
/// finds taken with the game server stand-in's reply.
/// </summary>
public class TownActionTests : TownScene
{
    [Fact]
    public void YellWalksTheFigureToItsTargetAndYells()
    {
        OpenTown();
        var figure = OwnFigure;
        bool? yelled = null;
        figure.YellEvent += done => yelled = done;
        var yell = new GameObject("Yell").AddComponent<ActionYell>();
        var target = new Vector3(12, 0, 0);

        yell.SetData(figure.gameObject, new ActionData { PurposeId = ActionData.PurposeType.Yell, Target = target });
        Assert.True(Host.RunUntil(() => yelled != null));

        Assert.True(yelled);
        Assert.InRange(Vector3.Distance(figure.transform.position, target), 0f, 4f);
        Assert.Equal(100, RealTimeDataControl.Instance.GetUserData(Global.UserData.UserId).Motion);
        Assert.False(yell.gameObject.activeSelf);
    }

    /// <summary>The figure wanders about its place until it is the one selected in detail mode.</summary>
    [Fact]
    public void WalkWandersAboutThePlaceUntilTheFigureIsSelected()
    {
        OpenTown();
        var figure = OwnFigure;
        var walk = new GameObject("Walk").AddComponent<ActionWalk>();
        walk.SetData(figure.gameObject, new ActionData { PurposeId = ActionData.PurposeType.Walk });
        // Three walks (each at most about 7 units at 1.4 a second) within the square of 5 about it.
        var visited = new HashSet<Vector3>();
        for (int frame = 0; frame < 900 && visited.Count < 3; frame++)
        {
            PlayerLoop.Frame();
            visited.Add(figure.GetComponent<NavMeshAgent>().destination);
            Assert.InRange(Mathf.Max(Mathf.Abs(figure.transform.position.x), Mathf.Abs(figure.transform.position.z)), 0f, 5f);
        }
        Assert.Equal(3, visited.Count);

        Town.SelectPlayerId(Global.UserData.UserId);
        PlayerLoop.Frame();
        Assert.False(walk.gameObject.activeSelf);
    }

    /// <summary>
    /// The figure walks to the door, the camera zooms in, and the navigator is asked for the
    /// door's scene (refused here, so no scene loads; the history is the one the game keeps).
    /// </summary>
    [Fact]
    public void SceneChangeWalksTheFigureToTheDoorAndAsksForItsScene()
    {
        OpenTown();
        var asked = new Asked();
        bool firstStep = !Navigator.IsNavigable;
        if (firstStep)
        {
            Navigator.FirstStep("Town");
        }
        Navigator.Inspector = asked;
        try
        {
            var change = new GameObject("SceneChange").AddComponent<ActionSceneChange>();
            var door = new Vector3(0, 0, 10);
            change.SetData(OwnFigure.gameObject, new ActionData { Target = door, ArgStr1 = "Quest" });
            Assert.True(Host.RunUntil(() => asked.To != null));

            Assert.Equal("Quest", asked.To);
            Assert.InRange(Vector3.Distance(OwnFigure.transform.position, door), 0f, 4f);
            Assert.False(change.gameObject.activeSelf);
        }
        finally
        {
            Navigator.Inspector = null;
            if (firstStep)
            {
                Navigator.RemoveFirst();
            }
        }
    }

    [Fact]
    public void HomeMoveWalksAUnitFromTheEntranceToItsSpot()
    {
        OpenTown();
        var map = new GameObject("Map").AddComponent<TownMapLoader>();
        foreach (var (name, x) in new[] { ("entrance", 0f), ("back", 5f), ("chair", -6f) })
        {
            var spot = new GameObject(name);
            spot.transform.SetParent(map.transform);
            spot.transform.position = new Vector3(x, 0, 8);
        }
        var unit = new GameObject("UnitTemplate");
        unit.SetActive(false);
        unit.AddComponent<TownCharacterControl>();
        var ai = new GameObject("AiHomeMove");
        ai.transform.SetParent(unit.transform);
        Wire(ai.AddComponent<AiHomeMove>(), "mapLoader", map);
        Wire(Viewer, "characterTemplate", unit.GetComponent<TownCharacterControl>());

        CommandReceive.ReceiveCommand(new Hashtable
        {
            { "Cmd", "TownCharAdd" }, { "UserId", 1L }, { "Type", (byte)1 }, { "Name", "Aria" }, { "Level", 1L }, { "Rank", "" }, { "Sex", 1 },
            { "PositionX", 0f }, { "PositionY", 0f }, { "PositionZ", 8f }, { "AiCmd", "AiHomeMove" }, { "AiValue", 2 },
        });
        Assert.True(Host.RunUntil(() => Viewer.FindCharacterTransform("1_1") != null));
        var walker = Viewer.FindCharacterTransform("1_1");
        Assert.InRange(Vector3.Distance(walker.position, new Vector3(0, 0, 8)), 0f, 0.1f);

        // It sits at the spot: the agent is off.
        Assert.True(Host.RunUntil(() => !walker.GetComponent<NavMeshAgent>().enabled));
        Assert.Equal(new Vector3(-6, 0, 8), walker.position);
    }

    [Fact]
    public void TappingAGoldFindTakesItAndFliesTheCoinsToTheCounter()
    {
        OpenTown();
        var (find, material) = GoldFind();
        var tap = Tap(find, material);
        Assert.True(Host.RunUntil(() => counter.GetComponentInChildren<UILabel>().text == "100"));

        Assert.Equal(100, Global.UserData.Gold);
        Assert.DoesNotContain(Global.ExtraUserData.TownFindList, each => each.Id == find.Id);
        Assert.True(tap == null);
        Assert.False(Placement.ApiBusy);
    }

    [Fact]
    public void PlacementWalksTheFigureToTheFindAndTakesIt()
    {
        OpenTown();
        var (find, material) = GoldFind();
        var findObject = new GameObject(find.Id.ToString());
        findObject.transform.position = new Vector3(6, 0, 0);
        var placement = new GameObject("Placement").AddComponent<ActionPlacement>();
        placement.transform.SetParent(findObject.transform);
        Wire(placement, "placementGoldRoot", counter);
        Wire(placement, "placementResultGold", coin);

        placement.SetData(OwnFigure.gameObject, new ActionData { PurposeId = ActionData.PurposeType.Placement, Arg1 = find.Id, Target = findObject.transform.position, TargetObject = findObject });
        Assert.True(Host.RunUntil(() => counter.GetComponentInChildren<UILabel>().text == "100"));

        Assert.InRange(Vector3.Distance(OwnFigure.transform.position, new Vector3(6, 0, 0)), 0f, 1f);
        Assert.Equal(100, Global.UserData.Gold);
        Assert.DoesNotContain(Global.ExtraUserData.TownFindList, each => each.Id == find.Id);
        Assert.True(findObject == null);
    }

    /// <summary>
    /// Training at an experience find (town_find_material 2: three hits, 10 exp): the user agrees,
    /// the figure walks to the spot, taps three times a second and a half apart, and the claim
    /// shows the experience; a tap on the map then asks to end the training.
    /// </summary>
    [Fact]
    public void PlacementExpClaimsAfterTheHitsAndEndsOnAMapTap()
    {
        OpenTown();
        var (training, data) = StartTraining();
        for (int hit = 0; hit < 3; hit++)
        {
            PlayerLoop.RunFrames(100);
            Assert.True(training.UpdateData(data));
        }
        Assert.InRange(Vector3.Distance(OwnFigure.transform.position, data.Target), 0f, 0.8f);
        Assert.True(Host.RunUntil(() => GameObject.Find("Point(Clone)") != null));
        Assert.Equal("[b] +10[/b]", GameObject.Find("Point(Clone)").GetComponentInChildren<UILabel>().text);
        Assert.DoesNotContain(Global.ExtraUserData.TownFindList, each => each.Id == data.Arg1);

        TapOn(TownCamera2.Get3DCamera(), data.Target);
        Assert.Equal(Localization.Get("TownTrainingEndConfirm"), Scene.Message());
        Scene.Tap(UIMessageBox.Instance, "YesButton");
        Assert.True(Host.RunUntil(() => !training.gameObject.activeSelf));
    }

    /// <summary>
    /// The user leaves the town during a training (the scene's objects go, the cameras before the
    /// training; the town connection stays up) and comes back:
    /// a tap on the map asks nothing, and a new training starts and takes the taps.
    /// </summary>
    [Fact]
    public void LeavingTheTownDuringATrainingLeavesNoTrainingTapBehind()
    {
        OpenTown();
        StartTraining();
        foreach (var name in new[] { "Cameras", "PlacementExp", "Town", "Players", "Viewer", "CommandReceive", "GlobalMenu" })
        {
            Object.Destroy(GameObject.Find(name));
        }
        PlayerLoop.Frame();
        OpenTown();

        TapOn(TownCamera2.Get3DCamera(), new Vector3(3, 0, 0));
        PlayerLoop.RunFrames(30);
        Assert.False(UIMessageBox.Instance.IsOpen());
        StartTraining();
        TapOn(TownCamera2.Get3DCamera(), new Vector3(3, 0, 0));
        Assert.Equal(Localization.Get("TownTrainingEndConfirm"), Scene.Message());
    }

    /// <summary>
    /// A find already taken (the server answers E3001): after the error popup the object goes,
    /// nothing flies to the counter and the next find can be tapped.
    /// </summary>
    [Fact]
    public void TappingAFindAlreadyTakenRemovesItAndFreesTheNextTap()
    {
        var popups = Scene.Errors();
        OpenTown();
        var (find, material) = GoldFind();
        var taken = new Calls();
        Network.RequestHelper.HomeTakeFind(taken, find.Id.ToString());
        Assert.True(Host.RunUntil(() => taken.Done));
        string shown = counter.GetComponentInChildren<UILabel>().text;
        var tap = Tap(find, material);
        Assert.True(Host.RunUntil(() => tap == null));

        Assert.Single(popups);
        Assert.False(Placement.ApiBusy);
        PlayerLoop.RunFrames(30);
        Assert.Equal(shown, counter.GetComponentInChildren<UILabel>().text);
    }

    /// <summary>
    /// The find's object (named by its id) with its tap collider under the 2D root; taps it.
    /// </summary>
    PlacementTap Tap(Model.TownFind find, Model.Master.ParsedTownFindMaterial material)
    {
        var root2d = new GameObject("Root2D");
        var tap = new GameObject(find.Id.ToString()).AddComponent<PlacementTap>();
        Wire(tap, "camera3d", TownCamera2.Get3DCamera());
        Wire(tap, "camera2d", TownCamera2.Get2DCamera());
        Wire(tap, "root2d", root2d);
        Wire(tap, "placementGoldRoot", counter);
        Wire(tap, "placementResultGold", coin);
        Wire(tap, "collisionLimit2DSize", new Vector2(50, 50));
        tap.Set(find.Id, Players, material);
        PlayerLoop.Frame();
        root2d.transform.Find("PlacementCollider").gameObject.SendMessage("OnClick");
        return tap;
    }

    /// <summary>
    /// A training at the user's experience find (town_find_material 2, placed by the home enter
    /// reply) at (3, 0, 0), started and agreed to; with the map under the camera, which looks down
    /// on the figure's target.
    /// </summary>
    (ActionPlacementExp, ActionData) StartTraining()
    {
        var homeEnter = new Calls();
        Network.RequestHelper.HomeEnter(homeEnter, "0");
        Assert.True(Host.RunUntil(() => homeEnter.Done));
        var find = Global.ExtraUserData.TownFindList.Single(each => each.TownFindMaterialId == 2);
        var point = new GameObject("Point").AddComponent<PlacementPanelDraw>();
        point.gameObject.SetActive(false);
        var training = new GameObject("PlacementExp").AddComponent<ActionPlacementExp>();
        Wire(training, "pointLabel", point);
        Wire(training, "placementExpRoot", new GameObject("ExpRoot"));
        var map = new GameObject("Map").AddComponent<BoxCollider>();
        map.size = new Vector3(100, 1, 100);
        map.center = new Vector3(0, -0.5f, 0);
        var data = new ActionData { PurposeId = ActionData.PurposeType.Placement, Arg1 = find.Id, Target = new Vector3(3, 0, 0) };

        training.SetData(OwnFigure.gameObject, data);
        Assert.Equal(Localization.Get("TownTrainingConfirm"), Scene.Message());
        Scene.Tap(UIMessageBox.Instance, "YesButton");
        Assert.True(Host.RunUntil(() => !UIMessageBox.Instance.IsOpen()));
        return (training, data);
    }

    PlacementGoldRoot counter;
    GameObject coin;

    /// <summary>
    /// The user's gold find (town_find_material 1: 100 gold), placed by the home enter reply, and
    /// the gold counter with the inactive coin template that flies into it.
    /// </summary>
    (Model.TownFind, Model.Master.ParsedTownFindMaterial) GoldFind()
    {
        var homeEnter = new Calls();
        Network.RequestHelper.HomeEnter(homeEnter, "0");
        Assert.True(Host.RunUntil(() => homeEnter.Done));
        var find = Global.ExtraUserData.TownFindList.Single(each => each.TownFindMaterialId == 1);
        Model.Master.ParsedTownFindMaterial material = null;
        MasterData.GetMasterTownFindMaterialList(Players).Then(list => material = list.Single(row => row.Id == 1));
        Assert.True(Host.RunUntil(() => material != null));

        counter = new GameObject("GoldCounter").AddComponent<PlacementGoldRoot>();
        coin = new GameObject("Coin");
        coin.SetActive(false);
        var flight = coin.AddComponent<PlacementResultGold>();
        Wire(flight, "placementGoldRoot", counter);
        Wire(flight, "particleSystemObj", coin.AddComponent<ParticleSystem>());
        Wire(flight, "cameraObj", TownCamera2.Get3DCamera());
        Wire(flight, "moveSecond", 1f);
        return (find, material);
    }

    class Asked : Navigator.IInspector
    {
        public string To;
        public bool Inspect(string from, string to) { To = to; return false; }
    }

    class Calls : Network.HomeEnterListener.IEventListener, Network.HomeTakeFindListener.IEventListener
    {
        public bool Done;
        public void OnHomeEnter(Network.HomeEnterResponse response) { Done = true; }
        public void OnHomeEnterFailed(string errorCode) { Done = true; }
        public void OnHomeTakeFind(Network.HomeTakeFindResponse response) { Done = true; }
        public void OnHomeTakeFindFailed(string errorCode) { Done = true; }
    }
}
