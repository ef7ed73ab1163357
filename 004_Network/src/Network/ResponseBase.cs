using System;
using System.Collections.Generic;
using UnityEngine;

namespace Network
{

    /// <summary>
    /// レスポンス定義
    /// </summary>
    public abstract class ResponseBase
    {
        /// <summary>
        /// success
        /// </summary>
        /// <param name='complete'>
        /// リクエスト完了時に実行するCallback.
        /// 完了Callbackは必ず実行してください
        /// </param>
        /// <param name='field'>
        /// HTTPリクエスト時のLOGIN、FOX-ENCRYPT-KEY等の付加項目
        /// </param>
        /// <param name='response'>
        /// HTTPレスポンス時の内容
        /// </param>
        public abstract void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response);

        /// <summary>
        /// The default overloads ignore the payload and finish the request at once. Overrides still
        /// have to call complete, or the request never finishes.
        /// </summary>
        public virtual void success(HttpRequestCompleteCallback complete, string response)
        {
            // NOP
            complete();
        }

        /// <summary>
        /// Texture responses end here unless a subclass overrides this.
        /// </summary>
        public virtual void success(HttpRequestCompleteCallback complete, Texture2D response)
        {
            // NOP
            complete();
        }

        /// <summary>
        /// Binary responses end here unless a subclass overrides this.
        /// </summary>
        public virtual void success(HttpRequestCompleteCallback complete, byte[] response)
        {
            // NOP
            complete();
        }

        /// <summary>
        /// error
        /// </summary>
        /// <param name='complete'>
        /// リクエスト完了時に実行するCallback.
        /// 完了Callbackは必ず実行してください
        /// </param>
        /// <param name='errorCode'>
        /// エラーコード
        /// </param>
        /// <param name='field'>
        /// HTTPリクエスト時のLOGIN、FOX-ENCRYPT-KEY等の付加項目
        /// </param>
        /// <param name='response'>
        /// HTTPレスポンス時の内容
        /// </param>
        public virtual void error(HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<String, object> response)
        {
            // NOP
            complete();
        }
    }
}
