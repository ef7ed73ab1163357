/*
 * Builds the body for the ws/getTownUrl endpoint on the game server and sends it through
 * CipherHttpRequest. The static send method constructs the request from a town ID and passes it
 * along.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class WSGetTownUrlRequest : ContainerHttpRequest
        {
                public WSGetTownUrlRequest(string townId)
                        : base(GameConfig.Game_Server_Url + "/ws/getTownUrl")
                {
			Body["town_id"] = townId;
			// The session ID comes from the gv instance at the moment of construction.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, string townId, RequestOption[] options)
                {
                        CipherHttpRequest.send (new WSGetTownUrlRequest (townId), target, options);
                }
        }
}
