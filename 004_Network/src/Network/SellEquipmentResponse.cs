using System.Collections.Generic;
using ModelsUtil;
using Utils;
using Network;

namespace Network
{
/// <summary>
/// 装備売却のClass
/// </summary>
public class SellEquipmentResponse : ResponseBase
{
	/// <summary>
	/// 押し出しフラグ
	/// </summary>
	public long TruncationFlg { get; private set; }
	/// <summary>
	/// 押し出しリスト
	/// </summary>
	public List<Model.Truncation> TruncationList { get; private set; }

	/// <summary>
	/// HTTPレスポンス後のヘッダー取得処理
	/// </summary>
	/// <param name="complete">終了処理コールバック</param>
	/// <param name="response">レスポンステーブル</param>
	public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response )
	{
		//	押し出しフラグ。
		TruncationFlg = ModelsHelper.OptionallyGetValue(response, "truncation_flg", 0L, true);
		//	押し出しリスト
		TruncationList = ModelUserMethods.ParseToList("truncation_list", response, a => Model.Truncation.createTruncation(a));


		// 通信前から確認できることもあるので、このタイミングで書き込みを実行しても良いと思う
		UniqueComponent<gv>.Instance.UserData.SetGold( ModelsHelper.OptionallyGetValue(response, "gold", 0L, true) ).SetEquipmentPiece( ModelsHelper.OptionallyGetValue(response, "equipment_piece", 0L, true) ).RemoveEquipment( ModelUserMethods.ParseToDeletedId("delete_equipment", response) );
		// Gold and equipment pieces fall back to 0 if the keys are missing, which would overwrite
		// the local values with 0.
		complete();
	}
	
	/// <summary>
	/// HTTPレスポンスエラー時のヘッダー取得処理
	/// </summary>
	/// <param name="complete">終了処理コールバック</param>
	/// <param name="field">リクエストフィールド情報</param>
	/// <param name="response">レスポンステーブル</param>
	public override void error(HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
	{
		// On error only gold and the equipment list are restored; a missing gold key keeps the
		// local gold.
		UniqueComponent<gv>.Instance.UserData.SetGold( ModelsHelper.OptionallyGetValue(response, "gold", UniqueComponent<gv>.Instance.UserData.Gold, true) ).OptionallySetEquipmentList( ModelUserMethods.ParseToEquipmentList("equipment", response) );
		complete();
	}
}
}
