/*
 * Builds the body for the skill/openDrainTree endpoint on the game server and sends it through
 * CipherHttpRequest. The static send method builds the request with the drain tree ID and passes
 * it along with the listener and options.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class SkillOpenDrainTreeRequest : ContainerHttpRequest
        {
                public SkillOpenDrainTreeRequest(string drainTreeId)
                        : base(GameConfig.Game_Server_Url + "/skill/openDrainTree")
                {
			Body["drain_tree_id"] = drainTreeId;
			// The session ID is taken from the gv instance at construction time.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, string drainTreeId, RequestOption[] options)
                {
                        CipherHttpRequest.send (new SkillOpenDrainTreeRequest (drainTreeId), target, options);
                }
        }
}
