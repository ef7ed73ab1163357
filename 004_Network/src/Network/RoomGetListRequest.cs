/*
 * Asks the /room/getList path for rooms; the body holds only the session id, so send takes nothing
 * beyond the listener and options.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class RoomGetListRequest : ContainerHttpRequest
  {
    public RoomGetListRequest() : base(GameConfig.Game_Server_Url + "/room/getList")
    {
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, params RequestOption[] options)
    {
      CipherHttpRequest.send(new RoomGetListRequest(), target, options);
    }
  }
}
