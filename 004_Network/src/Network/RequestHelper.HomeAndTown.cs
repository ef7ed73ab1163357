using System;
using System.Collections.Generic;
using Model.Master;
using Tables.Utils;

namespace Network
{
    public partial class RequestHelper
    {
        /// <summary>
        /// Numeric-ID fetch of ParsedInformation rows (all of them for a null or empty list),
        /// delivered only to a listener that is not destroyed.
        /// </summary>
        public static void GetParsedInformationListVer2(IGetParsedInformationListListener listener,
                                                        IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedInformation>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedInformationList(result);
                }
            }, options);
        }

        /// <summary>
        /// Numeric-ID fetch of ParsedItemCategory rows, delivered only to a listener that is not
        /// destroyed.
        /// </summary>
        public static void GetParsedItemCategoryListVer2(IGetParsedItemCategoryListListener listener,
                                                         IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedItemCategory>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedItemCategoryList(result);
                }
            }, options);
        }

        public static partial class Listeners
        {
            /// <summary>
            /// Pass-through of the town find material list to OnGot; no effect when OnGot is null.
            /// </summary>
            public class TownFindMaterial : IGetParsedTownFindMaterialListListener
            {
                public Action<List<ParsedTownFindMaterial>> OnGot;

                public TownFindMaterial(){}

                public TownFindMaterial(System.Action<List<ParsedTownFindMaterial>> OnGot)
                {
                    this.OnGot = OnGot;
                }

                void IGetParsedTownFindMaterialListListener.OnGetParsedTownFindMaterialList(List<ParsedTownFindMaterial> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
        }
    }
}
