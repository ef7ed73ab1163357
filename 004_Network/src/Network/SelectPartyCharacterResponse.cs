/*
 * Updates the global party cost and party list after choosing party characters. Success and error
 * both write the cost first, but they differ in how they apply the parsed party list.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;
using Network;

namespace Network
{
/// <summary>
/// パーティキャラクター選択のClass
/// </summary>
public class SelectPartyCharacterResponse : ResponseBase
{
	/// <summary>
	/// HTTPレスポンス後のヘッダー取得処理
	/// </summary>
	/// <param name="complete">終了処理コールバック(正常時用)</param>
	/// <param name="field">リクエストフィールド情報</param>
	/// <param name="response">レスポンステーブル</param>
	public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response )
	{
		// The key comes from Model.User.Party.KEY_PARTY_COST; when it is absent, the local party
		// cost keeps its value.
		object PartyCost;
		if( true == response.TryGetValue(Model.User.Party.KEY_PARTY_COST, out PartyCost) ) {
			// The value must be a boxed long, because the unboxing cast throws for other types.
			UniqueComponent<gv>.Instance.UserData.ParameterList[0].PartyCost = (long)PartyCost;
		}

		// Success merges the parsed party list into the existing data.
		UniqueComponent<gv>.Instance.UserData.MergePartyByMove( ModelUserMethods.ParseToPartyList("party", response) );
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
		// The error path writes the party cost under the same rule as success.
		object PartyCost;
		if( true == response.TryGetValue(Model.User.Party.KEY_PARTY_COST, out PartyCost) ) {
			// Writes into the first ParameterList entry, as success does.
			UniqueComponent<gv>.Instance.UserData.ParameterList[0].PartyCost = (long)PartyCost;
		}

		// On error the list goes through OptionallySetPartyList rather than MergePartyByMove.
		UniqueComponent<gv>.Instance.UserData.OptionallySetPartyList( ModelUserMethods.ParseToPartyList("party", response) );
		// サーバ通信終了
		Complete();
	}

}
}
