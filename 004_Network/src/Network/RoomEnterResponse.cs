/*
 * Reads the URL, room id and expiry for joining a recruitment room, using fallback values for
 * missing keys, and then calls complete().
 */
using System;
using System.Collections.Generic;
using ModelsUtil;
using Model;
using Utils;

namespace Network
{
	/// <summary>
	/// 募集部屋への参加クラス
	/// 募集部屋への参加電文のレスポンスを格納する。
	/// </summary>
	public class RoomEnterResponse : ResponseBase
	{
		/// <summary>
		/// string.Empty when url is absent.
		/// </summary>
		public string Url { get; private set; }					// URL
		/// <summary>
		/// 0 when room_id is absent.
		/// </summary>
		public long RoomId{ get; private set;}					// ルームID
		/// <summary>
		/// Derived from the expire_date string through ModelsHelper.ToDateTime.
		/// </summary>
		public DateTime ExpireDate{ get; private set;}			// 有効期限

		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
		{
			// 各Modelに値をセット
			Url = ModelsHelper.OptionallyGetValue(response, "url", string.Empty,true);
			// 0L is the fallback when room_id is absent.
			RoomId = ModelsHelper.OptionallyGetValue(response, "room_id", 0L, true);
			// When expire_date is missing, ToDateTime receives string.Empty.
			ExpireDate = ModelsHelper.ToDateTime(ModelsHelper.OptionallyGetValue(response, "expire_date", string.Empty, true));
			// サーバ通信終了
			complete();
		}
	}
}
