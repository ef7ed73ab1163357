using System.Collections;
using System.Linq;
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
        var homeEnter = new Calls();
        Network.RequestHelper.HomeEnter(homeEnter, "0");
        Assert.True(Host.RunUntil(() => homeEnter.Done));
        var find = Global.ExtraUserData.TownFindList.Single(each => each.TownFindMaterialId == 1);
        Model.Master.ParsedTownFindMaterial material = null;
        MasterData.GetMasterTownFindMaterialList(Players).Then(list => material = list.Single(row => row.Id == 1));
        Assert.True(Host.RunUntil(() => material != null));

        var root2d = new GameObject("Root2D");
        var counter = new GameObject("GoldCounter").AddComponent<PlacementGoldRoot>();
        var coin = new GameObject("Coin");
        coin.SetActive(false);
        var flight = coin.AddComponent<PlacementResultGold>();
        Wire(flight, "placementGoldRoot", counter);
        Wire(flight, "particleSystemObj", coin.AddComponent<ParticleSystem>());
        Wire(flight, "cameraObj", TownCamera2.Get3DCamera());
        Wire(flight, "moveSecond", 1f);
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
        Assert.True(Host.RunUntil(() => counter.GetComponentInChildren<UILabel>().text == "100"));

        Assert.Equal(100, Global.UserData.Gold);
        Assert.DoesNotContain(Global.ExtraUserData.TownFindList, each => each.Id == find.Id);
        Assert.True(tap == null);
        Assert.False(Placement.ApiBusy);
    }

    class Calls : Network.HomeEnterListener.IEventListener
    {
        public bool Done;
        public void OnHomeEnter(Network.HomeEnterResponse response) { Done = true; }
        public void OnHomeEnterFailed(string errorCode) { Done = true; }
    }
}
