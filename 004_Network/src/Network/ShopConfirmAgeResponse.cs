/*
 * Reads the age-check status and stores a birthday built from the year, month and day fields of
 * the sent request body rather than from the response. Those request values must be strings,
 * because they are cast before ModelsHelper.ToInt64 converts them.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;
using UnityEngine;

namespace Network
{
	/// <summary>
	/// 年齢確認処理
	/// </summary>
	public class ShopConfirmAgeResponse : ResponseBase
	{
		/// <summary>
		/// 0 when status is absent. The birthday below is zero-padded by D4/D2, so a month of "4"
		/// becomes 04.
		/// </summary>
		public long Status{ get; private set; }				// ステータス
	
		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
		{
			// 返却値
			Status = ModelsHelper.OptionallyGetValue(response, "status", 0L,true);
			// 誕生日を登録
			UniqueComponent<gv>.Instance.UserData.SetBirthday( string.Format("{0:D4}-{1:D2}-{2:D2}", 
			                                              ModelsHelper.ToInt64( (string)field.RequestBody["year"] ),
			                                              ModelsHelper.ToInt64( (string)field.RequestBody["month"] ),
			                                              ModelsHelper.ToInt64( (string)field.RequestBody["day"] ) ) );
			// サーバ通信終了
			complete();
		}
	}
}
