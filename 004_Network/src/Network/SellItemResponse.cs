/*
 * After selling items, sets gold from the response and passes the parsed item list to
 * OptionallySetItemList on the global UserData.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;
using Network;

namespace Network
{
/// <summary>
/// アイテム売却のClass
/// </summary>
public class SellItemResponse : ResponseBase
{
	/// <summary>
	/// HTTPレスポンス後のヘッダー取得処理
	/// </summary>
	/// <param name="complete">終了処理コールバック</param>
	/// <param name="response">レスポンステーブル</param>
	public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response )
	{
		// 通信前から確認できることもあるので、このタイミングで書き込みを実行しても良いと思う
		UniqueComponent<gv>.Instance.UserData.SetGold( ModelsHelper.OptionallyGetValue(response, "gold", 0L, true) ).OptionallySetItemList( ModelUserMethods.ParseToItemList("item", response) );
		// If gold is missing, 0L is the fallback, so local gold is set to 0.
		complete();
	}
}
}
