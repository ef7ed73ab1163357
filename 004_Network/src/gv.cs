using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

/// <summary>
/// The game's global state, one component for the whole run: the session and user key of the
/// logged-in user, the user data the API replies keep up to date, the server clock, the counts and
/// flags of the home screen and the shared loading viewers. Partial, so the game's screens can add
/// the members they keep here. ViewerManager stands beside it.
/// </summary>
[UnityEngine.RequireComponent(typeof(ViewerManager))]
public partial class gv : UniqueComponent<gv>
{
    private string sessionId;

    /// <summary>
    /// The session the server issued; sent by every request after login. A new value counts as a
    /// new login (see LoginCount).
    /// </summary>
    public string SessionId
    {
        get { return sessionId; }
        set
        {
            if (value != sessionId)
            {
                sessionId = value;
                ++LoginCount;
            }
        }
    }

    /// <summary>
    /// Counts the logins of this run, starting at 1 for the first one. A request remembers the
    /// count it was sent under; its error actions are dropped once a newer login has happened or a
    /// return to title was made under that count (DefaultHttpRequest).
    /// </summary>
    public ulong LoginCount { get; set; } = 1;

    public string UserKey { get; set; }

    public Model.User UserData { get; set; }

    public List<Model.Assistant> AssistantUserList { get; set; }

    /// <summary>Index into UserData.PartyList of the party the user has selected.</summary>
    public long SelectPartyId { get; set; }

    /// <summary>The server clock, from the server_date_time of the last reply.</summary>
    public TimeNow Now { get; set; }

    public string WebDomain { get; set; }

    public Network.ExtraUserData ExtraUserData { get; } = new Network.ExtraUserData();

    /// <summary>Quest scenes opened by the last replies that reported any.</summary>
    public List<Model.OpenQuestScene> OpenQuestSceneList { get; private set; } = new List<Model.OpenQuestScene>();

    public Model.ArenaEncountInfo EncountInfo { get; set; }
    public long EncountArenaQuestId { get; set; }

    public bool IsNewTitle { get; set; }
    public bool IsNewAchievement { get; set; }
    public bool IsGettableArenaRankingReward { get; set; }
    public long GiftBoxCount { get; set; }
    public long FriendApplyCount { get; set; }
    public long HelpRequestCount { get; set; }
    public long WhatsNewCount { get; set; }
    public long ApologyCount { get; set; }

    /// <summary>The shared viewers the screens put here; null until a screen sets them.</summary>
    public Utils.IViewer LoadingViewer { get; set; }
    public Utils.IViewer ConnectingViewer { get; set; }
    public Utils.IViewer GlobalFilter { get; set; }
    public Utils.IViewer InvisibleGlobalFilter { get; set; }

    /// <summary>
    /// Points SelectPartyId at the party named by the user's parameters (user_party_id); left as it
    /// was when that party is not in the list.
    /// </summary>
    public void UpdateSelectParty()
    {
        var parameter = UserData.ParameterList.FirstOrDefault();
        if (parameter == null)
        {
            return;
        }
        int index = UserData.PartyList.FindIndex(party => party.Id == parameter.UserPartyId);
        if (index >= 0)
        {
            SelectPartyId = index;
        }
    }

    /// <summary>Replaces the opened quest scenes with the given list.</summary>
    public void SetOpenQuestScene(List<Model.OpenQuestScene> openQuestSceneList)
    {
        OpenQuestSceneList = new List<Model.OpenQuestScene>(openQuestSceneList ?? new List<Model.OpenQuestScene>());
    }

    /// <summary>Adds the given scenes to the opened quest scenes, each scene once.</summary>
    public void MergeOpenQuestScene(List<Model.OpenQuestScene> openQuestSceneList)
    {
        if (openQuestSceneList == null)
        {
            return;
        }
        foreach (var scene in openQuestSceneList)
        {
            if (!OpenQuestSceneList.Exists(x => x.QuestSceneId == scene.QuestSceneId))
            {
                OpenQuestSceneList.Add(scene);
            }
        }
    }

    /// <summary>
    /// The server clock: the server time last received, and that time moved on by the local clock.
    /// </summary>
    public class TimeNow
    {
        private DateTime serverTime;
        private readonly Stopwatch sinceReceived = new Stopwatch();

        /// <summary>Throws FormatException for a text other than "yyyy-MM-dd HH:mm:ss".</summary>
        public TimeNow(string server_date_time)
        {
            ServerTime = DateTime.ParseExact(server_date_time, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>The server time last received; setting it resyncs the clock.</summary>
        public DateTime ServerTime
        {
            get { return serverTime; }
            set
            {
                serverTime = value;
                sinceReceived.Restart();
            }
        }

        /// <summary>The server time now.</summary>
        public DateTime DateTimeNow
        {
            get { return serverTime + sinceReceived.Elapsed; }
        }
    }
}
