/*
 * Creates a room through /room/make: the constructor copies nine caller strings, among them quest
 * scene, password flag and party totals, into the body beside the session id, and send builds and
 * dispatches the request in one call.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class RoomMakeRequest : ContainerHttpRequest
  {
    public RoomMakeRequest(string questSceneId, string target, string passwordFlg, string password, string userRank, string totalHp, string totalAtk, string totalDef, string comment) : base(GameConfig.Game_Server_Url + "/room/make")
    {
      this.Body["quest_scene_id"] = questSceneId;
      this.Body["target"] = target;
      // password_flg and password are set separately and nothing here checks that they agree, so
      // the caller keeps them consistent.
      this.Body["password_flg"] = passwordFlg;
      this.Body["password"] = password;
      this.Body["user_rank"] = userRank;
      this.Body["total_hp"] = totalHp;
      this.Body["total_atk"] = totalAtk;
      this.Body["total_def"] = totalDef;
      this.Body["comment"] = comment;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener listener, string questSceneId, string target, string passwordFlg, string password, string userRank, string totalHp, string totalAtk, string totalDef, string comment, params RequestOption[] options)
    {
      CipherHttpRequest.send(new RoomMakeRequest(questSceneId, target, passwordFlg, password, userRank, totalHp, totalAtk, totalDef, comment), listener, options);
    }
  }
}
