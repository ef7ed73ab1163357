/*
 * Sends the equipment chosen for one character form to /equipment/select: a weapon, four armour
 * slots, a costume flag and a display pattern, together with the session id, all built and
 * dispatched by send in one call.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class SelectEquipmentRequest : ContainerHttpRequest
  {
    public SelectEquipmentRequest(string userCharacterFormId, string weaponId, string topArmorId, string bottomArmorId, string headArmorId, string backArmorId, string cosutumeFlg, string displayPattern) : base(GameConfig.Game_Server_Url + "/equipment/select")
    {
      this.Body["user_character_form_id"] = userCharacterFormId;
      this.Body["weapon_id"] = weaponId;
      this.Body["top_armor_id"] = topArmorId;
      this.Body["bottom_armor_id"] = bottomArmorId;
      this.Body["head_armor_id"] = headArmorId;
      this.Body["back_armor_id"] = backArmorId;
      // The body key reads cosutume_flg; changing this string changes the field name the server
      // receives.
      this.Body["cosutume_flg"] = cosutumeFlg;
      this.Body["display_pattern"] = displayPattern;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string userCharacterFormId, string weaponId, string topArmorId, string bottomArmorId, string headArmorId, string backArmorId, string cosutumeFlg, string displayPattern, params RequestOption[] options)
    {
      CipherHttpRequest.send(new SelectEquipmentRequest(userCharacterFormId, weaponId, topArmorId, bottomArmorId, headArmorId, backArmorId, cosutumeFlg, displayPattern), target, options);
    }
  }
}
