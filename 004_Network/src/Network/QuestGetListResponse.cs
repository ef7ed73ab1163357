/*
 * Parses the quest list for an area into QuestState objects and keeps the server time string; the
 * result is held in public fields that are filled before complete() is called.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;
using Model;

namespace Network
{
/// <summary>
/// 指定エリアのクエスト一覧取得のクラス
/// </summary>
public class QuestGetListResponse : ResponseBase
{
	// クエスト状態リスト
	public List<QuestState> QuestList;

	// サーバー時刻
	public string ServerDate;

	/// <summary>
	/// HTTPレスポンス後のヘッダー取得処理
	/// </summary>
	/// <param name="complete">終了処理コールバック</param>
	/// <param name="response">レスポンステーブル</param>
	public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
	{
		// テーブルの取得
		QuestList = ModelUserMethods.ParseToList( "quest_list", response, Param => QuestState.createQuestState( Param as Dictionary<string,object> ) );
		// Falls back to string.Empty when server_date is absent.
		ServerDate = ModelsHelper.OptionallyGetValue(response, "server_date", string.Empty, true);
		
		// Runs only after both fields are set.
		complete();
	}
}
}
