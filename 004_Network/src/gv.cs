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

    // ---- What the game's screens (003) keep here: selections handed from one screen to the
    // next, the gasha and present state of the home badges, tutorial flags. ----

    /// <summary>The parties the user forms and attacks with: every party the user holds.</summary>
    public int AttackPartyCount
    {
        get { return UserData.PartyList.Count; }
    }

    /// <summary>WP now: the stored value recovered by one for each full interval since its update, up to the maximum.</summary>
    public long CurrentWp(TimeSpan interval)
    {
        var parameter = UserData.ParameterList[0];
        return Recovered(parameter.Wp, parameter.WpUpdateDate, UserData.MaxValueList[0].MaxWp, interval);
    }

    /// <summary>DP now, as CurrentWp; a stored value above the maximum (from items) stays as it is.</summary>
    public long CurrentDp(TimeSpan interval)
    {
        var parameter = UserData.ParameterList[0];
        return Recovered(parameter.Dp, parameter.DpUpdateDate, UserData.MaxValueList[0].MaxDp, interval);
    }

    /// <summary>Time until the next WP recovers; zero once WP is full.</summary>
    public TimeSpan wpNextRecoveryTime(TimeSpan interval)
    {
        var parameter = UserData.ParameterList[0];
        return NextRecovery(parameter.Wp, parameter.WpUpdateDate, UserData.MaxValueList[0].MaxWp, interval);
    }

    /// <summary>Time until the next DP recovers; zero once DP is full.</summary>
    public TimeSpan dpNextRecoveryTime(TimeSpan interval)
    {
        var parameter = UserData.ParameterList[0];
        return NextRecovery(parameter.Dp, parameter.DpUpdateDate, UserData.MaxValueList[0].MaxDp, interval);
    }

    /// <summary>True while the stored DP is above the maximum.</summary>
    public bool IsOverFlowMaxDp()
    {
        return UserData.ParameterList[0].Dp > UserData.MaxValueList[0].MaxDp;
    }

    private long Recovered(long value, string updateDate, long max, TimeSpan interval)
    {
        if (value >= max)
        {
            return value;
        }
        long count = (Now.DateTimeNow - ModelsUtil.ModelsHelper.ToDateTime(updateDate)).Ticks / interval.Ticks;
        return Math.Min(max, value + Math.Max(0L, count));
    }

    private TimeSpan NextRecovery(long value, string updateDate, long max, TimeSpan interval)
    {
        if (Recovered(value, updateDate, max, interval) >= max)
        {
            return TimeSpan.Zero;
        }
        long elapsed = Math.Max(0L, (Now.DateTimeNow - ModelsUtil.ModelsHelper.ToDateTime(updateDate)).Ticks);
        return TimeSpan.FromTicks(interval.Ticks - elapsed % interval.Ticks);
    }

    public bool IsActiveArenaFullPowerMode { get; set; }
    public Network.HomeEnterAchievementGroupInfo HomeEnterAchievementGroupInfo { get; set; }
    public List<Network.RetryGashaInfo> DecideRetryGashaInfoList { get; set; }
    public long QuestExemptionId { get; set; }

    /// <summary>Set once the closing message of each fusion tutorial has been shown.</summary>
    public bool EndFusionTutorialMessage { get; set; }
    public bool EndEquipmentFusionTutorialMessage { get; set; }
    public bool EndEvolutionFusionTutorialMessage { get; set; }
    public bool EndBreakLimitFusionTutorialMessage { get; set; }

    public List<Model.GashaList> GashaDataList { get; set; }
    public List<Model.GashaHistory> GashaHistory { get; } = new List<Model.GashaHistory>();
    public Model.Master.ParsedGasha SelectedGasha { get; set; }
    public long currentGashaId { get; set; }
    public long GashaInfoFlg { get; set; }

    /// <summary>When the friend point charge is full again.</summary>
    public DateTime maxFPChargeTime { get; set; }

    /// <summary>Time left until the friend point charge is full.</summary>
    public TimeSpan DiffMaxFPChargeTime
    {
        get { return maxFPChargeTime - Now.DateTimeNow; }
    }

    /// <summary>The free friend point gasha of the list, and when its free draw charges next.</summary>
    public Model.GashaList FreeFpGashaList { get; set; }
    public DateTime NextFreeGashaChargeTime { get; set; }

    /// <summary>What the last gasha draw gave, and the index of the prize being shown.</summary>
    public Network.AcquiredGashaData NewAcquiredData { get; set; }
    public int NewAcquiredGashaIndex { get; set; }
    public List<Model.User.Equipment> NewEquipments { get; set; }
    public List<Model.User.CharacterForm> NewCharacters { get; set; }

    public long PresentInfoFlg { get; set; }

    /// <summary>Time of the next special present; zero when none is pending.</summary>
    public TimeSpan NextPresentTime { get; set; }

    public Model.Master.ParsedArenaSeason HoldingArenaSeason { get; set; }
    public long SelectArenaType { get; set; }
    public long SelectArenaBattleType { get; set; }
    public Model.ArenaHistory SelectArenaHistory { get; set; }
    public Model.Master.ParsedArenaQuest SelectArenaQuestData { get; set; }
    public Model.Rival SelectRival { get; set; }

    public Model.QuestRankingScore MyQuestRankingScore { get; set; }
    public Model.Master.ParsedQuestRanking SelectQuestRanking { get; set; }
    public List<Model.Master.ParsedQuestRankingRankCategory> SelectQuestRankingCategories { get; set; }

    public long SelectQuestCategory { get; set; }
    public long SelectQuestCategoryId { get; set; }
    public Model.Master.ParsedQuest SelectQuestData { get; set; }
    public Model.Master.ParsedQuestScene SelectQuestScene { get; set; }
    public Model.QuestState SelectQuestState { get; set; }
    /// <summary>The selected scene's quest missions, sent with the end of its co-op battle.</summary>
    public List<Model.QuestState.QuestScene.QuestMission> QuestMissionClearList { get; set; }
    public Network.MultiBattleRoom SelectMultiBattleRoom { get; set; }
    public Model.Assistant SelectAssistant { get; set; }
    public long SelectDataDrainType { get; set; }
    public string SelectProfileUserId { get; set; }
    public Model.User.CharacterForm SelectHeartyCharacterForm { get; set; }
    public long SelectHeartyUserCharaterId { get; set; }
    /// <summary>The hearty screen shows its unit list (not one unit) when it opens.</summary>
    public bool IsOpenHeartyCharacterList { get; set; }

    /// <summary>Forgets the quest chosen (its data, scene, state and waves), so the quest screens read it anew.</summary>
    public void ClearQuestData()
    {
        SelectQuestData = null;
        SelectQuestScene = null;
        SelectQuestState = null;
        SelectQuestWaveList = null;
    }

    /// <summary>
    /// The waves of the selected quest whose stories play before it, the wave whose story plays
    /// next (a field: the demo hands it on by ref), and whether wave stories are still queued.
    /// </summary>
    public List<Model.Master.ParsedQuestWave> SelectQuestWaveList { get; set; }
    public int wavesDemoIndex;
    public QuestDemoMode questDemoMode;

    public enum QuestDemoMode
    {
        QuequeDemoEnd,
        QuequeWaveDemo,
    }
}
