/*
 * Exposes the town client through static Methods that act on the single instance set in Awake, and
 * declares the listener interfaces that receive its callbacks. The class builds on
 * ClientBaseWithAuthentication, with ClTownRoot as the outgoing and SvTownRoot as the incoming
 * message type. Most Methods members use the instance directly; only the three status checks,
 * Disconnect and RemoveCallbackTarget return quietly when none exists. Every event has two
 * interfaces, an AtImmediate one and a plain one, and a listener receives an event through each of
 * them it implements.
 */
using System;
using System.Collections.Generic;
using ExExtension;
using RealtimeCommunication.MessageModels;
using RealtimeCommunication.MonoBehaviourExtensions.OptionalCallBaseClassMethod;
using UnityEngine;
using WebSocketSharp;
using Debug = UnityEngine.Debug;
using ErrorEventArgs = WebSocketSharp.ErrorEventArgs;
using CloseEventArgs = WebSocketSharp.CloseEventArgs;

#pragma warning disable 0618

namespace RealtimeCommunication.Town
{
    /// <summary>
    /// タウンへの入出を管理する
    /// </summary>
    public partial class TownClient : ClientBaseWithAuthentication<TownClient.IListener, ClTownRoot, SvTownRoot>
    {
        public static class Methods
        {
            /// <summary>
            /// 接続中（未認証含む）であれば true を返します。
            /// </summary>
            public static bool IsConnecting()
            {
                // With no instance this returns false instead of throwing.
                return instance?.IsConnected ?? false;
            }
            
            /// <summary>
            /// 認証済で接続中であれば true を返します。
            /// </summary>
            public static bool IsConnected()
            {
                return instance?.IsAuthenticated ?? false;
            }

            /// <summary>
            /// 何かを送信できる状態であれば true を返します
            /// </summary>
            public static bool IsUpdatable()
            {
                // Needs its own null check because instance.initialSynchronized is read below.
                if (instance == null)
                    return false;
                
                // True only after authentication and after the initial snapshot was accepted; e.g.
                // authenticated but still waiting for the snapshot gives false.
                return IsConnected() && instance.initialSynchronized;
            }

            /// <summary>
            /// Order matters: the URL, authentication data and town data must be in place before
            /// Connect starts, because OnAuthenticated sends the reserved data given here. Requires
            /// an instance; with none this throws NullReferenceException.
            /// </summary>
            public static void Connect(
                string Url, long UserId, string Version, string SessionId,
                long TownNumber, TownUserAllData Data)
            {
                instance.Url = Url;
                instance.SetAuthenticationData(UserId, Version, SessionId);
                instance.SetTownData(TownNumber, Data);
                instance.Connect();
            }
            
            public static long GetTownNumber()
            {
                return instance.TownNumber;
            }
            
            public static void Disconnect()
            {
                if (instance == null)
                    return;
                
                // Does nothing when no instance exists, such as after OnDestroy has cleared it.
                instance.Disconnect();
            }

            /// <summary>
            /// Sends only if the data changed something; it does not check IsUpdatable first.
            /// </summary>
            public static void UpdateUserData(TownUserData UserData)
            {
                instance.UpdateUserData(UserData);
            }

            /// <summary>
            /// Always sends, even when the position is unchanged.
            /// </summary>
            public static void UpdateUserMove(TownUserMoveData MoveData)
            {
                instance.UpdateUserMove(MoveData);
            }
            
            public static void AddCallbackTarget(IListener Listener)
            {
                instance.AddCallbackTarget(Listener);
            }

            public static void RemoveCallbackTarget(IListener Listener)
            {
                if (instance == null)
                    return;
                
                instance.RemoveCallbackTarget(Listener);
            }

            /// <summary>
            /// Internal, so these chat requests can only be sent from within this assembly; the
            /// responses come back through OnMessage to Chat.ChatClient.Methods.
            /// </summary>
            internal static void SendTownChat(ClSendPublicChatForTown Message)
            {
                instance.SendTownChat(Message);
            }

            internal static void SendPrivateChat(ClSendPrivateChat Message)
            {
                instance.SendPrivateChat(Message);
            }
            
            internal static void UpdateChatMessage()
            {
                instance.UpdateChatMessage();
            }
        }
        
        /// <summary>
        /// 内部利用のみ。ユーザーが利用するコールバックリスナののシームレスにするためのインターフェースです。
        /// ユーザーはここで定義されたインターフェースを利用してはいけません（例え public に見えていても）
        /// </summary>
        public interface IListener
        {}

        /// <summary>
        /// The matching Callback method checks for each interface of a pair separately.
        /// </summary>
        public interface IConnectedAtImmediateListener : IListener
        {
            void OnConnectedAtImmediate(long TownNumber);
        }
        
        public interface IConnectedListener : IListener
        {
            void OnConnected(long TownNumber);
        }
        
        public interface IInitialSyncAtImmediateListener : IListener
        {
            void OnInitialSyncAtImmediate(InitialSyncArgument Argument);
        }
        
        public interface IInitialSyncListener : IListener
        {
            void OnInitialSync(InitialSyncArgument Argument);
        }
        
        /// <summary>
        /// Reports the server's result for the request sent by SendInitialUpdate.
        /// </summary>
        public interface IInitialUpdateResponseAtImmediateListener : IListener
        {
            void OnInitialUpdateResponseAtImmediate(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage);
        }
        
        public interface IInitialUpdateResponseListener : IListener
        {
            void OnInitialUpdateResponse(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage);
        }
        
        /// <summary>
        /// Also raised for this client itself by SendInitialUpdate, right after the initial data is
        /// sent.
        /// </summary>
        public interface IHadJoinedAtImmediateListener : IListener
        {
            void OnHadJoinedAtImmediate(long UserId, TownUserAllData Data);
        }
        
        public interface IHadJoinedListener : IListener
        {
            void OnHadJoined(long UserId, TownUserAllData Data);
        }
        
        public interface IHasLeftAtImmediateListener : IListener
        {
            void OnHasLeftAtImmediate(long UserId);
        }
        
        public interface IHasLeftListener : IListener
        {
            void OnHasLeft(long UserId);
        }
        
        /// <summary>
        /// Raised both for remote changes and for this client's own UpdateUserData calls;
        /// UpdateData is the dictionary that Merge or Update filled.
        /// </summary>
        public interface ISyncUserDataAtImmediateListener : IListener
        {
            void OnSyncUserDataAtImmediate(long UserId, TownUserData UserData, Dictionary<string, object> UpdateData);
        }
        
        public interface ISyncUserDataListener : IListener
        {
            void OnSyncUserData(long UserId, TownUserData UserData, Dictionary<string, object> UpdateData);
        }
        
        public interface IUpdateUserDataResponseAtImmediateListener : IListener
        {
            void OnUpdateUserDataResponseAtImmediate(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage);
        }
        
        public interface IUpdateUserDataResponseListener : IListener
        {
            void OnUpdateUserDataResponse(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage);
        }
        
        public interface IReceiveYellAtImmediateListener : IListener
        {
            void OnReceiveYellAtImmediate(ReceiveYellArgument Argument);
        }
        
        public interface IReceiveYellListener : IListener
        {
            void OnReceiveYell(ReceiveYellArgument Argument);
        }
        
        /// <summary>
        /// Like the data pair, raised for remote moves and for this client's own UpdateUserMove
        /// calls.
        /// </summary>
        public interface ISyncUserMoveAtImmediateListener : IListener
        {
            void OnSyncUserMoveAtImmediate(long UserId, TownUserMoveData MoveData);
        }
        
        public interface ISyncUserMoveListener : IListener
        {
            void OnSyncUserMove(long UserId, TownUserMoveData MoveData);
        }
        
        public interface IUpdateUserMoveResponseAtImmediateListener : IListener
        {
            void OnUpdateUserMoveResponseAtImmediate(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage);
        }
        
        public interface IUpdateUserMoveResponseListener : IListener
        {
            void OnUpdateUserMoveResponse(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage);
        }

        /// <summary>
        /// Raised after the user cache has been cleared.
        /// </summary>
        public interface IDisconnectedAtImmediateListener : IListener
        {
            void OnDisconnectedAtImmediate();
        }
        
        public interface IDisconnectedListener : IListener
        {
            void OnDisconnected();
        }
    }
}
