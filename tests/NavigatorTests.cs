// Scene navigation with history (Bellero.Yatagarasu.Navigator).
using System.Collections;
using System.Collections.Generic;
using Bellero.Yatagarasu;
using Xunit;

public class NavigatorTests
{
    [Fact]
    public void NavigateAndGoToPreviousKeepTheHistoryAndLoadEachScene()
    {
        Host.Start();
        var loads = new List<string>();
        // Each load waits one frame and then records its "from>to" pair, so loads finish later
        // than the calls that start them.
        Navigator.LoadSceneFunc = (from, to) => Load(loads, from, to);
        try
        {
            Navigator.FirstStep("Title");
            Navigator.Navigate("Home");
            Navigator.Navigate("Quest");
            // Going back moves the position to Home but keeps Quest in the history.
            Navigator.GoToPrevious();
            Assert.Equal("Home", Navigator.CurrentScene);
            Assert.Equal(new[] { "Title", "Home", "Quest" }, Navigator.History);
            Navigator.Navigate("Shop");
            // Waits until all four loads have been recorded, because each one completes a frame
            // after its call.
            Host.RunUntil(() => loads.Count == 4);

            // Navigating from Home after going back replaces the Quest entry that lay ahead with
            // Shop.
            Assert.Equal(new[] { "Title", "Home", "Shop" }, Navigator.History);
            Assert.Equal(2, Navigator.Position);
            Assert.Equal(new[] { "Title>Home", "Home>Quest", "Quest>Home", "Home>Shop" }, loads);
        }
        finally
        {
            // Clearing the hook keeps this recording loader from reaching any later test.
            Navigator.LoadSceneFunc = null;
        }
    }

    private static IEnumerator Load(List<string> loads, string from, string to)
    {
        yield return null;
        loads.Add(from + ">" + to);
    }
}
