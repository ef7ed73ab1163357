/*
 * Keeps each party member's stored contributed point matched to point packets from the realtime
 * connection, and unregisters itself when that connection ends.
 */
using static RealtimeCommunication.Battle.BattleWorks;

namespace Next
{
    public class MultiBattleContributedPointDetector : IListener, IAddContributedPointAtImmediateListener
    {
        public void OnAddContributedPointAtImmediate(RealtimeCommunication.Battle.AddContributedPointArgument Argument)
        {
            var party = MultiBattleParty.Instance.PartyStatusList;

            var user = party.Find(x => x.UserId == Argument.AddContributedPoint.UserId);
            if (user == null)
            {
                // Packets whose user id is not in the party list are ignored.
                return;
            }

            lock (user)
            {
                // The value replaces the stored point instead of adding to it, since each packet
                // carries its sender's running total.
                user.ContributedPoint = Argument.AddContributedPoint.ContributedPoint;
            }
        }

        public void OnEndRealtimeConnection()
        {
            MultiBattleWorksCallbackRegister.RemoveCallbackSafe(this);
        }

        public void Initialize()
        {
            // Nothing is received until this registration runs; the end-of-connection event then
            // removes the same instance.
            MultiBattleWorksCallbackRegister.AddCallbackSafe(this);

            PhaseManager.Instance.PhaseProcedure.AddOnEndRealTimeConnectionEvent(OnEndRealtimeConnection);
        }
    }
}
