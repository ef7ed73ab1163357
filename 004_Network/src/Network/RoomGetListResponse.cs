/*
 * Turns the "room" entries of the response into MultiBattleRoom objects and exposes them as
 * RoomList.
 */
using System.Collections.Generic;
using Utils;
using Model;
using ModelsUtil;

namespace Network
{
	/// <summary>
	/// 募集部屋一覧の取得
	/// 募集部屋一覧の取得電文のレスポンスを格納する。
	/// </summary>
	public class RoomGetListResponse : ResponseBase
	{	
		/// <summary>
		/// Set by ParseToList, with each element handed to the MultiBattleRoom constructor.
		/// </summary>
		public List<MultiBattleRoom> RoomList { get; private set; }
		
		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
		{
			//各Modelに値をセット
			RoomList = ModelUserMethods.ParseToList("room", response, 
			                                        a => new MultiBattleRoom(a));
			// サーバ通信終了
			complete();
		}
	}
}
