/*
 * Updates the global UserData after equipment selection. On success it merges the returned
 * equipment and character forms; on error it uses the OptionallySet methods instead. In both paths
 * the player result is passed through EmptyToNull before OptionallySetPlayerList.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;
using Network;

namespace Network
{
/// <summary>
/// 装備選択のClass
/// </summary>
public class SelectEquipmentResponse : ResponseBase
{
	/// <summary>
	/// HTTPレスポンス後のヘッダー取得処理
	/// </summary>
	/// <param name="complete">終了処理コールバック</param>
	/// <param name="response">レスポンステーブル</param>
	public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response )
	{
		// 通信前から確認できることもあるので、このタイミングで書き込みを実行しても良いと思う
		UniqueComponent<gv>.Instance.UserData.MergeEquipmentByMove( ModelUserMethods.ParseToEquipmentList("equipment", response) ).MergeCharacterFormByMove( ModelUserMethods.ParseToCharacterFormList("character_form", response) ).OptionallySetPlayerList( ModelsHelper.EmptyToNull( ModelUserMethods.ParseToPlayer("player", response) ) );
		// Runs after the chained UserData calls, so listeners see the updated data.
		complete();
	}

	/// <summary>
	/// HTTPレスポンスエラー時のヘッダー取得処理
	/// </summary>
	/// <param name="complete">終了処理コールバック</param>
	/// <param name="errorCode">エラーコード</param>
	/// <param name="field">リクエストフィールド情報</param>
	/// <param name="response">レスポンステーブル</param>
	public override void error( HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response )
	{
		// Takes the same keys as success but calls OptionallySetEquipmentList and
		// OptionallySetCharacterFormList in place of the MergeByMove calls.
		UniqueComponent<gv>.Instance.UserData.OptionallySetEquipmentList( ModelUserMethods.ParseToEquipmentList("equipment", response) ).OptionallySetCharacterFormList( ModelUserMethods.ParseToCharacterFormList("character_form", response) ).OptionallySetPlayerList( ModelsHelper.EmptyToNull( ModelUserMethods.ParseToPlayer("player", response) ) );
		complete();
	}
}
}
