/*
 * Buys a shop product through /shop/buyProduct, sending the product id, the is_use value and the
 * session id; send constructs the request and passes it to CipherHttpRequest.send with the
 * listener.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class ShopBuyProductRequest : ContainerHttpRequest
  {
    public ShopBuyProductRequest(string shopProductId, string isUse) : base(GameConfig.Game_Server_Url + "/shop/buyProduct")
    {
      this.Body["shop_product_id"] = shopProductId;
      this.Body["is_use"] = isUse;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string shopProductId, string isUse, params RequestOption[] options)
    {
      CipherHttpRequest.send(new ShopBuyProductRequest(shopProductId, isUse), target, options);
    }
  }
}
