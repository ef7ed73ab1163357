/*
 * On success, copies the last-update list from the parsed default field rather than from the
 * response dictionary, then signals completion.
 */
using System.Collections.Generic;
using ModelsUtil;

namespace Network
{
	public class CommonGetMasterUpdateDateResponse : ResponseBase
	{
		public List<object> LastUpdateDate { get; private set; }

		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			LastUpdateDate = field.LastUpdateDate;

			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
