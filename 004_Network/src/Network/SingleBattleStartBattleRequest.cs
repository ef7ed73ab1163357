/*
 * Builds the body for the singleBattle/startBattle endpoint on the game server and sends it
 * through CipherHttpRequest. Callers use the static send method, which constructs the request and
 * hands it over with the listener and options.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class SingleBattleStartBattleRequest : ContainerHttpRequest
        {
                public SingleBattleStartBattleRequest(string questSceneId, string isArenaFlg, string arenaSeasonId, string arenaQuestId)
                        : base(GameConfig.Game_Server_Url + "/singleBattle/startBattle")
                {
			// All four values go into Body as the strings given. The arena flag and IDs are not
			// converted or checked, so callers must format them as the server expects.
			Body["quest_scene_id"] = questSceneId;
			Body["is_arena_flg"] = isArenaFlg;
			Body["arena_season_id"] = arenaSeasonId;
			Body["arena_quest_id"] = arenaQuestId;
			// The session ID is read from the gv instance when the object is constructed. The
			// value current at that moment is the one sent.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, string questSceneId, string isArenaFlg, string arenaSeasonId, string arenaQuestId, RequestOption[] options)
                {
                        CipherHttpRequest.send (new SingleBattleStartBattleRequest (questSceneId, isArenaFlg, arenaSeasonId, arenaQuestId), target, options);
                }
        }
}
