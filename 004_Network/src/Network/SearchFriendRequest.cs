/*
 * Looks up a friend by id through /friend/search: the body holds the friend id and the session id,
 * and send builds the request and passes it to CipherHttpRequest.send with the listener.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class SearchFriendRequest : ContainerHttpRequest
  {
    public SearchFriendRequest(string friendId) : base(GameConfig.Game_Server_Url + "/friend/search")
    {
      this.Body["friend_id"] = friendId;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string friendId, params RequestOption[] options)
    {
      CipherHttpRequest.send(new SearchFriendRequest(friendId), target, options);
    }
  }
}
