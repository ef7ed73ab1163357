using System.Collections.Generic;
using Utils;
using Model;

namespace Network
{
	/// <summary>
	/// セーブデータ選択クラス。
	/// セーブデータ選択電文のレスポンスを格納する。
	/// </summary>
	public class SelectSaveDataResponse : ResponseBase
	{
		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック(正常時用)</param>
		/// <param name="field">リクエストフィールド情報</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response )
		{
			// 獲得したユーザーデータを格納する
			UniqueComponent<gv>.Instance.UserData = User.createUser(response);
			// UserKey is copied from the new user data, so it must be set after UserData is
			// replaced.
			UniqueComponent<gv>.Instance.UserKey = UniqueComponent<gv>.Instance.UserData.UserKey;
			complete();
		}
	}
}
