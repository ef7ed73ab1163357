/*
 * Sells a count of one item through /item/sell; item id and count are both strings, so the caller
 * formats the number, and the session id is added in the constructor.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class SellItemRequest : ContainerHttpRequest
  {
    public SellItemRequest(string itemId, string count) : base(GameConfig.Game_Server_Url + "/item/sell")
    {
      this.Body["item_id"] = itemId;
      this.Body["count"] = count;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string itemId, string count, params RequestOption[] options)
    {
      CipherHttpRequest.send(new SellItemRequest(itemId, count), target, options);
    }
  }
}
