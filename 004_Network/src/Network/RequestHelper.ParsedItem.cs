/*
 * Fetches ParsedItem master rows by ID and hands the list to a listener. The string-ID form turns
 * its IDs into longs and passes them to the numeric form, which is the only one that issues the
 * fetch.
 */
using System.Collections.Generic;
using Model.Master;
using ModelsUtil;
using Tables.Utils;

namespace Network
{
    public partial class RequestHelper
    {
        // ParsedItem
        public static void GetParsedItemList(IGetParsedItemListListener listener, IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedItemListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedItemListVer2(IGetParsedItemListListener listener, IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedItem>(null, idList, result =>
            {
                // The result is dropped if the listener has been destroyed by the time the fetch
                // completes.
                if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedItemList(result);
            }, options);
        }
    }
}
