// The pop-up notices (PopupNotice with its window): banners downloaded from the game
// server stand-in, the notices dismissed today kept in the cookie file and left out.
using System;
using System.Collections.Generic;
using System.IO;
using Next;
using UnityEngine;
using Xunit;

public sealed class PopupNoticeTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server();

    public void Dispose()
    {
        Scene.End(server);
    }

    /// <summary>
    /// Notice 5 was dismissed today, 6 yesterday: setup leaves 5 out and prunes 6 from the cookie;
    /// 6 and 7 show with their banners, 6 is ticked when closed and so is kept for today; a second
    /// setup leaves 5 and 6 out.
    /// </summary>
    [Fact]
    public void SetupLeavesOutTheNoticesDismissedTodayAndShowRecordsATickedOne()
    {
        Scene.Login(server, "Home");
        var now = UniqueComponent<gv>.Instance.Now.DateTimeNow;
        string cookie = Application.persistentDataPath + "/uSrt4N6S";
        File.WriteAllText(cookie, MiniJSON.Json.Serialize(new Dictionary<string, object> { { "5", now.Ticks }, { "6", now.AddDays(-1).Ticks } }));
        var go = new GameObject("PopupNotice");
        go.SetActive(false);
        var notice = go.AddComponent<PopupNotice>();
        var window = (UIPopupBase)Scene.Child<UIWidget>(go, "Window").gameObject.AddComponent(typeof(PopupNotice).Assembly.GetType("Next.UIPopupNoticeWindow"));
        Scene.Wire(window, window.gameObject);
        Scene.Set(notice, "PopupNoticeWindow", window);
        go.SetActive(true);
        var notices = new List<PopUpNotice>
        {
            new PopUpNotice { Id = 5, BannerPath = "notice_banner.png" },
            new PopUpNotice { Id = 6, BannerPath = "notice_banner.png" },
            new PopUpNotice { Id = 7, BannerPath = "notice_banner.png" },
        };

        bool ready = false;
        PopupNotice.Setup(notices, () => ready = true, () => false);
        Assert.True(Host.RunUntil(() => ready));
        Assert.True(PopupNotice.IsShown);
        Assert.Equal(new[] { "5" }, Cookie(cookie).Keys);

        var banner = (UITexture)Scene.Get(window, "TextureDisplay");
        var mark = ((UISprite)Scene.Get(window, "CheckMark")).gameObject;
        bool done = false;
        PopupNotice.Show(() => done = true);
        Assert.True(window.IsOpen());
        Assert.NotNull(banner.mainTexture);
        window.SendMessage("ChangeMark");
        window.SendMessage("Close");
        // The next notice opens with its box unticked.
        Assert.True(Host.RunUntil(() => !mark.activeSelf));
        Assert.False(done);
        window.SendMessage("Close");
        Assert.True(Host.RunUntil(() => done));
        Assert.Equal(new[] { "5", "6" }, Cookie(cookie).Keys);
        Assert.False(PopupNotice.IsShown);

        // Only 7 is left: one notice, closed once, ends the showing.
        ready = false;
        PopupNotice.Setup(notices, () => ready = true, () => false);
        Assert.True(Host.RunUntil(() => ready));
        done = false;
        PopupNotice.Show(() => done = true);
        Assert.True(window.IsOpen());
        window.SendMessage("Close");
        Assert.True(Host.RunUntil(() => done));
    }

    static Dictionary<string, object> Cookie(string path)
    {
        return (Dictionary<string, object>)MiniJSON.Json.Deserialize(File.ReadAllText(path));
    }
}
