/*
 * Sends a /room/leave request naming the room and the is_guest value, with the session id read at
 * construction, to the given listener through CipherHttpRequest.send.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class RoomLeaveRequest : ContainerHttpRequest
  {
    public RoomLeaveRequest(string roomId, string isGuest) : base(GameConfig.Game_Server_Url + "/room/leave")
    {
      this.Body["room_id"] = roomId;
      this.Body["is_guest"] = isGuest;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string roomId, string isGuest, params RequestOption[] options)
    {
      CipherHttpRequest.send(new RoomLeaveRequest(roomId, isGuest), target, options);
    }
  }
}
