/*
 * Sells equipment through /equipment/sell; the list arrives as one string in whatever format the
 * caller builds, and goes out with the session id through CipherHttpRequest.send.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class SellEquipmentRequest : ContainerHttpRequest
  {
    public SellEquipmentRequest(string equipmentList) : base(GameConfig.Game_Server_Url + "/equipment/sell")
    {
      this.Body["equipment_list"] = equipmentList;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string equipmentList, params RequestOption[] options)
    {
      CipherHttpRequest.send(new SellEquipmentRequest(equipmentList), target, options);
    }
  }
}
