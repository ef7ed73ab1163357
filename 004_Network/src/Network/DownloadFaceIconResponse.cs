/*
 * Receives a downloaded face icon through the Texture2D success overload, stores it in FaceTexture
 * and signals completion.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Network
{
	/// <summary>
	/// 画像のダウンロードのレスポンス
	/// </summary>
	public class DownloadFaceIconResponse : ResponseBase
	{
	    public DownloadFaceIconResponse()
	    {
	    }

		/// <summary>
		/// ダウンロードした画像のテクスチャ
		/// </summary>
		public Texture2D FaceTexture { get; set; }

		/// <summary>
		/// This overload still invokes complete, so reaching it ends the request with FaceTexture
		/// left unset.
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// このコールはされない
            complete();
		}

		/// <summary>
		/// 成功したときは必ずこちらが呼ばれる
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, Texture2D response)
		{
			FaceTexture = response;
			// 処理終了を外部に通知
			complete();
		}
	}
}
