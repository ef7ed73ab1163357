/*
 * Builds the body for the title/select endpoint on the game server and sends it through
 * CipherHttpRequest. The static send method constructs the request from a title ID and passes it
 * along with the listener.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class TitleSelectRequest : ContainerHttpRequest
        {
                public TitleSelectRequest(string titleId)
                        : base(GameConfig.Game_Server_Url + "/title/select")
                {
			Body["title_id"] = titleId;
			// The session ID comes from the gv instance at the moment of construction.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, string titleId, RequestOption[] options)
                {
                        CipherHttpRequest.send (new TitleSelectRequest (titleId), target, options);
                }
        }
}
