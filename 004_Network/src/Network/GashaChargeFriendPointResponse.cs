/*
 * Handles a friend-point charge reply. It exposes the added points, the held points, the next
 * charge time and the gasha list to the caller. Only the held points are written into the shared
 * user data.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	public class GashaChargeFriendPointResponse : ResponseBase
	{
		public long AddPoint { get; private set; }
		public long FriendPoint { get; private set; }
		/// <summary>
		/// Read with string.Empty as its default, whereas the gasha list reply reads the same key
		/// with null.
		/// </summary>
		public string NextChargeDate { get; private set; }
		public List<Model.GashaList> GashaList { get; private set; }
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// 追加されるフレンドポイント
			AddPoint = ModelsUtil.ModelsHelper.OptionallyGetValue<long>((response), "add_point", 0);
			
			// 保持するフレンドポイント
			FriendPoint = ModelsUtil.ModelsHelper.OptionallyGetValue<long>((response), "friend_point", 0);
			
			// 次の回復日時
			NextChargeDate = ModelsUtil.ModelsHelper.OptionallyGetValue<string>((response), "next_charge_date", string.Empty, false);
			
			// ガシャ一覧
			GashaList = ModelUserMethods.ParseToList<Model.GashaList>("gasha_list", response,
				(a) => { return Model.GashaList.createGashaList(a);});
			
			// ローカルの保持フレンドポイントを更新する
			UniqueComponent<gv>.Instance.UserData.SetFriendPoint (FriendPoint);
			
			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
