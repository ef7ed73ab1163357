/*
 * Stores the registration status as a string and, when the response carries tables, replaces the
 * local tables before signalling completion.
 */
using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// ユーザー登録クラス
	/// </summary>
	public class RegisterResponse : ResponseBase
	{
		/// <summary>
		/// Holds the numeric status as text; for example a status of 1 becomes "1".
		/// </summary>
		public string Status { get; set; }

		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response)
		{
			// The value must be a boxed long, because unboxing to long rejects other numeric
			// types.
			Status = ((long)response["status"]).ToString();
	
			// DB全置換
			if(response.ContainsKey("tables")){
				Dictionary<string, object> data = response["tables"] as Dictionary<string, object>;
				// complete runs inside the updateTables callback, so the caller is signalled only
				// once the table update calls back.
				RequestHelper.updateTables(data, () => { complete(); });
			} else {
				// Without tables, completion is signalled at once.
				complete();
			}
		}
	}
}
