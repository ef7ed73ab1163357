/*
 * Applies a currency purchase to the global UserData and records how much currency was added. The
 * error path does the same, but only when the response is non-null and contains user_currency;
 * otherwise nothing is changed. In both paths GetCurrency runs before SetCurrency, so the old
 * amount is read before it is overwritten.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// カード購入クラス
	/// カード購入リクエストのレスポンスを格納する。
	/// </summary>
	public class ShopBuyCurrencyResponse : ResponseBase
	{
		/// <summary>
		/// Computed as the new user_currency minus the amount held before SetCurrency; for example,
		/// holding 100 and receiving 150 gives 50. It keeps its old value when the error path skips
		/// the update.
		/// </summary>
		public long AddedCurrency { get; private set; }		// 購入したカード数
	
		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
		{
			// 購入直後の課金通貨保持数
			long userCurrency = ModelsHelper.OptionallyGetValue(response, "user_currency", 0L, true);
			// ユーザーのデータを更新
			UniqueComponent<gv>.Instance.UserData
				.GetCurrency( a => { AddedCurrency=userCurrency-a; } )
				.SetCurrency( userCurrency )
				.OptionallySetVipList( ModelUserMethods.ParseToVipList("vip", response) )
				.SetPremiumMemberList( ModelUserMethods.ParseToPremiumMemberList("premium_member", response) );
			// サーバ通信終了
			complete();
		}
		
		/// <summary>
		///	エラー時後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void error( HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
		{
			// 購入処理エラーの時
			if( response!=null && response.ContainsKey("user_currency")) {
				// 購入直後の課金通貨保持数
				long userCurrency = ModelsHelper.OptionallyGetValue(response, "user_currency", 0L, true);
				// ユーザーのデータを更新
				UniqueComponent<gv>.Instance.UserData
					.GetCurrency( a => { AddedCurrency=userCurrency-a; } )
					.SetCurrency( userCurrency )
					.OptionallySetVipList( ModelUserMethods.ParseToVipList("vip", response) )
					.SetPremiumMemberList( ModelUserMethods.ParseToPremiumMemberList("premium_member", response) );
			}
			// サーバ通信終了
			complete();
		}
	}
}
