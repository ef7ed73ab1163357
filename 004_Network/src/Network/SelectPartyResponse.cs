using System.Collections.Generic;
using ModelsUtil;
using Utils;
using Network;

namespace Network
{
/// <summary>
/// パーティ選択で通信を行うClass。
/// </summary>
public class SelectPartyResponse : ResponseBase
{
/// <summary>
/// HTTPレスポンス後のヘッダー取得処理
/// </summary>
/// <param name="complete">終了処理コールバック(正常時用)</param>
/// <param name="field">リクエストフィールド情報</param>
/// <param name="response">レスポンステーブル</param>
	public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response )
	{
		// UpdateSelectParty runs after the parameter list is set, so it sees the new parameters.
		UniqueComponent<gv>.Instance.UserData.OptionallySetParameterList(ModelUserMethods.ParseToParameterList("parameter", response));

		// この更新が走るタイミングが特殊なので、専用マージメソッドを作って更新を行う。
		UniqueComponent<gv>.Instance.UpdateSelectParty();
		
		// サーバ通信終了
		complete();
	}
	
/// <summary>
/// HTTPレスポンスエラー時のヘッダー取得処理
/// </summary>
/// <param name="Complete">終了処理コールバック(エラー時用)</param>
/// <param name="ErrorCode">エラーコード</param>
/// <param name="Field">リクエストフィールド情報</param>
/// <param name="response">レスポンステーブル</param>
	public override void error(HttpRequestCompleteCallback Complete, string ErrorCode, DefaultHttpRequest.DefaultField Field, Dictionary<string, object> response)
	{
		// Only the party list is restored on error; parameters are left unchanged.
		UniqueComponent<gv>.Instance.UserData.OptionallySetPartyList( ModelUserMethods.ParseToPartyList("party", response) );
		// サーバ通信終了
		Complete();
	}
	}
}
