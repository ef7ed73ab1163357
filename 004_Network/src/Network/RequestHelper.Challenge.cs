/*
 * Wraps three challenge server requests and one local master lookup. Each Challenge method wraps
 * the caller's interface listener in that request's own listener class and passes it, with the
 * arguments and options, to the request's send. The Listeners adapters let callers supply
 * delegates instead: their explicit interface methods route outcomes into ListenerTemplate's
 * Success or Fail. The reward lookup reads the AchievementGroupReward table from the local
 * Database and wraps each row in a ParsedAchievementGroupReward. It hands the list to an
 * IGetParsedAchievementGroupRewardListListener, such as the AchievementGroupReward relay, which
 * forwards it to OnGot.
 */
using System.Collections.Generic;
using Model.Master;
using UnityLibs;

namespace Network
{
    public partial class RequestHelper
    {
        /// <summary>
        /// The caller implements only the IEventListener interface; options reach the request's
        /// send unchanged.
        /// </summary>
        public static void ChallengeGetList(
            ChallengeGetListListener.IEventListener listener,
            params RequestOption[] options)
        {
            ChallengeGetListRequest.send(new ChallengeGetListListener(listener), options);
        }

        /// <summary>
        /// achievementGroupIdList holds the shown group ids joined by commas, e.g. "5,7".
        /// </summary>
        public static void ChallengePutShowFlg(
            ChallengePutShowFlgListener.IEventListener listener,
            string achievementGroupIdList,
            params RequestOption[] options)
        {
            // The comma-joined string goes out as one value; it is neither split nor checked here.
            ChallengePutShowFlgRequest.send(new ChallengePutShowFlgListener(listener), achievementGroupIdList, options);
        }

        public static void ChallengeTakeReward(
            ChallengeTakeRewardListener.IEventListener listener,
            string achievementGroupId,
            params RequestOption[] options)
        {
            // A single group id, passed as a string.
            ChallengeTakeRewardRequest.send(new ChallengeTakeRewardListener(listener), achievementGroupId, options);
        }

        /// <summary>
        /// The reward rows of the given achievement groups (all rows for a null list), delivered
        /// only to a listener that is not destroyed.
        /// </summary>
        public static void GetAchievementGroupRewardByAchievementGroupId(IGetParsedAchievementGroupRewardListListener listener, IEnumerable<long> idList)
        {
            // Stays null when idList is null; a non-null but empty idList instead yields an empty
            // array.
            Column[] conditions = null;
            if (idList != null)
            {
                var columns = new List<Column>();
                foreach (var id in idList)
                {
                    // Each id adds an equality condition on achievement_group_id marked Or, so a
                    // row matching any id qualifies. For example, ids 5 and 7 give two conditions.
                    columns.Add(new Column("achievement_group_id", id.ToString(), Column.ConditionType.Eq, Column.ConjuctionType.Or));
                }
                conditions = columns.ToArray();
            }
            // The listener check sits inside the callback because it must hold when the result
            // arrives, not when the query is issued.
            Database.Instance.getList<AchievementGroupReward>((result) =>
            {
                // A destroyed listener gets no call at all, not even an empty list.
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    var parsedResult = new List<ParsedAchievementGroupReward>();
                    // Rows are wrapped one for one, so the parsed list keeps the result's order
                    // and count.
                    foreach (AchievementGroupReward data in result)
                    {
                        parsedResult.Add(new ParsedAchievementGroupReward(data));
                    }
                    listener.OnGetParsedAchievementGroupRewardList(parsedResult);
                }
            }, conditions);
        }

        public static partial class Listeners
        {
            /// <summary>
            /// Adapter for the challenge list request: one outcome handler, then OnEnded.
            /// </summary>
            public sealed class ChallengeGetList : ListenerTemplate<ChallengeGetListResponse>, ChallengeGetListListener.IEventListener
            {
                /// <summary>
                /// Plain auto-properties override the template's handler properties, so each
                /// adapter instance stores its own delegates.
                /// </summary>
                public override System.Action<ChallengeGetListResponse> OnSucceeded { get; set; }
                public override System.Action<string> OnFailed { get; set; }
                public override System.Action OnEnded { get; set; }

                /// <summary>
                /// Explicit interface implementations, so these callbacks are reachable only
                /// through the listener interface and not as public members.
                /// </summary>
                void ChallengeGetListListener.IEventListener.OnChallengeGetList(ChallengeGetListResponse response)
                {
                    Success(response);
                }
                void ChallengeGetListListener.IEventListener.OnChallengeGetListFailed(string resultCode)
                {
                    Fail(resultCode);
                }
            }

            public sealed class ChallengePutShowFlg : ListenerTemplate<ChallengePutShowFlgResponse>, ChallengePutShowFlgListener.IEventListener
            {
                public override System.Action<ChallengePutShowFlgResponse> OnSucceeded { get; set; }
                public override System.Action<string> OnFailed { get; set; }
                public override System.Action OnEnded { get; set; }

                void ChallengePutShowFlgListener.IEventListener.OnChallengePutShowFlg(ChallengePutShowFlgResponse response)
                {
                    Success(response);
                }
                void ChallengePutShowFlgListener.IEventListener.OnChallengePutShowFlgFailed(string resultCode)
                {
                    Fail(resultCode);
                }
            }

            public sealed class ChallengeTakeReward : ListenerTemplate<ChallengeTakeRewardResponse>, ChallengeTakeRewardListener.IEventListener
            {
                public override System.Action<ChallengeTakeRewardResponse> OnSucceeded { get; set; }
                public override System.Action<string> OnFailed { get; set; }
                public override System.Action OnEnded { get; set; }

                void ChallengeTakeRewardListener.IEventListener.OnChallengeTakeReward(ChallengeTakeRewardResponse response)
                {
                    Success(response);
                }
                void ChallengeTakeRewardListener.IEventListener.OnChallengeTakeRewardFailed(string resultCode)
                {
                    Fail(resultCode);
                }
            }

            /// <summary>
            /// Same relay pattern as Achievement: the list goes to OnGot as received.
            /// </summary>
            public class AchievementGroupReward : IGetParsedAchievementGroupRewardListListener
            {
                /// <summary>
                /// A public field, so it can also be set after using the parameterless constructor.
                /// </summary>
                public System.Action<List<ParsedAchievementGroupReward>> OnGot;

                public AchievementGroupReward() { }
                public AchievementGroupReward(System.Action<List<ParsedAchievementGroupReward>> OnGot)
                {
                    this.OnGot = OnGot;
                }
                void IGetParsedAchievementGroupRewardListListener.OnGetParsedAchievementGroupRewardList(List<ParsedAchievementGroupReward> List)
                {
                    // A null OnGot drops the list silently.
                    if (OnGot != null)
                    {
                        OnGot(List);
                    }
                }
            }

            /// <summary>
            /// The same relay for title lists: a null OnGot drops the list.
            /// </summary>
            public class Title : IGetParsedTitleListListener
            {
                public System.Action<List<ParsedTitle>> OnGot;

                public Title() { }
                public Title(System.Action<List<ParsedTitle>> OnGot)
                {
                    this.OnGot = OnGot;
                }
                void IGetParsedTitleListListener.OnGetParsedTitleList(List<ParsedTitle> List)
                {
                    if (OnGot != null)
                    {
                        OnGot(List);
                    }
                }
            }
        }
    }
}
