/*
 * Builds the body for the tutorial/putProgress endpoint and sends it through CipherHttpRequest.
 * The static send method takes the progress value and finish type as strings and forwards them
 * unchanged.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class TutorialPutProgressRequest : ContainerHttpRequest
        {
                public TutorialPutProgressRequest(string tutorialProgress, string finishType)
                        : base(GameConfig.Game_Server_Url + "/tutorial/putProgress")
                {
			// Progress and finish type are stored as the strings passed in. Any numeric meaning is
			// left to the caller and the server.
			Body["tutorial_progress"] = tutorialProgress;
			Body["finish_type"] = finishType;
			// The session ID is read from the gv instance at construction.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, string tutorialProgress, string finishType, RequestOption[] options)
                {
                        CipherHttpRequest.send (new TutorialPutProgressRequest (tutorialProgress, finishType), target, options);
                }
        }
}
