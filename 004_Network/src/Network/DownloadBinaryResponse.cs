using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// バイナリのダウンロードのレスポンス
	/// </summary>
	public class DownloadBinaryResponse : ResponseBase
	{
		/// <summary>
		/// Binary stays null until the byte overload of success runs.
		/// </summary>
		public DownloadBinaryResponse()
		{
		}

		/// <summary>
		/// ダウンロードしたバイナリのボディ
		/// </summary>
		/// <value>The body.</value>
		public byte[] Binary { get; set; }


		/// <summary>
		/// Binary downloads arrive through the byte[] overload. This overload never invokes
		/// complete.
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// このコールはされない
		}

		/// <summary>
		///  成功したときは必ずこちらが呼ばれる
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, byte[] response)
		{
			// Keeps the caller's array itself, not a copy.
			Binary = response;
			// 処理終了を外部に通知
			complete.Invoke();
		}
	}
}
