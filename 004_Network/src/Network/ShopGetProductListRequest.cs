/*
 * Requests the product list from /shop/getProductList with only the session id in the body, built
 * and dispatched in a single send call.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class ShopGetProductListRequest : ContainerHttpRequest
  {
    public ShopGetProductListRequest() : base(GameConfig.Game_Server_Url + "/shop/getProductList")
    {
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, params RequestOption[] options)
    {
      CipherHttpRequest.send(new ShopGetProductListRequest(), target, options);
    }
  }
}
