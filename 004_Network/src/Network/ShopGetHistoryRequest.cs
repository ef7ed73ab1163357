/*
 * Asks /shop/getHistory for shop history; the body carries nothing but the session id, read when
 * send constructs the request.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class ShopGetHistoryRequest : ContainerHttpRequest
  {
    public ShopGetHistoryRequest() : base(GameConfig.Game_Server_Url + "/shop/getHistory")
    {
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, params RequestOption[] options)
    {
      CipherHttpRequest.send(new ShopGetHistoryRequest(), target, options);
    }
  }
}
