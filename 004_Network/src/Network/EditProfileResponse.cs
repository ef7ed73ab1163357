/*
 * On success, writes the returned name and introduction into the shared user data and signals
 * completion.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;

namespace Network
{
	/// <summary>
	/// プロフィール編集レスポンス
	/// </summary>
	public class EditProfileResponse : ResponseBase
	{
		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// Convert.ToString turns a null lookup into an empty string, so SetName and
			// SetIntroduction always receive a non-null value.
			UniqueComponent<gv>.Instance.UserData.SetName (
				System.Convert.ToString (
				ModelsUtil.ModelsHelper.
				TryGetValue<string, object> (response, "name")));
			
			UniqueComponent<gv>.Instance.UserData.SetIntroduction (
				System.Convert.ToString (
				ModelsUtil.ModelsHelper.
				TryGetValue<string, object> (response, "introduction")));

			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
