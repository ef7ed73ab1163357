// The popups (UIMessageBox, UINonclosableWindow, UIChargesWarningWindow on
// UITitlePopupBase) and the UI and scene helpers (ObjectMoveCtrl, WireFrameRenderer,
// UISpriteNumber, NumDrawer, DotIndicator).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Next;
using Next.Rendering;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets its own instance, so the constructor and Dispose bracket every test: the host
/// starts with its resources loaded, and the player loop is reset afterwards.
/// </summary>
public sealed class PopupAndHelperTests : IDisposable
{
    public PopupAndHelperTests()
    {
        Host.Start();
        Host.AddResources();
    }

    public void Dispose()
    {
        // Runs after each test, so the next test does not start from the frames and objects this
        // one left in the player loop.
        PlayerLoop.Reset();
    }

    /// <summary>
    /// One message at a time: a second one waits until the first has closed; a button hands its
    /// choice to the handler, the back button the message's default.
    /// </summary>
    [Fact]
    public void MessageBoxShowsMessagesInTurnAndHandsOnTheChoice()
    {
        // The box is a single shared instance, so both messages below go to the same window and
        // the second is queued behind the first.
        var box = UIMessageBox.Instance;
        var calls = new List<string>();
        // No is the default that the back button would choose, and the last argument is called
        // once the message has ended.
        box.YesNo("Caption_A", "Message_A", "Label_Yes", "Label_No", selected => calls.Add("A " + selected), UIMessageBox.Selected.No, () => calls.Add("A ended"));
        box.Ok("Caption_B", "Message_B", "Label_Ok", selected => calls.Add("B " + selected));
        // The label is fetched once and polled later, because the same label shows message B once
        // A has closed.
        var message = box.transform.Find("Window/Message").GetComponent<UILabel>();
        Assert.Equal("Message_A", message.text);
        Assert.Equal("Label_Yes", box.transform.Find("Window/YesButton/Label").GetComponent<UILabel>().text);
        // A yes/no message keeps the single OK button hidden.
        Assert.False(box.transform.Find("Window/OkButton").gameObject.activeSelf);

        // Sending OnClick stands in for a tap on the button.
        box.transform.Find("Window/YesButton").gameObject.SendMessage("OnClick");
        Assert.True(Host.RunUntil(() => message.text == "Message_B"));
        // The order is checked too: the choice reaches the handler before the end callback runs.
        Assert.Equal(new[] { "A Yes", "A ended" }, calls);
        Assert.True(box.transform.Find("Window/OkButton").gameObject.activeSelf);
        Assert.False(box.transform.Find("Window/YesButton").gameObject.activeSelf);

        // The box's own IsOpen and the one reached through the UIPopupBase cast must both report
        // open before the back button is pressed.
        Assert.True(Host.RunUntil(() => box.IsOpen() && ((UIPopupBase)box).IsOpen()));
        // Invoke returns true when a handler took the back press; for B, an OK-only message, the
        // choice handed on is Ok.
        Assert.True(Next.Android.BackButtonOrderedEvents.Invoke());
        Assert.True(Host.RunUntil(() => !box.IsOpen()));
        Assert.Equal(new[] { "A Yes", "A ended", "B Ok" }, calls);
        // Once no message is left, the whole window object is switched off.
        Assert.False(box.transform.Find("Window").gameObject.activeSelf);
    }

    [Fact]
    public void NonclosableWindowShowsItsMessageAndRefusesToClose()
    {
        var window = Host.Add("Maintenance", typeof(UINonclosableWindow)).GetComponent<UINonclosableWindow>();
        window.Open("http://127.0.0.1/", "Under maintenance");
        // The label text carries a colour prefix in front of the message passed to Open.
        Assert.Equal("[ffffff]Under maintenance", window.GetComponentInChildren<UILabel>().text);
        Assert.True(window.IsOpen());
        // Both the close and the open calls of the popup base throw, so the window can only be
        // opened through its own Open.
        Assert.Throws<NotSupportedException>(() => window.PopupClose());
        Assert.Throws<NotSupportedException>(() => window.PopupOpen());
        // Three frames pass and it is still open, so nothing closes it over time either.
        PlayerLoop.RunFrames(3);
        Assert.True(window.IsOpen());
    }

    /// <summary>
    /// The warning calls back once its display time has passed (none set: on the next frame),
    /// on a tap and on the back button; opening it leaves its open sound setting as it was.
    /// </summary>
    [Fact]
    public void ChargesWarningCallsBackWhenShownLongEnoughTappedOrBacked()
    {
        var window = Host.Add("ChargesWarning", typeof(UIChargesWarningWindow)).GetComponent<UIChargesWarningWindow>();
        int closes = 0;
        window.Open(() => closes++);
        // The open sound flag is read straight after Open.
        Assert.True(window.IsPlayOpenSE);
        Assert.Equal(0, closes);
        PlayerLoop.Frame();
        // The check only asks for at least one call, so it does not depend on how often the
        // expired window calls back.
        Assert.True(closes > 0);

        var waiting = Host.Add("ChargesWarning", typeof(UIChargesWarningWindow)).GetComponent<UIChargesWarningWindow>();
        // The private display time is set by reflection before Open, so the five frames below stay
        // short of it.
        typeof(UIChargesWarningWindow).GetField("displaySec", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(waiting, 30);
        int tapped = 0;
        waiting.Open(() => tapped++);
        PlayerLoop.RunFrames(5);
        Assert.Equal(0, tapped);
        // A tap calls back at once, before the display time has passed.
        waiting.OnTapWindow();
        Assert.Equal(1, tapped);
        // The back button calls the same callback again, so one opening can call it more than
        // once.
        Assert.True(Next.Android.BackButtonOrderedEvents.Invoke());
        Assert.Equal(2, tapped);
    }

    /// <summary>
    /// A move over the battle's time: along a quadratic Bezier curve to its end point, or along a
    /// line once its delay has passed; the callback runs once, at the end.
    /// </summary>
    [Fact]
    public void ObjectMoveCtrlMovesAlongACurveOrALineAndCallsBackOnce()
    {
        // The mover reads its time from a TimeCtrl, so one is added before the mover.
        Host.Add("Time", typeof(TimeCtrl));
        var mover = Host.Add("Mover", typeof(ObjectMoveCtrl)).GetComponent<ObjectMoveCtrl>();
        // AttachTrans is the transform that is moved; here it is the mover's own.
        mover.AttachTrans = mover.transform;
        var ended = new List<GameObject>();
        // Worked example: from (0,0,0) through control (1,2,0) to (2,0,0), the point at t = 0.5 is
        // 0.25·P0 + 0.5·P1 + 0.25·P2 = (1,1,0). The curve therefore peaks at y = 1, the upper
        // bound checked below.
        mover.SetBezierPosition(Vector3.zero, new Vector3(1, 2, 0), new Vector3(2, 0, 0), 0.5f, ended.Add);
        float highest = 0;
        Assert.True(Host.RunUntil(() =>
        {
            // The highest y seen over the sampled frames is kept, because frames need not land
            // exactly on the peak; hence the lower bound of 0.5.
            highest = Math.Max(highest, mover.transform.localPosition.y);
            return mover.IsMoveEnd;
        }));
        Assert.Equal(new Vector3(2, 0, 0), mover.transform.localPosition);
        Assert.InRange(highest, 0.5f, 1f);
        Assert.Equal(new[] { mover.gameObject }, ended);

        // A straight move to (2,0,4), given a delay and a move time of 0.5 each.
        mover.SetMovePosition(new Vector3(2, 0, 4), 0.5f, 0.5f, ended.Add);
        PlayerLoop.RunFrames(10);
        // After ten frames the mover still sits at the curve's end point, so the delay has not yet
        // run out.
        Assert.Equal(new Vector3(2, 0, 0), mover.transform.localPosition);
        Assert.True(Host.RunUntil(() => mover.IsMoveEnd));
        Assert.Equal(new Vector3(2, 0, 4), mover.transform.localPosition);
        // Stopping after the end adds no call: there is one callback for each of the two moves.
        mover.Stop();
        Assert.Equal(2, ended.Count);
    }

    /// <summary>
    /// Each triangle turns into its three edges, on copies of the meshes: every sub-mesh of a
    /// skinned mesh, the first of a plain mesh (inactive children included).
    /// </summary>
    [Fact]
    public void WireFrameTurnsTrianglesIntoEdgesOnCopiesOfTheMeshes()
    {
        var model = new GameObject("Model");
        // The model and its part are both inactive, so the edge conversion has to reach inactive
        // children too.
        model.SetActive(false);
        // Two triangles that share the edge between vertices 1 and 2.
        var plain = Mesh(new[] { 0, 1, 2, 2, 1, 3 });
        var part = new GameObject("Part");
        part.transform.SetParent(model.transform, false);
        part.SetActive(false);
        part.AddComponent<MeshFilter>().sharedMesh = plain;
        part.AddComponent<MeshRenderer>();
        var skinned = Mesh(new[] { 0, 1, 2 });
        // The skinned mesh gets a second sub-mesh, index 1, so that every sub-mesh is checked.
        skinned.SetIndices(new[] { 3, 4, 5 }, MeshTopology.Triangles, 1);
        var skin = model.AddComponent<SkinnedMeshRenderer>();
        skin.sharedMesh = skinned;

        var behaviour = new GameObject("WireFrame");
        // The behaviour is kept inactive until its private target is set, because Unity runs Awake
        // and OnEnable only on activation, and they would otherwise see no target.
        behaviour.SetActive(false);
        typeof(WireFrameRenderBehaviour).GetField("target", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(behaviour.AddComponent<WireFrameRenderBehaviour>(), model);
        behaviour.SetActive(true);
        PlayerLoop.Frame();

        // Worked example: the triangle (0,1,2) becomes the edges 0-1, 1-2, 2-0 and the triangle
        // (2,1,3) becomes 2-1, 1-3, 3-2, giving twelve indices in all.
        Assert.Equal(new[] { 0, 1, 1, 2, 2, 0, 2, 1, 1, 3, 3, 2 }, part.GetComponent<MeshFilter>().sharedMesh.GetTriangles(0));
        // The shared mesh is unchanged, so the edges were written to a copy.
        Assert.Equal(new[] { 0, 1, 2, 2, 1, 3 }, plain.GetTriangles(0));
        Assert.Equal(new[] { 0, 1, 1, 2, 2, 0 }, skin.sharedMesh.GetTriangles(0));
        Assert.Equal(new[] { 3, 4, 4, 5, 5, 3 }, skin.sharedMesh.GetTriangles(1));
        Assert.Equal(new[] { 0, 1, 2 }, skinned.GetTriangles(0));
    }

    /// <summary>
    /// Builds a mesh whose sub-mesh 0 holds the given triangle indices.
    /// </summary>
    static Mesh Mesh(int[] triangles)
    {
        var mesh = new Mesh();
        mesh.SetIndices(triangles, MeshTopology.Triangles, 0);
        return mesh;
    }

    [Fact]
    public void SpriteNumberShowsDigitsFromTheOnesWithoutLeadingZeros()
    {
        var number = new GameObject("Rank");
        for (int i = 0; i < 4; i++)
        {
            NGUITools.AddChild(number, null).AddComponent<UISprite>();
        }
        // Passing true also returns inactive sprites, so all four places are listed in child
        // order.
        var sprites = number.GetComponentsInChildren<UISprite>(true);
        var spriteNumber = number.AddComponent<UISpriteNumber>();
        // Each digit's sprite name is this prefix followed by the digit.
        typeof(UISpriteNumber).GetField("spriteName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(spriteNumber, "Num_");

        // Worked example: 305 gives the digits 5, 0 and 3, ones first; the inner zero is kept and
        // the fourth place, a leading zero, is turned off.
        spriteNumber.Number = 305;
        Assert.Equal(new[] { "Num_5", "Num_0", "Num_3" }, sprites.Take(3).Select(sprite => sprite.spriteName));
        Assert.Equal(new[] { true, true, true, false }, sprites.Select(sprite => sprite.gameObject.activeSelf));

        // Zero still shows one digit, in the ones place.
        spriteNumber.Number = 0;
        Assert.Equal("Num_0", sprites[0].spriteName);
        Assert.Equal(new[] { true, false, false, false }, sprites.Select(sprite => sprite.gameObject.activeSelf));
    }

    /// <summary>The three places of a level number: a shorter number turns off the places it leaves blank.</summary>
    [Fact]
    public void NumDrawerTurnsOffThePlacesAShorterNumberLeavesBlank()
    {
        var level = new GameObject("Level");
        level.SetActive(false);
        // The drawer's fields are filled while its object is inactive, before activation runs its
        // start-up code.
        var drawer = Host.Wire(level.AddComponent<NumDrawer>());
        level.SetActive(true);
        // 120 first turns all three places on, so setting 7 has to switch two of them off again.
        drawer.setNum(120);
        drawer.setNum(7);
        Assert.Equal(new[] { false, false, true }, new[] { "Num0", "Num1", "Num2" }.Select(place => level.transform.Find(place).gameObject.activeSelf));
        // The ones place, Num2, shows the digit 7.
        Assert.Equal("A_UI_Cmn_Text_Lv_Num_7", Host.Field<UISprite>(drawer, "Num2").spriteName);
    }

    /// <summary>A dot a page of the scroll view; the dot of the centred page is lit.</summary>
    [Fact]
    public void DotIndicatorLightsTheDotOfTheCentredPage()
    {
        var view = new GameObject("ScrollView");
        view.AddComponent<UIPanel>();
        view.AddComponent<UIScrollView>();
        var pages = NGUITools.AddChild(view, null);
        pages.name = "Grid";
        for (int i = 0; i < 3; i++)
        {
            var page = NGUITools.AddChild(pages, null);
            page.name = i.ToString();
            // The pages are laid out 300 apart along x.
            page.transform.localPosition = new Vector3(i * 300, 0, 0);
        }
        // UICenterOnChild on the grid centres a chosen page in the scroll view.
        var center = pages.AddComponent<UICenterOnChild>();
        var dot = new GameObject("Dot");
        dot.AddComponent<UISprite>();
        var indicatorObject = new GameObject("Indicator");
        NGUITools.AddChild(indicatorObject, null).name = "Grid";
        indicatorObject.transform.Find("Grid").gameObject.AddComponent<UIGrid>();
        var indicator = indicatorObject.AddComponent<DotIndicator>();
        indicator.prefabDot = dot;
        indicator.scrollview = view.GetComponent<UIScrollView>();
        // One frame lets the indicator start before Restart is called.
        PlayerLoop.Frame();

        indicator.Restart();
        // A second Restart still leaves exactly three dots, one for each page, with none added
        // twice.
        indicator.Restart();
        center.CenterOn(pages.transform.Find("1"));
        PlayerLoop.Frame();
        var dots = indicatorObject.transform.Find("Grid").GetComponentsInChildren<UISprite>();
        Assert.Equal(new[] { "0", "1", "2" }, dots.Select(sprite => sprite.name));
        // Only the dot of the centred page "1" gets the lit sprite.
        Assert.Equal(new[] { "A_UI_Cmn_Page_01", "A_UI_Cmn_Page_02", "A_UI_Cmn_Page_01" }, dots.Select(sprite => sprite.spriteName));
    }

    /// <summary>The loading screen's arrows page on even with only two entries to show.</summary>
    [Fact]
    public void LoadingDemoPagesOnWithTwoEntries()
    {
        var holder = new GameObject("Holder");
        Host.Wire(Host.Child(holder, "Introduction").AddComponent<UILoadingIntroduction>());
        var data = new GameObject("Data");
        Host.Child(data, "A").AddComponent<LoadingIntroductionData>();
        Host.Child(data, "B").AddComponent<LoadingIntroductionData>();
        var view = new GameObject("ScrollView").AddComponent<UIPanel>().gameObject.AddComponent<UIScrollView>();
        var grid = Host.Child(view.gameObject, "Grid").AddComponent<UIGrid>();
        // One cell is 400 wide, the distance an arrow should page.
        grid.cellWidth = 400;
        var demoObject = new GameObject("LoadingDemo");
        // The demo stays inactive while its fields are set, so its start-up code sees them.
        demoObject.SetActive(false);
        var demo = demoObject.AddComponent<UILoadingDemo>();
        Scene.Set(demo, "refCharacterObject", holder);
        Scene.Set(demo, "dataObject", data);
        Scene.Set(demo, "grid", grid);
        Scene.Set(demo, "scrollview", view);
        demoObject.SetActive(true);
        PlayerLoop.RunFrames(2);

        demo.OnClick_ArrowR();
        // Paging right by one 400-wide cell moves the spring target to x = -400.
        Assert.Equal(-400, view.GetComponent<SpringPanel>().target.x);
    }
}
