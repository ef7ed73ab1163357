using System.Collections.Generic;
using ModelsUtil;
using Model;
using Utils;

namespace Network
{
	/// <summary>
	/// Iab通信クラス
	/// Iab通信の通信結果を格納する。
	/// </summary>
	public class ShopGetCurrencyListResponse : ResponseBase
	{
		// ショップ通貨情報
		public List<ShopCurrency> ShopCurrencyList{ get; private set; }
		// 年齢確認時の未成年表示フラグ
		public long AgreeViewFlg { get; private set;}
	
		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
		{
			// ユーザーデータを登録
			UniqueComponent<gv>.Instance.UserData
				.SetCurrency( ModelsHelper.OptionallyGetValue(response, "user_currency", 0L, true) )
				.OptionallySetVipList( ModelUserMethods.ParseToVipList("vip", response) )
				.SetPremiumMemberList( ModelUserMethods.ParseToPremiumMemberList("premium_member", response) );
			
			// 獲得したショップ通貨リストを格納する
			ShopCurrencyList = ModelUserMethods.ParseToList("shop_currency", response, a => ShopCurrency.createShopCurrency(a) );
			// 年齢確認時の未成年表示フラグを取得する。
			AgreeViewFlg = ModelsHelper.OptionallyGetValue(response, "agree_view_flg", 1L, true);
			
			// サーバ通信終了
			complete();
		}
	}
}
