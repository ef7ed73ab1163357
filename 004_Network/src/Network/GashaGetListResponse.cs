/*
 * Loads gasha screen data from a reply. Friend points, gasha currency, an image URL, the gasha
 * list, the history and the next charge time are exposed on public properties. The point and
 * currency totals are then written into the shared user data.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	public class GashaGetListResponse : ResponseBase
	{
		public long FriendPoint { get; set; }
		
		/// <summary>
		/// Written to the local currency total by SetCurrency, which is chained on the result of
		/// SetFriendPoint after every field has been read.
		/// </summary>
		public long UserCurrency { get; set; }
		
		public string Url { get; set; }
		
		public List<Model.GashaList> GashaList { get; set; }
		
		public List<Model.GashaHistory> GashaHistory { get; set; }

		/// <summary>
		/// Defaults to null here, while the charge reply defaults the same key to string.Empty.
		/// </summary>
		public string NextChargeDate { get; set; }

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// フレンドポイント
			FriendPoint = ModelsUtil.ModelsHelper.OptionallyGetValue<long>((response), "friend_point", 0);
			
			// 所持ガシャコイン
			UserCurrency = ModelsUtil.ModelsHelper.OptionallyGetValue<long>((response), "user_currency", 0);
			
			// ガシャ確率キャラ絵画像ファイル
			Url = ModelsUtil.ModelsHelper.OptionallyGetValue<string>((response), "url", string.Empty, true);
			
			// ガシャ一覧
			GashaList = ModelUserMethods.ParseToList<Model.GashaList>("gasha_list", response,
				(a) => { return Model.GashaList.createGashaList(a);});
			
			// ガシャ履歴一覧
			GashaHistory = ModelUserMethods.ParseToList<Model.GashaHistory>("gasha_history", response,
				(a) => { return Model.GashaHistory.createGashaHistory(a);});
			
			// 次の回復日時
			NextChargeDate = ModelsUtil.ModelsHelper.OptionallyGetValue<string>((response), "next_charge_date", (string)null, false);
			
			// ローカルの保持フレンドポイントを更新する
			UniqueComponent<gv>.Instance.UserData.SetFriendPoint (FriendPoint).
				                                     SetCurrency (UserCurrency);
			
			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
