/*
 * Builds a body for the /room/enter path under GameConfig.Game_Server_Url from a room id, password
 * and party id, then hands it with the listener and options to CipherHttpRequest.send.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class RoomEnterRequest : ContainerHttpRequest
  {
    public RoomEnterRequest(string roomId, string password, string userPartyId) : base(GameConfig.Game_Server_Url + "/room/enter")
    {
      this.Body["room_id"] = roomId;
      this.Body["password"] = password;
      this.Body["user_party_id"] = userPartyId;
      // The session id is read when the request is built, not later.
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string roomId, string password, string userPartyId, params RequestOption[] options)
    {
      CipherHttpRequest.send(new RoomEnterRequest(roomId, password, userPartyId), target, options);
    }
  }
}
