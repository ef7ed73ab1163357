/*
 * Selects a party by id through /party/select: the body carries the party id and the session id,
 * and send builds the request and hands it to CipherHttpRequest.send.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class SelectPartyRequest : ContainerHttpRequest
  {
    public SelectPartyRequest(string userPartyId) : base(GameConfig.Game_Server_Url + "/party/select")
    {
      this.Body["user_party_id"] = userPartyId;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string userPartyId, params RequestOption[] options)
    {
      CipherHttpRequest.send(new SelectPartyRequest(userPartyId), target, options);
    }
  }
}
