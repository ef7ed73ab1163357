/*
 * Handles a friend yell reply. It exposes the target user id and the added and held friend points,
 * and writes the held points into the shared user data before signaling completion.
 */
using System.Collections.Generic;
using ModelsUtil;

namespace Network
{
	/// <summary>
	/// フレンドYELLのレスポンス
	/// </summary>
	public class FriendYellResponse : ResponseBase
	{
		/// <summary>
		/// All three values are read with a default of 0, and the same FriendPoint value is written
		/// to the local friend point total.
		/// </summary>
		public long TergetUserId { get; private set; }
		public long AddFriendPoint { get; private set; }
		public long FriendPoint { get; private set; }

		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback Complete, DefaultHttpRequest.DefaultField Field, Dictionary<string, object> Response)
		{

			// ターゲットユーザーID
			TergetUserId = ModelsUtil.ModelsHelper.OptionallyGetValue<long> ((Response), "target_user_id", 0);
			
			// 追加されるフレンドポイント
			AddFriendPoint = ModelsUtil.ModelsHelper.OptionallyGetValue<long> ((Response), "add_friend_point", 0);

			// 保持するフレンドポイント
			FriendPoint = ModelsUtil.ModelsHelper.OptionallyGetValue<long> ((Response), "friend_point", 0);
			
			// ローカルの保持フレンドポイントを更新する
			UniqueComponent<gv>.Instance.UserData.SetFriendPoint (FriendPoint);
			
			// 成功のコールバックを実行
			Complete.Invoke();
		}
	}
}
