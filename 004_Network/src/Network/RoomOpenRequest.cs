/*
 * Sends a /room/open request for one room id plus the session id to the listener through
 * CipherHttpRequest.send; the static send both builds and dispatches it.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class RoomOpenRequest : ContainerHttpRequest
  {
    public RoomOpenRequest(string roomId) : base(GameConfig.Game_Server_Url + "/room/open")
    {
      this.Body["room_id"] = roomId;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string roomId, params RequestOption[] options)
    {
      CipherHttpRequest.send(new RoomOpenRequest(roomId), target, options);
    }
  }
}
