/*
 * Reads the maintenance flag from a status reply and signals completion.
 */
using System;
using System.Collections.Generic;
using ModelsUtil;

namespace Network
{
	/// <summary>
	/// メンテナンスステータスのレスポンス
	/// </summary>
	public class CheckMaintenanceStatResponse : ResponseBase
	{
		public bool MaintenanceFlg;

		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// Convert.ToBoolean maps a null lookup to false and any nonzero number to true. A
			// string other than True or False throws FormatException.
			MaintenanceFlg = System.Convert.ToBoolean (ModelsHelper.TryGetValue<string, object> (response, "maintenance_no"));

			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
