/*
 * Builds the body for the title/getList endpoint and sends it through CipherHttpRequest. The body
 * carries only the session ID, read from the gv instance at construction.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class TitleGetListRequest : ContainerHttpRequest
        {
                public TitleGetListRequest()
                        : base(GameConfig.Game_Server_Url + "/title/getList")
                {
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, RequestOption[] options)
                {
                        // Takes no arguments besides the listener and options.
                        CipherHttpRequest.send (new TitleGetListRequest (), target, options);
                }
        }
}
