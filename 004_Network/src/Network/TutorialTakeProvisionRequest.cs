/*
 * Builds the body for the tutorial/takeProvision endpoint on the game server and sends it through
 * CipherHttpRequest. The static send method constructs the request from a tutorial ID and passes
 * it along.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class TutorialTakeProvisionRequest : ContainerHttpRequest
        {
                public TutorialTakeProvisionRequest(string tutorialId)
                        : base(GameConfig.Game_Server_Url + "/tutorial/takeProvision")
                {
			Body["tutorial_id"] = tutorialId;
			// The session ID is taken from the gv instance when this object is created.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, string tutorialId, RequestOption[] options)
                {
                        CipherHttpRequest.send (new TutorialTakeProvisionRequest (tutorialId), target, options);
                }
        }
}
