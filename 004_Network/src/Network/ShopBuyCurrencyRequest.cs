/*
 * Reports a currency purchase to /shop/buyCurrency: product key, type, receipt, purchase info and
 * signature go into the body as given with the session id, and send builds and dispatches it.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class ShopBuyCurrencyRequest : ContainerHttpRequest
  {
    public ShopBuyCurrencyRequest(string productKey, string type, string receipt, string purchaseInfo, string signature) : base(GameConfig.Game_Server_Url + "/shop/buyCurrency")
    {
      this.Body["product_key"] = productKey;
      this.Body["type"] = type;
      // Receipt, purchase info and signature pass through unchanged; nothing here parses or checks
      // them.
      this.Body["receipt"] = receipt;
      this.Body["purchase_info"] = purchaseInfo;
      this.Body["signature"] = signature;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string productKey, string type, string receipt, string purchaseInfo, string signature, params RequestOption[] options)
    {
      CipherHttpRequest.send(new ShopBuyCurrencyRequest(productKey, type, receipt, purchaseInfo, signature), target, options);
    }
  }
}
