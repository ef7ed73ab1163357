/*
 * Builds the body for the gift/takeGift endpoint on the game server and sends it through
 * CipherHttpRequest. The static send method wraps construction and dispatch in a single call for
 * the listener.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class TakeGiftRequest : ContainerHttpRequest
        {
                public TakeGiftRequest(string userGiftId)
                        : base(GameConfig.Game_Server_Url + "/gift/takeGift")
                {
			Body["user_gift_id"] = userGiftId;
			// The session ID is read from the gv instance when this request is created.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, string userGiftId, RequestOption[] options)
                {
                        CipherHttpRequest.send (new TakeGiftRequest (userGiftId), target, options);
                }
        }
}
