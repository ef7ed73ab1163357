/*
 * Builds a shop/useCurrencySupply call with eight string fields for currency, type, room, quest,
 * item, use item, count and quest scene, plus the session id, then sends it through
 * CipherHttpRequest.
 */
using UnityLibs.Network;

namespace Network
{
public class ShopUseCurrencySupplyRequest : ContainerHttpRequest
{
    /// <summary>
    /// Every field is stored even when null, so all nine keys are always present; count travels as
    /// a string, not a number.
    /// </summary>
    public ShopUseCurrencySupplyRequest(string currency, string type, string roomId, string questId, string itemId, string useItemId, string count, string questSceneId) : base(GameConfig.Game_Server_Url + "/shop/useCurrencySupply")
	{
		Body["currency"] = (object)currency;
		Body["type"] = (object)type;
		Body["room_id"] = (object)roomId;
		Body["quest_id"] = (object)questId;
		Body["item_id"] = (object)itemId;
		Body["use_item_id"] = (object)useItemId;
		Body["count"] = (object)count;
		Body["quest_scene_id"] = (object)questSceneId;
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	public static void send(DefaultHttpRequest.IEventListener target, string currency, string type, string roomId, string questId, string itemId, string useItemId, string count, string questSceneId, RequestOption[] options)
	{
		ShopUseCurrencySupplyRequest request = new ShopUseCurrencySupplyRequest(currency, type, roomId, questId, itemId, useItemId, count, questSceneId);
		CipherHttpRequest.send(request, target, options);
	}
}

}
