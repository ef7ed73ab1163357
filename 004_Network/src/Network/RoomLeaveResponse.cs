using System.Collections.Generic;
using ModelsUtil;
using Model;
using Utils;

namespace Network
{
	/// <summary>
	/// 募集部屋への退出クラス
	/// 募集部屋への退出電文のレスポンスを格納する。
	/// </summary>
	public class RoomLeaveResponse : ResponseBase
	{
		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
		{
			// サーバ通信終了
			complete();
		}
	}
}
