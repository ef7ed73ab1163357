using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// Iab通信クラス
	/// Iab通信の通信結果を格納する。
	/// </summary>
	public class ShopGetDeveloperPayloadResponse : ResponseBase
	{
		// ディベロッパーペイロードID
		public string DeveloperPayload{ get; private set; }
	
		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
		{
			// ディベロッパーペイロードID
			DeveloperPayload = ModelsHelper.OptionallyGetValue(response, "developer_payload_id", string.Empty,true);
			// サーバ通信終了
			complete();
		}
	}
}
