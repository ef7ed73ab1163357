using System.Collections.Generic;
using System.Linq;
using Bellero.Yatagarasu;
using Next;
using UnityEngine;
using Xunit;

/// <summary>
/// The home scene on the engine stand-in: Home waits for the user data and boots the global menu,
/// the player and units; HomeEnter polls the game server stand-in and routes what it answers.
/// </summary>
public class HomeTests : SignedInUser
{
    Home home;
    HomeUnitAllControl units;
    HomeObjectEvent objects;
    GameObject giftBadge;
    HomePlayerControl player;
    Camera camera3d;
    HomeUnitProfile profile;

    public HomeTests()
    {
        // Home is reached by navigation; its Start asks where from.
        typeof(Navigator).GetProperty("Requester").SetValue(null, "Title");
        // The quest choice tutorial was seen on an earlier visit; HomeEnter shows nothing before.
        Next.Tutorial.HomeToSingleQuestChoiceTutorial._IsDone = true;
    }

    /// <summary>
    /// The home scene as it is held: the global menu, and the home with its parts (its 3D camera
    /// looking along z, the tap on it) wired while it is inactive, then activated.
    /// </summary>
    void OpenHome(System.Action<GameObject> wire = null)
    {
        new GameObject("GlobalMenu").AddComponent<UIGlobalMenu>();
        var root = new GameObject("Home");
        root.SetActive(false);
        home = root.AddComponent<Home>();
        foreach (string name in new[] { "effectUiTransitionCamera", "gotoTown", "homeIn", "bannerObject" })
        {
            Wire(home, name, Child(root, name, false));
        }
        Wire(home, "chatLogViewer", Child(root, "ChatLog", true).AddComponent<ChatLogViewer>());
        player = Child(root, "Player", false).AddComponent<HomePlayerControl>();
        Wire(home, "homePlayerControl", player);
        camera3d = Child(root, "Camera3D", true).AddComponent<Camera>();
        profile = Child(root, "Profile", false).AddComponent<HomeUnitProfile>();
        var tap = Child(root, "Tap", true).AddComponent<HomeTap>();
        Wire(tap, "camera3d", camera3d);
        Wire(tap, "homeUnitProfile", profile);
        units = Child(root, "Units", false).AddComponent<HomeUnitAllControl>();
        Wire(home, "homeUnitAllControl", units);
        objects = Child(root, "Objects", true).AddComponent<HomeObjectEvent>();
        var model = Child(root, "Model", true);
        var paper = Child(Child(model, "mdl_bg_home", true), "paper", true);
        paper.AddComponent<MeshRenderer>();
        paper.AddComponent<BoxCollider>();
        paper.transform.position = new Vector3(0, 0, 5);
        Wire(objects, "homeModelRoot", model);
        Wire(objects, "paperObjectName", "paper");
        Wire(home, "homeObjectEvent", objects);
        var lockButton = Child(root, "Lock", true).AddComponent<UILockedFeature>();
        Wire(home, "lockButton", lockButton);

        var homeEnter = Child(root, "HomeEnter", true).AddComponent<HomeEnter>();
        var information = Child(root, "Information", true).AddComponent<HomeInformation>();
        Wire(information, "whatsNewObject", Child(root, "WhatsNew", false));
        Wire(information, "badgeIconObject", Child(root, "WhatsNewBadge", false));
        Wire(information, "homeEnter", homeEnter);
        var gift = Child(root, "Gift", true).AddComponent<HomeGift>();
        Wire(gift, "giftObject", Child(root, "GiftButton", false));
        giftBadge = Child(gift.gameObject, "Badge", true);
        Child(giftBadge, "Count", true).AddComponent<UILabel>();
        Wire(gift, "badgeIconObject", giftBadge);
        Wire(homeEnter, "giftObject", gift);
        Wire(homeEnter, "informationObject", information);
        Wire(homeEnter, "lockButton", lockButton);
        Wire(home, "homeInformation", information);
        Wire(home, "homeEnter", homeEnter);
        wire?.Invoke(root);
        root.SetActive(true);
    }

    static GameObject Child(GameObject parent, string name, bool active)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.SetActive(active);
        return child;
    }

    [Fact]
    public void HomeBootsOnTheUserDataAndPollsHomeEnterEveryFiveMinutes()
    {
        Game.SetUserRow(Global.UserKey, "gift", new Dictionary<string, object> { { "id", 1L }, { "type", 2L }, { "object_id", 0L }, { "count", 100L } });
        // The first challenge tier is reached and its effect seen. The challenge button and the
        // ranking reward window are in the scene.
        Game.ClearAchievement(Global.UserKey, 101);
        Game.ClearAchievement(Global.UserKey, 102);
        Network.RequestHelper.ChallengePutShowFlg(new Network.RequestHelper.Listeners.ChallengePutShowFlg(), "1");
        Assert.True(Host.RunUntil(() => Game.UserRows(Global.UserKey, "shown_group").Count == 1));
        var challengeRoot = new GameObject("Challenge");
        challengeRoot.SetActive(false);
        var challenge = challengeRoot.AddComponent<Next.Achievement.Challenge.Challenge>();
        Wire(challenge, "challengeButton", Child(challengeRoot, "Button", true));
        Wire(challenge, "challengeButtonBadge", Child(challengeRoot, "Badge", true));
        challengeRoot.SetActive(true);
        var rankingRoot = new GameObject("RankingReward");
        rankingRoot.SetActive(false);
        var rankingReward = rankingRoot.AddComponent<UIQuestRankingRewardWindow>();
        Scene.Wire(rankingReward, rankingRoot);
        rankingRoot.SetActive(true);
        Global.GlobalFilter = new Scene.Filter();
        OpenHome();
        float opened = Time.time;
        Assert.True(Host.RunUntil(() => home.ReadyFlag && units.ReadyFlag && objects.enabled));
        Assert.False(UIGlobalMenu.Instance.IsBackButtonShown);
        Assert.Equal(Global.UserData.UserId, LocalData.data.PlayerID);

        // The first reply: the challenge button shows with its badge, the gift box holds one gift,
        // and the rewards of the ended quest ranking (2) are taken and shown.
        Assert.True(Host.RunUntil(() => giftBadge.activeSelf));
        Assert.True(challengeRoot.transform.Find("Button").gameObject.activeSelf && challengeRoot.transform.Find("Badge").gameObject.activeSelf);
        Assert.Equal("1", giftBadge.GetComponentInChildren<UILabel>().text);
        Assert.True(Host.RunUntil(() => rankingReward.IsOpen()));
        Assert.Equal(MenuHelper.GetRewardItemText("Crystal", 5, 50), ((Component)Scene.Get(rankingReward, "questRankingReward")).GetComponentInChildren<UILabel>().text);
        rankingReward.OnClickClose();

        // Polled again after 300 s of frames, not before: the reply sets the WP again.
        Global.UserData.ParameterList[0].Wp = 0;
        PlayerLoop.RunFrames(8900);
        Assert.Equal(0, Global.UserData.ParameterList[0].Wp);
        // The first reply also had the news list read: its button opens the news.
        home.GetComponentInChildren<HomeInformation>().OpenInformationButton();
        Assert.Equal("/web/information_list.php", UIWebViewWindow.Instance.Url);
        Assert.True(Host.RunUntil(() => Global.UserData.ParameterList[0].Wp == 10));
        Assert.InRange(Time.time - opened, 300f, 310f);
    }

    /// <summary>
    /// The home objects of the master whose dates hold today are loaded, an event (1) as the
    /// calendar paper's picture, furniture (2) as an object of its own; one whose dates are past
    /// (3) is not. A tap on the paper opens its page; the furniture (with a box to be tapped on)
    /// takes no tap.
    /// </summary>
    [Fact]
    public void HomeObjectsAreChosenByDate()
    {
        Scene.BootAssetBundles();
        OpenHome();
        var paper = objects.GetComponentInParent<Home>().GetComponentInChildren<MeshRenderer>();
        Assert.True(Host.RunUntil(() => objects.transform.Find("2") != null && paper.name == "HomeObj_1"));
        PlayerLoop.RunFrames(10);
        Assert.Null(objects.transform.Find("3"));
        Assert.NotNull(paper.material.mainTexture);
        Assert.NotNull(paper.GetComponent<MeshCollider>());

        var furniture = objects.transform.Find("2");
        furniture.gameObject.AddComponent<BoxCollider>();
        furniture.position = new Vector3(3, 0, 5);
        TapOn(camera3d, furniture.position);
        Assert.Null(UIWebViewWindow.Instance.Url);
        TapOn(camera3d, paper.transform.position);
        Assert.Equal("/web/event_calendar.php", UIWebViewWindow.Instance.Url);
    }

    /// <summary>
    /// The home objects switched off (as the present screen does over the home) and on again: the
    /// furniture of the first pass is taken away, so it stands once, not twice.
    /// </summary>
    [Fact]
    public void FurnitureStandsOnceAfterTheHomeObjectsAreSwitchedOffAndOn()
    {
        Scene.BootAssetBundles();
        OpenHome();
        Transform first = null;
        Assert.True(Host.RunUntil(() => (first = objects.transform.Find("2")) != null));
        objects.enabled = false;
        objects.enabled = true;
        Assert.True(Host.RunUntil(() => objects.transform.Cast<Transform>().Any(child => child.name == "2" && child != first)));
        Assert.Single(objects.transform.Cast<Transform>(), child => child.name == "2");
    }

    /// <summary>
    /// The user's unit (form 1001: model 1, personality 1) is made from the template at the move
    /// point and asked to come in with its home controllers. Once it stands (the stand-in's
    /// animator has no controller to leave the entrance by, so the test plays the standing state),
    /// a tap on its body opens its profile and its talk turns it to the camera.
    /// </summary>
    [Fact]
    public void AUnitStandsInTheHomeAndATapOnItTurnsItsTalkToTheCamera()
    {
        Scene.BootAssetBundles();
        // The unit's own character (the sign-in gave only its form).
        Global.UserData.CharacterList.Add(new Model.User.Character { Id = 1, CharacterId = 1001 });
        Global.UserData.CharacterFormList[0].UserCharacterId = 1;
        OpenHome(root =>
        {
            var points = Child(root, "MovePoints", true).AddComponent<HomeMapMovepoint>();
            Child(points.gameObject, "Counter", true).transform.position = new Vector3(2, 0, 6);
            Wire(units, "homeMapMovepoint", points);
            var template = Child(root, "UnitTemplate", false);
            var control = template.AddComponent<HomeUnitControl>();
            template.AddComponent<Animator>();
            var talk = template.AddComponent<HomeTalk>();
            Wire(control, "homeUnitProfile", profile);
            Wire(control, "createPersonModel", Child(template, "Model", true));
            Wire(control, "homeMapMovepoint", points);
            Wire(control, "homeTalk", talk);
            Wire(talk, "unitRoot", units);
            Wire(talk, "player", player);
            Wire(talk, "cameraObject", camera3d);
            Wire(talk, "homeUnitProfile", profile);
            Wire(units, "unitTemplate", control);
        });
        HomeUnitControl unit = null;
        Assert.True(Host.RunUntil(() => (unit = units.GetHomeUnitControl(1)) != null && unit.LoadDoneFlag));
        var move = unit.GetComponent<Animator>();
        var body = unit.GetComponentsInChildren<Animator>().Single(animator => animator != move);
        Assert.Equal("ctr_homemove_03_0001_00_00", move.runtimeAnimatorController.name);
        Assert.Equal("ctr_home_01_0001_00_00", body.runtimeAnimatorController.name);
        var hashes = Constant.HomeAnimation.AnimatorParamHashes;
        Assert.Equal(0, body.GetInteger(hashes[0]));
        Assert.Equal(new Vector3(2, 0, 6), new Vector3(body.GetFloat(hashes[5]), body.GetFloat(hashes[6]), body.GetFloat(hashes[7])));
        Assert.Equal((int)HomePlayerControl.MotionCode.MoveIn, move.GetInteger(Animator.StringToHash("Motion")));

        body.Play("home-stand");
        Assert.True(Host.RunUntil(() => unit.ReadyFlag));
        // Above its middle, clear of the head.
        var onBody = unit.GetComponentInChildren<CapsuleCollider>().transform.position + Vector3.up * 0.8f;
        camera3d.transform.LookAt(onBody);
        TapOn(camera3d, onBody);
        Assert.True(profile.GetProfileActivate());
        Assert.Equal(1, profile.UnitId);
        PlayerLoop.Frame();
        Assert.Equal(HomePersonUtility.GetUniqId(HomePersonUtility.HomeCharacterType.Cam, 0), unit.HomeTalkComponent.GetConversationalPartner());
        Assert.Equal((int)Constant.HomeAnimation.TalkState.ATTRACT, body.GetInteger(hashes[(int)Constant.HomeAnimation.AnimatorParamKind.Talk]));
    }

    /// <summary>Without a unit the user data is not ready: the home waits, and boots once there is one.</summary>
    [Fact]
    public void HomeWaitsUntilTheUserHasAUnit()
    {
        var forms = Global.UserData.CharacterFormList;
        var unit = forms[0];
        forms.Clear();
        OpenHome();
        UIGlobalMenu.Instance.setBackButton();
        PlayerLoop.RunFrames(30);
        Assert.False(home.ReadyFlag);
        Assert.True(UIGlobalMenu.Instance.IsBackButtonShown);

        forms.Add(unit);
        Assert.True(Host.RunUntil(() => home.ReadyFlag));
        Assert.False(UIGlobalMenu.Instance.IsBackButtonShown);
    }

    [Fact]
    public void HeaderShowsTheUsersValuesAndItsBadgesFollowTheCounts()
    {
        var parameter = Global.UserData.ParameterList[0];
        parameter.Rank = 2;
        parameter.Exp = 130;
        var header = new GameObject("Header");
        header.SetActive(false);
        var status = header.AddComponent<UIStatus>();
        foreach (string name in new[] { "PlayerName", "Gold", "maseki", "stamina" })
        {
            Wire(status, name, Child(header, name, true).AddComponent<UILabel>());
        }
        Wire(status, "Rank", Child(header, "Rank", true).AddComponent<UISpriteNumber>());
        var gauge = Child(header, "ExpGauge", true).AddComponent<UISprite>();
        Wire(status, "expGauge", gauge);
        var friends = Child(header, "FriendBadge", true).AddComponent<UINewFriendApplyBatch>();
        Wire(friends, "batch", Child(friends.gameObject, "New", true));
        var menu = Child(header, "MenuBadge", true).AddComponent<UINewAnnounceMenuBatch>();
        Wire(menu, "batch", Child(menu.gameObject, "New", true));
        header.SetActive(true);
        PlayerLoop.Frame();

        // The gauge shows once the ranks' exp is read: rank 2 starts at 100 total exp and rank 3
        // at 250, 130 is 30 of 150.
        Assert.True(Host.RunUntil(() => gauge.gameObject.activeSelf));
        PlayerLoop.Frame();
        Assert.Equal(0.2f, gauge.fillAmount, 4);
        Assert.Equal(new[] { "Alice", "0", "0", "10/10" }, new[] { "PlayerName", "Gold", "maseki", "stamina" }.Select(name => header.transform.Find(name).GetComponent<UILabel>().text));
        Assert.False(friends.transform.GetChild(0).gameObject.activeSelf);

        Global.FriendApplyCount = 1;
        PlayerLoop.Frame();
        Assert.True(friends.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(menu.transform.GetChild(0).gameObject.activeSelf);
        Global.FriendApplyCount = 0;
        Global.IsNewTitle = true;
        PlayerLoop.Frame();
        Assert.False(friends.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(menu.transform.GetChild(0).gameObject.activeSelf);
    }
}
