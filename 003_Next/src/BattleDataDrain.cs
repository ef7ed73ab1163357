/*
 * Stamps battle start times from a shared clock and picks the user's data drain for a chosen
 * enchant type. GetSelectedGod fetches the parsed drain list as a promise, converts the user tree
 * tied to the first matching drain into battle data, and hands it to onFinished; exceptions reach
 * onError.
 */
using Model.Master;
using DrainTree = Model.User.DrainTree;
using Network;
using System;
using System.Collections.Generic;
using Bellero;

namespace Next
{
    public class BattleTimestamp
    {
        public BattleTimestamp(bool isSetStartTime)
        {
            // StartTime keeps default(DateTime) until SetStartTime runs, either here or later from
            // the caller.
            if(isSetStartTime) { SetStartTime(); }
        }

        public DateTime StartTime { get; set; }

        public void SetStartTime()
        {
            StartTime = UniqueComponent<gv>.Instance.Now.DateTimeNow;
        }
    }

    public static class UserGodParameterFetcher
    {
        public static void GetSelectedGod(long selectedType, List<DrainTree> trees, Action<BattleDataDrain> onFinished, Action<Exception> onError)
        {
            var promise = Promisify.Fetch<ParsedDataDrain>((onGot) =>
            {
                RequestHelper.GetParsedDataDrainListVer2(new RequestHelper.Listeners.DataDrain(onGot), null, new RequestOption[0]);
            });

            promise.Then((onFulfilled) =>
            {
                BattleDataDrain ret = null;
                foreach (var drain in onFulfilled)
                {
                    var drainId = drain.Id;
                    // Only the first drain with a matching enchant type is used; with no match,
                    // onFinished gets null.
                    if (drain.EnchantType == selectedType)
                    {
                        ret = BattleDataDrain.ConvUser2BattleData(trees.Find((tree) => { return tree.DataDrainId == drainId; }));
                        ret.Type = (Constant.DataDrainType)selectedType;
                        break;
                    }
                }

                if (onFinished != null) { onFinished(ret); }

                return onFulfilled;
            }).Catch((ex) =>
            {
                if (onError != null) { onError(ex); }
            });
        }
    }
}
