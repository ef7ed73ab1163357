using System.Collections.Generic;
using Model.Master;
using Tables.Utils;

namespace Network
{
    public partial class RequestHelper
    {
        /// <summary>
        /// Numeric-ID fetch of ParsedQuestResultRank rows (the one GetQuestResultRankList points to),
        /// delivered only to a listener that is not destroyed.
        /// </summary>
        public static void GetParsedQuestResultRankListVer2(IGetParsedQuestResultRankListListener listener,
                                                            IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedQuestResultRank>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedQuestResultRankList(result);
                }
            }, options);
        }
    }
}
