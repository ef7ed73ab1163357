/*
 * Applies a product purchase to the global UserData. It merges items and gifts, sets maximum
 * values, optionally sets premium members, sets currency, and updates the wp and dp gauges in the
 * first parameter entry, then calls complete().
 */
using System.Collections.Generic;
using Model;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// アイテム購入クラス
	/// </summary>
	public class ShopBuyProductResponse : ResponseBase
	{
		/// <summary>
		/// 0 when user_currency is absent; this value is also written to UserData.
		/// </summary>
		public long UserCurrency { get; private set; }			// 購入後の保有通貨額
	
		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
		{
			// ユーザーの保有通貨を格納
			UserCurrency = ModelsHelper.OptionallyGetValue(response, "user_currency", 0L, true);
			// ユーザーのデータを更新
			UniqueComponent<gv>.Instance.UserData
				.MergeItemByMove( ModelUserMethods.ParseToItemList("item", response) )
				.MergeGiftByMove( ModelUserMethods.ParseToGiftList("gift", response) )
				.SetMaxValueList( ModelUserMethods.ParseToMaxValueList("max_value", response) )
				.OptionallySetPremiumMemberList( ModelUserMethods.ParseToPremiumMemberList("premium_member", response) )
				.SetCurrency( UserCurrency )
				.GetParameterList( (a) => {
					// Only a[0] is updated; missing wp or dp fall back to 0, and missing dates
					// fall back to string.Empty.
					a[0].SetWp( ModelsHelper.OptionallyGetValue(response, "wp", 0L, true) )
						.SetWpUpdateDate( ModelsHelper.OptionallyGetValue(response, "wp_update_date", string.Empty, true) )
						.SetDp( ModelsHelper.OptionallyGetValue(response, "dp", 0L, true) )
						.SetDpUpdateDate( ModelsHelper.OptionallyGetValue(response, "dp_update_date", string.Empty, true) );
				});
			// サーバ通信終了
			complete();
		}
	}
}
