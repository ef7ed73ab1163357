/*
 * Copies the wp and dp gauges, their maxima and their update dates into the first entries of the
 * global ParameterList and MaxValueList. It does this on both success and error, so local gauges
 * follow the server even when starting the quest fails.
 */
using System.Collections.Generic;

namespace Network
{
/// <summary>
/// クエスト開始のクラス
/// </summary>
public class QuestStartResponse : ResponseBase
{
	/// <summary>
	/// HTTPレスポンス後のヘッダー取得処理
	/// </summary>
	/// <param name="complete">終了処理コールバック(正常時用)</param>
	/// <param name="field">リクエストフィールド情報</param>
	/// <param name="response">レスポンステーブル</param>
	public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	{
		//ゲージ値を反映させておく
		UniqueComponent<gv>.Instance.UserData.ParameterList[0].Wp					= (long)response["wp"];
		// Every key is read with the indexer and cast, so a missing key throws
		// KeyNotFoundException, and a value that is not a long or string throws
		// InvalidCastException before complete() runs.
		UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxWp				= (long)response["max_wp"];
		UniqueComponent<gv>.Instance.UserData.ParameterList[0].WpUpdateDate		= (string)response["wp_update_date"];
		UniqueComponent<gv>.Instance.UserData.ParameterList[0].Dp					= (long)response["dp"];
		UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxDp				= (long)response["max_dp"];
		UniqueComponent<gv>.Instance.UserData.ParameterList[0].DpUpdateDate		= (string)response["dp_update_date"];

		// サーバ通信終了
		complete();
	}

	/// <summary>
	/// HTTPレスポンスエラー時のヘッダー取得処理
	/// </summary>
	/// <param name="complete">終了処理コールバック(エラー時用)</param>
	/// <param name="errorCode">エラーコード</param>
	/// <param name="field">リクエストフィールド情報</param>
	/// <param name="response">レスポンステーブル</param>
	public override void error(HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	{
		//ゲージ値を反映させておく
		UniqueComponent<gv>.Instance.UserData.ParameterList[0].Wp					= (long)response["wp"];
		// The error path needs the same six keys as success; an error body without them throws
		// here, and complete() is then never called.
		UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxWp				= (long)response["max_wp"];
		UniqueComponent<gv>.Instance.UserData.ParameterList[0].WpUpdateDate		= (string)response["wp_update_date"];
		UniqueComponent<gv>.Instance.UserData.ParameterList[0].Dp					= (long)response["dp"];
		UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxDp				= (long)response["max_dp"];
		UniqueComponent<gv>.Instance.UserData.ParameterList[0].DpUpdateDate		= (string)response["dp_update_date"];

		// サーバ通信終了
		complete();
	}

}
}
