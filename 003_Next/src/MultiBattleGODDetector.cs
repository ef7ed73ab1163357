/*
 * Adds data drain gauge gains reported by other users to the local drain control and ignores the
 * local user's own reports. For each gain, the increasing filter is swapped for plain addition and
 * then restored, so remote gains skip local adjustment. Initialize registers the callback and
 * unregisters it when the realtime connection ends.
 */
using UnityEngine;
using static RealtimeCommunication.Battle.BattleWorks;
using RealtimeCommunication.Battle;

namespace Next
{
	public class MultiBattleGODDetector : IListener, IAddDataDrainGaugeListener
	{
		public void OnAddDataDrainGauge(AddDataDrainGaugeArgument Argument)
		{
			if (Argument.AddDataDrainGauge.UserId == MultiBattleParty.Instance.User.UserId)
			{
				return;
			}

			DataDrainCtrl drain = BattleUtility.Instance.ComponentCache.DataDrain;
			DataDrainCtrl.DrainGaugeGainFilter original = drain.IncreasingFilter;
			
			drain.IncreasingFilter = (current, amount) => current + amount;
			drain.Gain(ConvertArgumentToGauge(Argument));
			drain.IncreasingFilter = original;
			
		}

		public static float ConvertArgumentToGauge(AddDataDrainGaugeArgument Argument)
		{
			// The transmitted integer gauge is scaled down; for example, 50000 becomes 0.5.
			return Argument.AddDataDrainGauge.DataDrainGauge * 0.00001f;
		}

		public void Initialize()
		{
			MultiBattleWorksCallbackRegister.AddCallbackSafe(this);
			PhaseManager.Instance.PhaseProcedure.AddOnEndRealTimeConnectionEvent(OnEndRealtimeConnection);
		}

		public void OnEndRealtimeConnection()
		{
			MultiBattleWorksCallbackRegister.RemoveCallbackSafe(this);
		}
	}
}
