/*
 * Sets the members of a party through /party/selectCharacter: the constructor fills the party id,
 * eight character slots, a leader and the session id, and two send overloads build and dispatch
 * it. The longer overload also adds defense_party_flg after construction, so that key appears only
 * on requests sent through it.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class SelectPartyCharacterRequest : ContainerHttpRequest
  {
    public SelectPartyCharacterRequest(string userPartyId, string userCharacterId1, string userCharacterId2, string userCharacterId3, string userCharacterId4, string userCharacterId5, string userCharacterId6, string userCharacterId7, string userCharacterId8, string leader) : base(GameConfig.Game_Server_Url + "/party/selectCharacter")
    {
      this.Body["user_party_id"] = userPartyId;
      // Slots use the fixed keys user_character_id_1 to user_character_id_8, and each slot key is
      // assigned on every request, whatever value the caller passes for it.
      this.Body["user_character_id_1"] = userCharacterId1;
      this.Body["user_character_id_2"] = userCharacterId2;
      this.Body["user_character_id_3"] = userCharacterId3;
      this.Body["user_character_id_4"] = userCharacterId4;
      this.Body["user_character_id_5"] = userCharacterId5;
      this.Body["user_character_id_6"] = userCharacterId6;
      this.Body["user_character_id_7"] = userCharacterId7;
      this.Body["user_character_id_8"] = userCharacterId8;
      // leader is a separate string and is not checked against the eight slots here.
      this.Body["leader"] = leader;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string userPartyId, string userCharacterId1, string userCharacterId2, string userCharacterId3, string userCharacterId4, string userCharacterId5, string userCharacterId6, string userCharacterId7, string userCharacterId8, string leader, params RequestOption[] options)
    {
      CipherHttpRequest.send(new SelectPartyCharacterRequest(userPartyId, userCharacterId1, userCharacterId2, userCharacterId3, userCharacterId4, userCharacterId5, userCharacterId6, userCharacterId7, userCharacterId8, leader), target, options);
    }

    /// <summary>The same, with the arena defence flag of the party.</summary>
    public static void send(DefaultHttpRequest.IEventListener target, string userPartyId, string userCharacterId1, string userCharacterId2, string userCharacterId3, string userCharacterId4, string userCharacterId5, string userCharacterId6, string userCharacterId7, string userCharacterId8, string leader, string defensePartyFlg, params RequestOption[] options)
    {
      // Goes through the constructor so the session id and slot keys match the shorter overload
      // exactly.
      var request = new SelectPartyCharacterRequest(userPartyId, userCharacterId1, userCharacterId2, userCharacterId3, userCharacterId4, userCharacterId5, userCharacterId6, userCharacterId7, userCharacterId8, leader);
      // Set before CipherHttpRequest.send so the flag is in the body that goes out.
      request.Body["defense_party_flg"] = defensePartyFlg;
      CipherHttpRequest.send(request, target, options);
    }
  }
}
