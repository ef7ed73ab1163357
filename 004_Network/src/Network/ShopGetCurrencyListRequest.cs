/*
 * Requests the currency list from /shop/getCurrencyList; only the session id is in the body, so
 * send needs just the listener and options.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class ShopGetCurrencyListRequest : ContainerHttpRequest
  {
    public ShopGetCurrencyListRequest() : base(GameConfig.Game_Server_Url + "/shop/getCurrencyList")
    {
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, params RequestOption[] options)
    {
      CipherHttpRequest.send(new ShopGetCurrencyListRequest(), target, options);
    }
  }
}
