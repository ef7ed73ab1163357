/*
 * Builds the body for the item/useItem endpoint and sends it through CipherHttpRequest. The static
 * send method takes the item, count, character and quest values and forwards them in one call.
 */
using UnityEngine;
using UnityLibs.Network;


namespace Network
{
        public class UseItemRequest : ContainerHttpRequest
        {
                public UseItemRequest(string itemId, string count, string userCharacterId, string questId)
                        : base(GameConfig.Game_Server_Url + "/item/useItem")
                {
			Body["item_id"] = itemId;
			// The count is passed as a string, as received, with no conversion or range check
			// here.
			Body["count"] = count;
			Body["user_character_id"] = userCharacterId;
			Body["quest_id"] = questId;
			// The session ID is read from the gv instance at construction.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
                }

                //通信開始
                public static void send(DefaultHttpRequest.IEventListener target, string itemId, string count, string userCharacterId, string questId, RequestOption[] options)
                {
                        CipherHttpRequest.send (new UseItemRequest (itemId, count, userCharacterId, questId), target, options);
                }
        }
}
