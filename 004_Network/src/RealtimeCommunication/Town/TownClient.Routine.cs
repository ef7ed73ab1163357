/*
 * Adds the town-specific steps to the base client's connection lifecycle and tells it how to read
 * and build town messages. After authentication it announces the connection and sends the reserved
 * initial data. On disconnect it drops all cached users and the synchronized flag before the base
 * class runs, and errors and failed authentication both end the connection.
 */
using System;
using RealtimeCommunication.MessageModels;
using WebSocketSharp;

#pragma warning disable 0618

namespace RealtimeCommunication.Town
{
    /// <summary>
    /// リアルタイム通信のコルーチン
    /// </summary>
    public partial class TownClient
    {
        /// <summary>
        /// 認証
        /// </summary>
        protected override void OnAuthenticated()
        {
            base.OnAuthenticated();
            
            try
            {
                // Connected listeners are told before the initial update is sent and before the
                // own-join callback.
                CallbackConnected(TownNumber);
                
                SendInitialUpdate(reservationUserData);
                // Cleared after use, so the reservation is consumed once; only Methods.Connect
                // sets it again.
                reservationUserData = null;
            }
            catch
            {
                // Any failure here, such as a null reservation, ends the connection, and the
                // exception is then rethrown.
                Disconnect();

                throw;
            }
        }

        /// <summary>
        /// 切断時に呼ばれる
        /// </summary>
        protected override void OnDisconnected(WebSocketSharp.CloseEventArgs closeEventArgs)
        {
            try
            {
                lock (userDataStore)
                    userDataStore.Clear();
                
                // Reset so the next connection waits for a fresh initial snapshot, whose count
                // check assumes the store starts out empty.
                initialSynchronized = false;

                CallbackDisconnected();
            }
            finally
            {
                // 先にクリアとコールバックしないといけないので、基底クラスのハンドルを最後に読んでます
                base.OnDisconnected(closeEventArgs);
            }
        }

        /// <summary>
        /// 何らかの理由で接続が切れたと思われる時に呼ばれる
        /// </summary>
        protected override void OnError(ErrorEventArgs ErrorEventArgs)
        {
            // Any reported error ends the connection.
            Disconnect();
        }

        /// <summary>
        /// 認証失敗時に呼ばれるメソッド
        /// </summary>
        protected override void OnAuthenticationFailure(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage)
        {
            Disconnect();
        }

        /// <summary>
        /// メッセージから通知元フラグを取得する
        /// </summary>
        protected override SvTypeCode GetTypeCode(SvTownRoot Message)
        {
            return Message.Type;
        }

        /// <summary>
        /// メッセージから結果を取得する
        /// </summary>
        protected override SvResultCode GetResultCode(SvTownRoot Message)
        {
            return Message.Result;
        }

        /// <summary>
        /// メッセージからエラー時の動作を取得する
        /// </summary>
        protected override SvErrorActionCode GetErrorActionCode(SvTownRoot Message)
        {
            return Message.ErrorAction;
        }

        /// <summary>
        /// メッセージからエラーメッセージを取得する
        /// </summary>
        protected override string GetErrorMessage(SvTownRoot Message)
        {
            return Message.ErrorMessage;
        }

        /// <summary>
        /// メッセージからシステムメッセージを取得する
        /// </summary>
        protected override string GetSystemMessage(SvTownRoot Message)
        {
            return Message.SystemMessage;
        }
        
        /// <summary>
        /// Builds the authentication request for the base class; no town fields are set here.
        /// </summary>
        protected override ClTownRoot CreateRoot(ClTypeCode Type, ClAuthenticate Authenticate)
        {
            return new ClTownRoot
            {
                Type = Type,
                Authenticate = Authenticate
            };
        }
        
        protected override SvAuthenticate GetAuthenticate(SvTownRoot Message)
        {
            return Message.Authenticate;
        }
    }
}
