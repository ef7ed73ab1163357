/*
 * Sends a date as separate year, month and day strings with a shop currency id and the session id
 * to /shop/confirmAge through CipherHttpRequest.send.
 */
using UnityEngine;
using UnityLibs;
using UnityLibs.Network;

namespace Network
{
  public class ShopConfirmAgeRequest : ContainerHttpRequest
  {
    public ShopConfirmAgeRequest(string year, string month, string day, string shopCurrencyId) : base(GameConfig.Game_Server_Url + "/shop/confirmAge")
    {
      // The three parts are neither combined nor checked as a date here; the caller supplies each
      // as text.
      this.Body["year"] = year;
      this.Body["month"] = month;
      this.Body["day"] = day;
      this.Body["shop_currency_id"] = shopCurrencyId;
      this.Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
    }

    public static void send(DefaultHttpRequest.IEventListener target, string year, string month, string day, string shopCurrencyId, params RequestOption[] options)
    {
      CipherHttpRequest.send(new ShopConfirmAgeRequest(year, month, day, shopCurrencyId), target, options);
    }
  }
}
