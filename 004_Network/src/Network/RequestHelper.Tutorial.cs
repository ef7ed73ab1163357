/*
 * Fetches ParsedQuestScene master rows by numeric ID for a listener. It also provides
 * Listeners.Tutorial, which adapts an Action delegate to IGetParsedTutorialListListener so a
 * caller can receive the tutorial list through a lambda instead of implementing the interface.
 */
using System;
using System.Collections.Generic;
using Model.Master;
using Tables.Utils;

namespace Network
{
    public partial class RequestHelper
    {
        public static void GetParsedQuestSceneListVer2(IGetParsedQuestSceneListListener listener,
                                                    IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedQuestScene>(null, idList, result =>
            {
                // The listener is skipped if it was destroyed while the fetch was in flight.
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedQuestSceneList(result);
                }
            }, options);
        }

        public static partial class Listeners
        {
            public class Tutorial : IGetParsedTutorialListListener
            {

                /// <summary>
                /// This field is public so it can be set after the parameterless constructor. If it
                /// is left null, the list is ignored.
                /// </summary>
                public Action<List<ParsedTutorial>> OnGot;

                public Tutorial(){}

                public Tutorial(System.Action<List<ParsedTutorial>> OnGot)
                {
                    this.OnGot = OnGot;
                }

                /// <summary>
                /// This is an explicit interface implementation, so it can only be called through
                /// IGetParsedTutorialListListener.
                /// </summary>
                void IGetParsedTutorialListListener.OnGetParsedTutorialList(List<ParsedTutorial> List)
                {
                    if (OnGot != null)
                        this.OnGot(List);
                }
            }
        }
    }
}
