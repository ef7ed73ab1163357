// The chat UI (stamp and one-tap pages, the one-tap list, the chat log, the rate limit).
using System;
using System.Collections.Generic;
using System.Linq;
using Network;
using Next;
using UnityEngine;
using Xunit;

public sealed class ChatUiTests : IDisposable
{
    public ChatUiTests()
    {
        Host.Start();
        Host.AddResources();
    }

    public void Dispose()
    {
        PlayerLoop.RunFrames(10);
        PlayerLoop.Reset();
    }

    /// <summary>
    /// The chat's button pages: two stamp pages of the favourites the constant lists (their
    /// stamps named by image id, five a page, only two shown on the last), then two one-tap pages
    /// (six a page, four on the last).
    /// </summary>
    [Fact]
    public void ButtonPagesShowTheFavouriteStampsThenTheOneTapMessages()
    {
        Host.StartWithDatabase();
        Model.ModelTables.CreateTables(true);
        var stamps = Enumerable.Range(1, 12).Select(id => (object)new Dictionary<string, object>
        {
            { "id", id.ToString() }, { "sequence_no", id.ToString() }, { "group_no", "1" }, { "name", "stamp" + id }, { "image_id", (100 + id).ToString() },
            { "delete_flg", "0" }, { "insert_date", "2016-01-01 00:00:00" }, { "update_date", "2016-01-01 00:00:00" },
        }).ToList();
        var favourites = new Dictionary<string, object>
        {
            { "id", "1" }, { "category", "chat" }, { "name", ChatUtility.FavorStampIdListName }, { "value", "3,4,5,6,7,8,9" }, { "memo", "" },
            { "insert_date", "2016-01-01 00:00:00" }, { "update_date", "2016-01-01 00:00:00" },
        };
        var committed = false;
        RequestHelper.updateTables(new Dictionary<string, object> { { "chat_stamp", stamps }, { "constant_property", new List<object> { favourites } } }, () => committed = true);
        Assert.True(Host.RunUntil(() => committed));

        var pages = Host.Add("ChatButtons", typeof(OneTapAndStampButtonPageInitializer)).transform;
        Assert.True(Host.RunUntil(() => Names(pages.Find("1")).SequenceEqual(new[] { "108", "109" })));
        Assert.Equal(new[] { "103", "104", "105", "106", "107" }, Names(pages.Find("0")));

        var lastOneTapPage = pages.Find("3").GetComponent<OneTapChatButtonPageEntry>().RefOneTapChatButton;
        Assert.Equal(new[] { 7, 8, 9, 10 }.Select(n => Localization.Get("Label_OneTapChat_Message_" + n)),
            lastOneTapPage.Take(4).Select(button => button.RefMessage.text));
        Assert.Equal(new[] { true, true, true, true, false, false }, lastOneTapPage.Select(button => button.GetObject.activeSelf));
        Assert.Equal(10, lastOneTapPage[3].RefOneTap.Symbol);
    }

    static string[] Names(Transform page)
    {
        return Enumerable.Range(0, page.childCount).Select(i => page.GetChild(i)).Where(child => child.gameObject.activeSelf).Select(child => child.name).ToArray();
    }

    /// <summary>A category of the one-tap list: five buttons from its first message, laid out in the grid.</summary>
    [Fact]
    public void OneTapListShowsTheFiveMessagesOfTheCategory()
    {
        var prefab = new GameObject("OneTapButton");
        prefab.AddComponent<BattleOneTapChatEntry>();
        var list = new GameObject("OneTapList");
        list.SetActive(false);
        var draw = list.AddComponent<OneTapListDraw>();
        draw.prefabOneTapButton = prefab;
        list.SetActive(true);

        draw.SetCategory(1);
        draw.SetCategory(0);
        var grid = list.GetComponentInChildren<UIGrid>().transform;
        Assert.True(Host.RunUntil(() => grid.childCount == 5));
        PlayerLoop.RunFrames(5);
        Assert.Equal(new[] { "5", "6", "7", "8", "9" }, Names(grid));
        var entry = grid.GetChild(0).GetComponent<BattleOneTapChatEntry>();
        Assert.Equal(Localization.Get("Label_OneTapChat_Message_6"), entry.RefOneTapButton.Message);
        Assert.Equal(6, entry.RefOneTapButton.Symbol);
        Assert.Equal("A_UI_Chat_OneTap_06", grid.GetChild(0).GetComponentsInChildren<UISprite>(true).Single().spriteName);
        var messages = Enumerable.Range(6, 5).Select(n => Localization.Get("Label_OneTapChat_Message_" + n)).ToList();
        Assert.Equal(5, grid.GetComponentsInChildren<UILabel>(true).Count(label => messages.Contains(label.text)));
    }

    /// <summary>The log keeps the newest lines up to its limit, dropping the oldest and any line it already holds.</summary>
    [Fact]
    public void ChatLogKeepsTheNewestLinesOnce()
    {
        var log = new ChatLogList(2);
        var added = new List<string>();
        var deleted = new List<string>();
        log.SetAction(chat => added.Add(chat.Message), chat => deleted.Add(chat.Message));
        var start = new DateTime(2016, 1, 1);
        log.AddChat(Line(1, start.AddMinutes(2), "second"));
        log.AddChat(Line(1, start.AddMinutes(1), "first"));
        log.AddChat(Line(1, start.AddMinutes(2), "second again"));
        log.AddChat(Line(2, start.AddMinutes(3), "third"));

        Assert.Equal(new[] { "second", "third" }, log.MessageList.Select(chat => chat.Message));
        Assert.Equal(new[] { "second", "first", "third" }, added);
        Assert.Equal(new[] { "first" }, deleted);
    }

    static ChatData Line(long from, DateTime time, string message)
    {
        return new ChatData { FromUserId = from, ToUserId = 9, MessageTime = time, Message = message };
    }

    /// <summary>A message is let through, then none until SupressDuration has passed over the frames.</summary>
    [Fact]
    public void RateLimitLetsOneMessageThroughPerInterval()
    {
        var supressor = Host.Add("Chat", typeof(ChatFrequencySupressor)).GetComponent<ChatFrequencySupressor>();
        Assert.True(supressor.IsChatEnable());
        Assert.False(supressor.IsChatEnable());
        // Frames of 1/30 s: 5 frames are less than 0.2 s, 7 more.
        PlayerLoop.RunFrames(5);
        Assert.False(supressor.IsChatEnable());
        PlayerLoop.RunFrames(2);
        Assert.True(supressor.IsChatEnable());
        Assert.False(supressor.IsChatEnable());
    }
}
