/*
 * Spends currency through /shop/useCurrency: the currency and type values plus room, quest and
 * item ids go into the body with the session id, and send dispatches it to the listener.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class ShopUseCurrencyRequest : ContainerHttpRequest
  {
    public ShopUseCurrencyRequest(string currency, string type, string roomId, string questId, string itemId) : base(GameConfig.Game_Server_Url + "/shop/useCurrency")
    {
      this.Body["currency"] = currency;
      this.Body["type"] = type;
      // Room, quest and item ids are each assigned on every request, so callers pass all three.
      this.Body["room_id"] = roomId;
      this.Body["quest_id"] = questId;
      this.Body["item_id"] = itemId;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string currency, string type, string roomId, string questId, string itemId, params RequestOption[] options)
    {
      CipherHttpRequest.send(new ShopUseCurrencyRequest(currency, type, roomId, questId, itemId), target, options);
    }
  }
}
