/*
 * Fetches from /shop/getDeveloperPayload with a body of only the session id, sending it through
 * CipherHttpRequest.send to the given listener.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class ShopGetDeveloperPayloadRequest : ContainerHttpRequest
  {
    public ShopGetDeveloperPayloadRequest() : base(GameConfig.Game_Server_Url + "/shop/getDeveloperPayload")
    {
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, params RequestOption[] options)
    {
      CipherHttpRequest.send(new ShopGetDeveloperPayloadRequest(), target, options);
    }
  }
}
