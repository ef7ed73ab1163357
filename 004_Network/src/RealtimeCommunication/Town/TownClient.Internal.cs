/*
 * Keeps the town's per-user data cache, turns local changes into ClTownRoot requests, and passes
 * every event on to listeners. userDataStore maps user IDs to TownUserData. It is filled both by
 * this client's own updates for MyUserId and by the incoming sync handlers, all through
 * RequireUserData; each entry is locked on its own while Set, Merge or Update changes it.
 * reservationUserData holds the data given at connect time until SendInitialUpdate sends it after
 * authentication, and initialSynchronized records whether the server's initial snapshot was
 * accepted. Each Callback method hands CallbackMessage two lambdas, one for the AtImmediate
 * listener interface and one for the plain one.
 */
using System.Collections.Generic;
using ExExtension;
using RealtimeCommunication.MessageModels;
using UnityEngine;

#pragma warning disable 0618

namespace RealtimeCommunication.Town
{
    /// <summary>
    /// リアルタイム通信の内部処理用（受信した内容を反映させたり、リクエストの作成、送信）
    /// </summary>
    public partial class TownClient
    {
        /// <summary>
        /// Data handed to Connect via SetTownData; OnAuthenticated passes it to SendInitialUpdate
        /// and then sets it back to null.
        /// </summary>
        private TownUserAllData reservationUserData;
        /// <summary>
        /// Becomes true only after HandleInitialSyncForTown has checked and accepted the server's
        /// snapshot, and OnDisconnected resets it; until then the join, leave and sync handlers
        /// drop their messages and Methods.IsUpdatable returns false.
        /// </summary>
        private bool initialSynchronized;
        /// <summary>
        /// Cache of TownUserData by user ID, including this client's own entry; RequireUserData,
        /// RemoveUser and OnDisconnected lock the dictionary itself, while each entry is locked
        /// separately when its contents change.
        /// </summary>
        private readonly Dictionary<long, TownUserData> userDataStore = new Dictionary<long, TownUserData>();
        
        /// <summary>
        /// Applies a received partial update to an existing entry under that entry's lock and
        /// returns whatever Merge returns; the caller passes a fresh dictionary and later hands
        /// that same dictionary to listeners.
        /// </summary>
        private TownUserData MergeUserData(TownUserData UserData, UserDataForTown Message, Dictionary<string, object> UpdateData)
        {
            lock (UserData)
                return UserData.Merge(Message, UpdateData);
        }

        /// <summary>
        /// Sends this client's own data change: the stored entry for MyUserId is updated from
        /// UserData, and Update fills both the outgoing message and updateData.
        /// </summary>
        private void UpdateUserData(TownUserData UserData)
        {
            // The message starts with only the user ID set; any other fields come from Update.
            var message = new UserDataForTown { UserId = MyUserId };
            var storedUserData = RequireUserData(MyUserId);
            var updateData = new Dictionary<string, object>();

            {
                lock (storedUserData)
                    storedUserData.Update(UserData, message, updateData);
            }

            // When Update adds nothing to updateData, no request is sent and no listener is told,
            // so repeating an unchanged value causes no traffic.
            if (updateData.Count >= 1)
            {
                SendRequest(
                    new ClTownRoot
                    {
                        Type = ClTypeCode.ClTypeCodeUpdateUserDataForTown,
                        UpdateUserDataForTown = message
                    }
                );
                
                // Listeners receive the caller's UserData object, not the stored entry, together
                // with the entries Update recorded.
                CallbackSyncUserData(MyUserId, UserData, updateData);
            }
        }

        /// <summary>
        /// Overwrites an entry from a full message under the entry's lock; used for the initial
        /// snapshot and for users who join.
        /// </summary>
        private TownUserData SetUserData(TownUserData UserData, UserDataForTown Message)
        {
            lock (UserData)
                return UserData.Set(Message);
        }

        /// <summary>
        /// Get-or-create: an unknown ID gets a new, empty TownUserData that is added to the store
        /// before it is returned, so every caller gets the same object for a given ID.
        /// </summary>
        private TownUserData RequireUserData(long UserId)
        {
            lock (userDataStore)
            {
                TownUserData storedUserData;

                if (userDataStore.TryGetValue(UserId, out storedUserData))
                    return storedUserData;
                
                storedUserData = new TownUserData();
                userDataStore.Add(UserId, storedUserData);

                return storedUserData;
            }
        }
        
        /// <summary>
        /// Returns the ID unchanged so HandleHasLeft can pass the result straight to
        /// CallbackHasLeft; removing an ID that is not present leaves the store as it is.
        /// </summary>
        private long RemoveUser(long UserId)
        {
            lock (userDataStore)
                userDataStore.Remove(UserId);

            return UserId;
        }
        
        /// <summary>
        /// Builds a TownUserMoveData from the wire message; the three coordinates become one
        /// Vector3, e.g. X 1, Y 0, Z 2 gives (1, 0, 2).
        /// </summary>
        private TownUserMoveData TownUserMoveDataOf(UserMoveForTown Message)
        {
            var data = new TownUserMoveData();

            data.TargetPosition = new Vector3(Message.TargetPositionX, Message.TargetPositionY, Message.TargetPositionZ);
            data.MoveSpeed = Message.MoveSpeed;
            data.ActionNumber = Message.ActionNumber;
            
            return data;
        }

        /// <summary>
        /// Reverse of TownUserMoveDataOf; the caller supplies the user ID because TownUserMoveData
        /// carries none.
        /// </summary>
        private UserMoveForTown UserMoveForTownOf(long UserId, TownUserMoveData MoveData)
        {
            var message = new UserMoveForTown();

            message.UserId = UserId;
            message.TargetPositionX = MoveData.TargetPosition.x;
            message.TargetPositionY = MoveData.TargetPosition.y;
            message.TargetPositionZ = MoveData.TargetPosition.z;
            message.MoveSpeed = MoveData.MoveSpeed;
            message.ActionNumber = MoveData.ActionNumber;
            
            return message;
        }
        
        /// <summary>
        /// Unlike UpdateUserData there is no change check: each call sends a request and then tells
        /// listeners about the move under MyUserId.
        /// </summary>
        private void UpdateUserMove(TownUserMoveData MoveData)
        {
            SendRequest(
                new ClTownRoot
                {
                    Type = ClTypeCode.ClTypeCodeUpdateUserMoveForTown,
                    UpdateUserMoveForTown = UserMoveForTownOf(MyUserId, MoveData)
                }
            );
                
            CallbackSyncUserMove(MyUserId, MoveData);
        }

        /// <summary>
        /// First message after authentication: stores the caller's data as this client's own entry,
        /// sends it with the position in one ClTypeCodeInitialUpdateForTown request, and reports
        /// the client itself as joined. Data must not be null, because Data.UserData is read
        /// straight away.
        /// </summary>
        private void SendInitialUpdate(TownUserAllData Data)
        {
            var userData = new UserDataForTown { UserId = MyUserId };
            // This creates the own entry in userDataStore, which HandleInitialSyncForTown later
            // relies on when it expects the store to hold exactly one entry more than the received
            // users.
            var storedUserData = RequireUserData(MyUserId);

            userData.Set(Data.UserData);
            
            {
                lock (storedUserData)
                    storedUserData.Set(userData);
            }
            
            SendRequest(
                new ClTownRoot
                {
                    Type = ClTypeCode.ClTypeCodeInitialUpdateForTown,
                    UpdateUserDataForTown = userData,
                    UpdateUserMoveForTown = UserMoveForTownOf(MyUserId, Data.MoveData)
                }
            );
            
            CallbackHadJoined(MyUserId, Data);
        }

        /// <summary>
        /// Only records the values; the reservation data is sent later, from OnAuthenticated.
        /// </summary>
        private void SetTownData(long TownNumber, TownUserAllData ReservationData)
        {
            SetTownNumber(TownNumber);
            
            reservationUserData = ReservationData;
        }
        
        private void SendTownChat(ClSendPublicChatForTown Message)
        {
            SendRequest(
                new ClTownRoot
                {
                    Type = ClTypeCode.ClTypeCodeSendPublicChat,
                    SendPublicChat = Message
                }
            );
        }

        private void SendPrivateChat(ClSendPrivateChat Message)
        {
            SendRequest(
                new ClTownRoot
                {
                    Type = ClTypeCode.ClTypeCodeSendPrivateChat,
                    SendPrivateChat = Message
                }
            );
        }
        
        /// <summary>
        /// The request carries only the type code; incoming SvTypeCodeUpdateChatMessage messages
        /// are handled in OnMessage.
        /// </summary>
        private void UpdateChatMessage()
        {
            SendRequest(
                new ClTownRoot
                {
                    Type = ClTypeCode.ClTypeCodeUpdateChatMessage
                }
            );
        }
        
        /// <summary>
        /// The first lambda checks each listener for the AtImmediate interface and the second for
        /// the plain one; a listener implementing neither is skipped, and the base class's
        /// CallbackMessage decides when each lambda runs.
        /// </summary>
        private void CallbackSyncUserData(long UserId, TownUserData UserData, Dictionary<string, object> UpdateData)
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as ISyncUserDataAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnSyncUserDataAtImmediate(UserId, UserData, UpdateData);
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as ISyncUserDataListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnSyncUserData(UserId, UserData, UpdateData);
                }
            );
        }

        private void CallbackSyncUserMove(long UserId, TownUserMoveData MoveData)
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as ISyncUserMoveAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnSyncUserMoveAtImmediate(UserId, MoveData);
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as ISyncUserMoveListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnSyncUserMove(UserId, MoveData);
                }
            );
        }

        private void CallbackHadJoined(long UserId, TownUserAllData Data)
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as IHadJoinedAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnHadJoinedAtImmediate(UserId, Data);
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as IHadJoinedListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnHadJoined(UserId, Data);
                }
            );
        }
        
        private void CallbackHasLeft(long UserId)
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as IHasLeftAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnHasLeftAtImmediate(UserId);
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as IHasLeftListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnHasLeft(UserId);
                }
            );
        }

        /// <summary>
        /// A new InitialSyncArgument is built for each listener call, but all of them share the
        /// same Data dictionary and SentYellUserId array.
        /// </summary>
        private void CallbackInitialSync(Dictionary<long, TownUserAllData> Data, long[] SentYellUserId)
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as IInitialSyncAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnInitialSyncAtImmediate(new InitialSyncArgument { Data = Data, SentYellUserId = SentYellUserId });
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as IInitialSyncListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnInitialSync(new InitialSyncArgument { Data = Data, SentYellUserId = SentYellUserId });
                }
            );
        }

        /// <summary>
        /// Called once per yell by HandleUpdateChatMessage; each listener call gets its own
        /// ReceiveYellArgument.
        /// </summary>
        private void CallbackReceiveYell(long SenderUserId, string SenderName)
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as IReceiveYellAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnReceiveYellAtImmediate(new ReceiveYellArgument { SenderUserId = SenderUserId, SenderName = SenderName });
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as IReceiveYellListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnReceiveYell(new ReceiveYellArgument { SenderUserId = SenderUserId, SenderName = SenderName });
                }
            );
        }
        
        /// <summary>
        /// Forwards the server's result fields; OnMessage calls it when a message of type
        /// SvTypeCodeUpdateUserDataForTown arrives.
        /// </summary>
        private void CallbackUpdateUserDataResponse(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage)
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as IUpdateUserDataResponseAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnUpdateUserDataResponseAtImmediate(Result, ErrorAction, ErrorMessage);
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as IUpdateUserDataResponseListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnUpdateUserDataResponse(Result, ErrorAction, ErrorMessage);
                }
            );
        }
        
        private void CallbackUpdateUserMoveResponse(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage)
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as IUpdateUserMoveResponseAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnUpdateUserMoveResponseAtImmediate(Result, ErrorAction, ErrorMessage);
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as IUpdateUserMoveResponseListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnUpdateUserMoveResponse(Result, ErrorAction, ErrorMessage);
                }
            );
        }
        
        private void CallbackInitialUpdateResponse(SvResultCode Result, SvErrorActionCode ErrorAction, string ErrorMessage)
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as IInitialUpdateResponseAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnInitialUpdateResponseAtImmediate(Result, ErrorAction, ErrorMessage);
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as IInitialUpdateResponseListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnInitialUpdateResponse(Result, ErrorAction, ErrorMessage);
                }
            );
        }
        
        /// <summary>
        /// Raised from OnAuthenticated before the initial update is sent, so connected listeners
        /// hear of it before the client's own join.
        /// </summary>
        private void CallbackConnected(long TownNumber)
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as IConnectedAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnConnectedAtImmediate(TownNumber);
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as IConnectedListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnConnected(TownNumber);
                }
            );
        }
        
        /// <summary>
        /// Raised from OnDisconnected after the store is cleared and initialSynchronized is reset.
        /// </summary>
        private void CallbackDisconnected()
        {
            CallbackMessage(
                Listener =>
                {
                    var listenerAtImmediate = Listener as IDisconnectedAtImmediateListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnDisconnectedAtImmediate();
                },
                Listener =>
                {
                    var listenerAtImmediate = Listener as IDisconnectedListener;
                    if (listenerAtImmediate != null)
                        listenerAtImmediate.OnDisconnected();
                }
            );
        }
    }
}
