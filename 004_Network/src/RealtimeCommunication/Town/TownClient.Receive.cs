/*
 * Handles every message the server sends to the town client. OnMessage lets the base class see the
 * message first, then dispatches on Message.Type. User events update userDataStore and raise
 * listener callbacks, request responses are passed on with their result fields, and chat messages
 * go to Chat.ChatClient.Methods. The initial snapshot is checked strictly and any mismatch ends
 * the connection. Before that, join, leave and sync messages are ignored; after it, such messages
 * naming an unknown user throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExExtension;
using RealtimeCommunication.MessageModels;
using UnityEngine;
using WebSocketSharp;
using Debug = UnityEngine.Debug;
using ErrorEventArgs = WebSocketSharp.ErrorEventArgs;
using CloseEventArgs = WebSocketSharp.CloseEventArgs;

#pragma warning disable 0618

namespace RealtimeCommunication.Town
{
    /// <summary>
    /// リアルタイム通信の受信パート
    /// </summary>
    public partial class TownClient
    {
        // メソッド
        
        /// <summary>
        /// メッセージを受け取った際に呼ばれる
        /// </summary>
        protected override void OnMessage(SvTownRoot Message)
        {
            // The base class handles the message first, before any handler here runs.
            base.OnMessage(Message);

            switch (Message.Type)
            {
                case SvTypeCode.SvTypeCodeInitialSyncForTown:
                    HandleInitialSyncForTown(Message.InitialSyncForTown);
                    break;
                
                case SvTypeCode.SvTypeCodeHadJoinedInTown:
                    HandleHadJoinedInTown(Message.SyncUserDataForTown, Message.SyncUserMoveForTown);
                    break;
                
                case SvTypeCode.SvTypeCodeHasLeft:
                    HandleHasLeft(Message.HasLeft);
                    break;
                
                case SvTypeCode.SvTypeCodeSyncUserDataForTown:
                    HandleSyncUserDataForTown(Message.SyncUserDataForTown);
                    break;
                
                case SvTypeCode.SvTypeCodeSyncUserMoveForTown:
                    HandleSyncUserMoveForTown(Message.SyncUserMoveForTown);
                    break;
                
                case SvTypeCode.SvTypeCodeInitialUpdateForTown:
                    CallbackInitialUpdateResponse(Message.Result, Message.ErrorAction, Message.ErrorMessage);
                    break;
                
                case SvTypeCode.SvTypeCodeUpdateUserDataForTown:
                    CallbackUpdateUserDataResponse(Message.Result, Message.ErrorAction, Message.ErrorMessage);
                    break;
                
                case SvTypeCode.SvTypeCodeUpdateUserMoveForTown:
                    CallbackUpdateUserMoveResponse(Message.Result, Message.ErrorAction, Message.ErrorMessage);
                    break;
                
                case SvTypeCode.SvTypeCodePublicChatWasDelivered:
                    // Passes the current town number along with the delivered chat.
                    Chat.ChatClient.Methods.HandleTownChatWasDelivered(TownNumber, Message.PublicChatWasDelivered);
                    break;
                
                case SvTypeCode.SvTypeCodeUpdateChatMessage:
                    // This type goes to the chat client first and then to the yell handler below.
                    Chat.ChatClient.Methods.HandleUpdateChatMessage(Message.UpdateChatMessage);
                    HandleUpdateChatMessage(Message.UpdateChatMessage);
                    break;
                
                case SvTypeCode.SvTypeCodeSendPublicChat:
                    Chat.ChatClient.Methods.HandleSendTownChat(Message.Result, Message.ErrorAction, Message.ErrorMessage, Message.SendPublicChat);
                    break;
                
                case SvTypeCode.SvTypeCodeSendPrivateChat:
                    Chat.ChatClient.Methods.HandleSendPrivateChat(Message.Result, Message.ErrorAction, Message.ErrorMessage, Message.SendPrivateChat);
                    break;
                
                // Types without a case here are ignored once the base class has seen them.
                default:
                    break;
            }
        }

        /// <summary>
        /// Accepts the server's list of users already in the town. Any exception, including from
        /// the checks below, is caught here and ends the connection with Disconnect instead of
        /// propagating.
        /// </summary>
        private void HandleInitialSyncForTown(SvInitialSyncForTown Message)
        {
            try
            {
                if (initialSynchronized)
                {
                    // UserDataだけ送信しているので、重複する可能性がある。
                    // エラー扱いにするのもどうかと思うので、握りつぶす。
                    return;
                }
                
                // Every user must come with exactly one position; e.g. 3 data entries and 2
                // positions throw.
                if (Message.UserData.Count != Message.UserPosition.Count)
                    throw new Exception($"Message.UserData.Count:{Message.UserData.Count} == Message.UserPosition.Count:{Message.UserPosition.Count}");

                var data = new Dictionary<long, TownUserAllData>();
                
                foreach (var userData in Message.UserData)
                {
                    // The own entry added by SendInitialUpdate is already in the store, so a
                    // snapshot that lists this client, or lists any ID twice, fails here.
                    if (userDataStore.ContainsKey(userData.UserId))
                        throw new Exception($"There are multiple ID:{userData.UserId} in UserData!!!");

                    // Each received user gets a stored entry filled by SetUserData; the move data
                    // is attached in the next loop.
                    data.Add(
                        userData.UserId,
                        new TownUserAllData
                        {
                            UserData = SetUserData(RequireUserData(userData.UserId), userData)
                        }
                    );
                }

                foreach (var userPosition in Message.UserPosition)
                {
                    // A position for a user with no data entry is rejected.
                    if (!data.ContainsKey(userPosition.UserId))
                        throw new Exception($"ID:{userPosition.UserId} does not exist!!!");
                    
                    data[userPosition.UserId].MoveData = TownUserMoveDataOf(userPosition);
                }

                // The store must hold the received users plus exactly one extra, the own entry;
                // e.g. 3 received users need a store count of 4.
                if (userDataStore.Count - 1 != data.Count)
                    throw new Exception($"this.userDataStore.Count:{userDataStore.Count} - 1 == data.Count:{data.Count}");

                // Set before the callback, so listeners already see the flag set, and an exception
                // thrown by a listener still lands in the catch below.
                initialSynchronized = true;
                
                CallbackInitialSync(data, Message.SentYellUserId.ToArray());
            }
            catch (Exception)
            {
                Disconnect();
            }
        }

        /// <summary>
        /// A user ID mismatch throws and is not caught in this method; the entry is created if
        /// absent and then overwritten from the message.
        /// </summary>
        private void HandleHadJoinedInTown(UserDataForTown UserData, UserMoveForTown UserPosition)
        {
            if (!initialSynchronized)
                return;
            
            if (UserData.UserId != UserPosition.UserId)
                throw new Exception($"UserData.UserId:{UserData.UserId} == UserPosition.UserId:{UserPosition.UserId}");

            var userId = UserData.UserId;

            CallbackHadJoined(
                userId,
                new TownUserAllData
                {
                    UserData = SetUserData(RequireUserData(UserData.UserId), UserData),
                    MoveData = TownUserMoveDataOf(UserPosition)
                }
            );
        }
        
        /// <summary>
        /// An unknown ID throws; otherwise the entry is removed and listeners receive the ID.
        /// </summary>
        private void HandleHasLeft(SvHasLeft Message)
        {
            if (!initialSynchronized)
                return;
            
            if (!userDataStore.ContainsKey(Message.UserId))
                throw new Exception($"this.userDataStore.ContainsKey( Message.UserId:{Message.UserId} )");

            CallbackHasLeft(RemoveUser(Message.UserId));
        }

        /// <summary>
        /// Merges into the existing entry; updateData starts empty, and the same dictionary goes to
        /// listeners after MergeUserData.
        /// </summary>
        private void HandleSyncUserDataForTown(UserDataForTown Message)
        {
            if (!initialSynchronized)
                return;
            
            if (!userDataStore.ContainsKey(Message.UserId))
                throw new Exception($"this.userDataStore.ContainsKey( Message.UserId:{Message.UserId} )");

            var updateData = new Dictionary<string, object>();
            
            CallbackSyncUserData(
                Message.UserId,
                MergeUserData(RequireUserData(Message.UserId), Message, updateData),
                updateData
            );
        }

        /// <summary>
        /// Positions are not kept in userDataStore; after the same known-ID check, the message is
        /// converted and passed to listeners only.
        /// </summary>
        private void HandleSyncUserMoveForTown(UserMoveForTown Message)
        {
            if (!initialSynchronized)
                return;
            
            if (!userDataStore.ContainsKey(Message.UserId))
                throw new Exception($"this.userDataStore.ContainsKey( Message.UserId:{Message.UserId} )");
            
            CallbackSyncUserMove(
                Message.UserId,
                TownUserMoveDataOf(Message)
            );
        }

        private void HandleReceiveYell(SvReceiveYell Message)
        {
            CallbackReceiveYell(Message.SenderUserId, Message.SenderName);
        }
        
        /// <summary>
        /// Not gated by initialSynchronized; each yell in the message raises its own callback, in
        /// list order.
        /// </summary>
        private void HandleUpdateChatMessage(SvUpdateChatMessage Message)
        {
            foreach (var receiveYell in Message.ReceiveYell)
            {
                HandleReceiveYell(receiveYell);
            }
        }
    }
}
