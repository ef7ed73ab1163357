/*
 * Sends a /login/selectSaveData request with the user key, the is_new_account value and the
 * session id, built in the constructor and dispatched by send to the listener.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class SelectSaveDataRequest : ContainerHttpRequest
  {
    public SelectSaveDataRequest(string userKey, string isNewAccount) : base(GameConfig.Game_Server_Url + "/login/selectSaveData")
    {
      this.Body["user_key"] = userKey;
      this.Body["is_new_account"] = isNewAccount;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string userKey, string isNewAccount, params RequestOption[] options)
    {
      CipherHttpRequest.send(new SelectSaveDataRequest(userKey, isNewAccount), target, options);
    }
  }
}
