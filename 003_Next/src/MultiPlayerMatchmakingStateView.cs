/*
 * Runs the multiplayer lobby screen: it shows each player in the room in a slot, loads their
 * character model, writes join and leave lines to the chat log, and ends the lobby on battle
 * start, room deletion, disconnect or timeout. Add and remove events from refMatchmakeData start
 * coroutines that wait for IsDataLoaded and then update listPlayerInfo. In that list, IndexInView
 * ties each player to one slot across refPlayerInfo, refPlayerName and refCharacterModelAnchor.
 * The isLeavingLobby flag blocks new dialogs and Update's checks once a leave, start or delete is
 * under way. The static IsNowLobby flag makes OnEndProcess and the room callbacks act only once.
 */
using Model.Master;
using Network;
using RealtimeCommunication.Battle;
using static RealtimeCommunication.Battle.BattleWorks;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tables;
using UnityEngine;

namespace Next
{
	public class MultiPlayerMatchmakingStateView : MonoBehaviour, IListener, IDisconnectedListener, IDeleteRoomListener, IToBattleListener
	{
		/// <summary>
		/// Model parent per view slot, indexed by IndexInView; it needs at least as many entries as
		/// the slots that get filled.
		/// </summary>
		[SerializeField]
		private GameObject[] refCharacterModelAnchor;

		[SerializeField]
		private GameObject refModelLoader;

		[SerializeField]
		private MatchmakingPlayerInfoEntry[] refPlayerInfo;

        [SerializeField]
        private MatchmakingPlayerNameEntry[] refPlayerName;

        [SerializeField]
        private MultiPlayerMatchmakeData refMatchmakeData;

        /// <summary>
        /// Static, so it is shared by every instance; Awake sets it true, and OnEndProcess or
        /// OnToBattle clear it, which turns the later room callbacks into no-ops.
        /// </summary>
        public static bool IsNowLobby;

        /// <summary>
        /// Set whenever a dialog or leave is pending; it is cleared only when the player answers No
        /// in OnBattleStart or OnLeaveLobby.
        /// </summary>
        private bool isLeavingLobby;

		/// <summary>
		/// Time after which a host still alone in the room gets the lobby closed.
		/// </summary>
		private DateTime roomListedLimitTime;

		/// <summary>
		/// Time after which Update closes the lobby for everyone.
		/// </summary>
		private DateTime roomAutoDeleteTime;

		private static readonly float secModelDrawTimeRandomMin = 0.1f;

		private static readonly float secModelDrawTimeRandomMax = 0.5f;

        private static readonly string keyPlayerStatusEnter = "Lobby_PlayerStatus_Enter";

        private static readonly string keyPlayerStatusExit = "Lobby_PlayerStatus_Exit";

        private static readonly string keyBattleStartAsk = "Lobby_MessageBox_BattleStartAsk";

        private static readonly string keyLeaveLobbyAskForHost = "Lobby_MessageBox_LeaveLobbyAsk_Host";

        private static readonly string keyLeaveLobbyAskForGuest = "Lobby_MessageBox_LeaveLobbyAsk_Guest";

        private static readonly string keyDeleteLobby = "Lobby_MessageBox_DeleteLobby";

        private static readonly string keyAutoDeleteLobby = "Lobby_MessageBox_AutoDeleteLobby";

        private static readonly string keyAutoDeleteLobbyForLonelyHost = "Lobby_RoomState_AutoDeleteLobby_ForLonelyHost";

        private static readonly string keyDisconnectLobby = "Battle_Disconnect_Message";

        private List<ParticipatingPlayerInfo> listPlayerInfo = new List<ParticipatingPlayerInfo>();

		public long RoomListedLimitMinutes
		{
			get
			{
                return Tables.ConstantProperty.Instance.GetInt64("BATTLE_ROOM_EXPIRE_TIME");
            }
		}

		public long RoomAutoDeleteMinutes
		{
			get
			{
                return Tables.ConstantProperty.Instance.GetInt64("BATTLE_ROOM_AUTO_DELETE_TIME");
            }
		}

		/// <summary>
		/// Starts true in Awake and becomes false the first time a user other than the local one is
		/// added; nothing shown sets it back, even if that user leaves.
		/// </summary>
		public bool IsLonelyHost
		{
			get;
			private set;
		}

		private void Awake()
		{
			int num = 0;
			// Clears every slot so none shows stale data before any player has been added.
			while (num < refPlayerInfo.Count())
			{
				ResetPlayerView(num);
				num++;
			}
			AddListner();
            IsNowLobby = true;
            IsLonelyHost = true;
            LobbyChatLogClear();
			roomListedLimitTime = RealtimeCommunication.Battle.BattleWorks.Methods.GetExpireDate();
			// The delete time is the listed-limit time plus the difference of the two table
			// values, truncated to int. For example, 10 listed minutes and 30 auto-delete minutes
			// put the delete time 20 minutes after the listed limit; if the auto-delete value were
			// smaller, the span would be negative.
			TimeSpan timeSpan = new TimeSpan(0, (int)RoomAutoDeleteMinutes - (int)RoomListedLimitMinutes, 0);
			roomAutoDeleteTime = roomListedLimitTime + timeSpan;
        }

		private void OnDestroy()
		{
			RemoveListener();
            LobbyChatLogClear();
        }

		private void Update()
		{
            // Checks run in priority order and each needs !isLeavingLobby; OnDeleteLobby sets that
            // flag, so at most one branch fires and then no branch fires again while the flag
            // stays set.
            if (RealtimeCommunication.Battle.BattleWorks.Methods.WentToBattle() && !isLeavingLobby)
            {
                OnDeleteLobby();
            }
            else if (RealtimeCommunication.Battle.BattleWorks.Methods.IsDeletedRoom() && !isLeavingLobby)
            {
                OnDeleteLobby();
            }
            else if (IsOverRoomAutoDeleteTime() && !isLeavingLobby)
            {
                OnDeleteLobby(MultiPlayerMatchmakingStateView.keyAutoDeleteLobby);
            }
            else if (IsOverRoomListedLimitTime() && IsLonelyHost && !isLeavingLobby)
            {
                OnDeleteLobby(MultiPlayerMatchmakingStateView.keyAutoDeleteLobbyForLonelyHost);
            }
        }

        protected void OnApplicationPause(bool PauseStatus)
        {
            // When the app is paused, the client leaves the room; if that succeeds, the disconnect
            // path ends the lobby and shows the disconnect message.
            if (PauseStatus)
            {
                // 通信切断リスナー
                LeaveRoomListener listener = new LeaveRoomListener();
                listener.OnSucceed = delegate() {
                    OnDisconnected();
                };
                RealtimeCommunication.Battle.Methods.LeaveRoom(listener);
            }
        }

        private void AddListner()
        {
            // These subscriptions pair with RemoveListener in OnDestroy; without the removal, a
            // destroyed view would still get user and room callbacks.
            refMatchmakeData.AddUserListener += AddUser;
            refMatchmakeData.RemoveUserListener += RemoveUser;
			RealtimeCommunication.Battle.BattleWorks.Methods.AddCallbackTarget(this);
		}

        private void RemoveListener()
        {
            refMatchmakeData.AddUserListener -= AddUser;
            refMatchmakeData.RemoveUserListener -= RemoveUser;
			RealtimeCommunication.Battle.BattleWorks.Methods.RemoveCallbackTarget(this);
        }

        private void AddUser(IBattleLobbyUserData UserData)
		{
			StartCoroutine(AddPlayerInfoView(UserData));

            // This is cleared at once, before the coroutine has waited for data, so the
            // lonely-host timeout stops as soon as another user arrives.
            if (UserData.UserId != UniqueComponent<gv>.Instance.UserData.UserId)
            {
                IsLonelyHost = false;
            }
		}

        private void RemoveUser(long UserId, IBattleLobbyUserData UserData)
		{
			StartCoroutine(RemovePlayerInfoView(UserId, UserData));
		}

		public void LogChatMessage(IBattleLobbyUserData UserData, string Message)
		{
			// The job id comes from the user's character form and is sent with the user's name,
			// ids and the current time as a town chat message.
			long jobId = MultiPlayerMatchmakeData.GetPlayerCharacterForm(UserData).JobId;
			Bellero.Singleton<RealTimeChat, RealTimeChat.Traits>.Instance.DirectTownMessage("0", UserData.FriendId.ToString(), jobId, UserData.BaseType, UserData.UserId, 0L, UserData.Name, UniqueComponent<gv>.Instance.Now.DateTimeNow, Message, null, null, null);
		}

		private void LogOtherPlayerStateChatMessage(IBattleLobbyUserData UserData, bool IsEnter)
		{
            IBattleLobbyUserData myUserData = MultiPlayerMatchmakeData.GetMyUserData();
            if (myUserData == null)
            {
                return;
            }
            // Join lines are logged only for members whose MemberNumber is above the local one.
            // For example, with a local number of 2, joins by 1 and by 2 itself are skipped and a
            // join by 3 is logged; leaves are always logged.
            if (IsEnter && UserData.MemberNumber <= myUserData.MemberNumber)
            {
                return;
            }
            string message = (!IsEnter) ? Localization.Get(keyPlayerStatusExit) : Localization.Get(keyPlayerStatusEnter);
			LogChatMessage(UserData, message);
		}

		private IEnumerator AddPlayerInfoView(IBattleLobbyUserData UserData)
		{
			while (!MultiPlayerMatchmakeData.IsDataLoaded)
			{
				yield return null;
			}
            // The new player takes the slot equal to the list count, so slots fill in join order
            // while the list has no gaps.
            int addUserIndex = listPlayerInfo.Count();
			ParticipatingPlayerInfo info = new ParticipatingPlayerInfo();
            info.UserData = UserData;
            info.ModelLoadedState = 0;
            info.IndexInView = addUserIndex;
            listPlayerInfo.Add(info);
			// The model is created before the info view because the name entry is given the model
			// object that this call sets.
			InitializeCharacterModel(info);
			InitializePlayerInfoView(addUserIndex);
			if (!IsMyUser(UserData.UserId))
			{
                Sound.PlaySE("SE_UI_MultiPlay_Lobby_In");
            }
			LogOtherPlayerStateChatMessage(UserData, true);
			yield break;
		}

		private IEnumerator RemovePlayerInfoView(long UserId, IBattleLobbyUserData UserData)
		{
			while (!MultiPlayerMatchmakeData.IsDataLoaded)
			{
				yield return null;
			}
            // If no entry is found, the user was never added here, and the removal is ignored.
            int removePlayerIndex = listPlayerInfo.FindIndex((ParticipatingPlayerInfo a) => a.UserId == UserId);
            if (removePlayerIndex == -1)
            {
                yield break;
            }
            ParticipatingPlayerInfo removePlayerInfo = listPlayerInfo[removePlayerIndex];
			ResetPlayerView(removePlayerInfo.IndexInView);
			ResetPlayerModel(removePlayerInfo.RefModelLoader);
			// When the middle slot of three empties, the player in slot 2 moves down to slot 1 so
			// the filled slots stay contiguous. MovePlayerView uses list positions as slots, which
			// holds while slots match join order.
			if (removePlayerInfo.IndexInView == 1 && listPlayerInfo.Count == 3)
			{
				MovePlayerView(2, 1);
			}
			if (!IsMyUser(UserId))
			{
                // StartCoroutine runs PlayCharacterVoice up to its first yield at once, so it
                // reads this list entry before RemoveAll below drops it.
                StartCoroutine(PlayCharacterVoice((Constant.BaseModelType)UserData.BaseType, Constant.CharacterVoice.Timing.BattleAssistLeave, removePlayerIndex));
                Sound.PlaySE("SE_UI_MultiPlay_Lobby_Out");
				LogOtherPlayerStateChatMessage(UserData, false);
			}
			listPlayerInfo.RemoveAll((ParticipatingPlayerInfo node) => node.UserId == UserId);
			yield break;
		}

        private void MovePlayerView(int FromIndex, int ToIndex)
        {
            // The leaving entry is marked -1 so the slot lookup in InitializePlayerInfoView finds
            // the moved entry and not this one.
            listPlayerInfo[ToIndex].IndexInView = -1;
            listPlayerInfo[FromIndex].IndexInView = ToIndex;
            // The old loader is kept before InitializeCharacterModel replaces RefModelObject, so
            // the old model can still be destroyed afterwards.
            MultiBattleCharacterLoader modelLoader = listPlayerInfo[FromIndex].RefModelLoader;
            InitializeCharacterModel(listPlayerInfo[FromIndex]);
            InitializePlayerInfoView(ToIndex);
			ResetPlayerView(FromIndex);
			ResetPlayerModel(modelLoader);
		}

		private void ResetPlayerView(int Index)
		{
			refPlayerInfo[Index].SetNonePlayerInfo();
			refPlayerInfo[Index].gameObject.SetActive(false);
            refPlayerName[Index].SetEnable(false);
        }

		private void ResetPlayerModel(MultiBattleCharacterLoader ModelLoader)
		{
			ModelLoader.DestroyCharacterModel();
		}

        private IEnumerator PlayCharacterVoice(Constant.BaseModelType BaseModel, Constant.CharacterVoice.Timing PlayTiming, int PlayerIndex)
        {
            ParticipatingPlayerInfo playerInfo = listPlayerInfo[PlayerIndex];
            if (IsMyUser(playerInfo.UserId))
            {
                yield break;
            }
            bool isLoaded = false;
            long voiceSetId = 0;
            // The voice set id arrives through a callback; the loop below polls once per frame
            // until the callback has set isLoaded.
            CharacterStatusInitializer.LoadPlayerCharacterVoiceSetId(BaseModel, delegate(long id) {
                isLoaded = true;
                voiceSetId = id;
            });
            while (!isLoaded)
            {
                yield return null;
            }
            CharacterVoice.CharacterVoicePlayer.PlayVoice(null, voiceSetId, playerInfo.RefModelObject, PlayTiming);
            yield break;
        }

		private void InitializePlayerInfoView(int Index)
		{
            // Slots are looked up by IndexInView instead of by list position, which lets a moved
            // entry be drawn in its new slot.
            ParticipatingPlayerInfo info = listPlayerInfo.Find((ParticipatingPlayerInfo a) => a.IndexInView == Index);
			IBattleLobbyUserData userData = info.UserData;
			if (userData == null)
			{
				return;
			}
			ParsedCharacterForm leaderCharacterForm = MultiPlayerMatchmakeData.GetLeaderCharacterForm(userData);
			refPlayerInfo[Index].gameObject.SetActive(true);
			refPlayerInfo[Index].SetPlayerInfo(userData, leaderCharacterForm.IconImageId, leaderCharacterForm.JobId);
            refPlayerName[Index].SetEnable(true);
            // Uses the entry found for this slot, so slot and list position need not agree.
            refPlayerName[Index].SetPlayerInfo(userData, info.RefModelObject);
        }

		private IEnumerator InitializeCharacterModel(MultiBattleCharacterLoader ModelInfo, int Index, float DrawDelay)
		{
            ParticipatingPlayerInfo info = listPlayerInfo.Find((ParticipatingPlayerInfo a) => a.IndexInView == Index);
			IBattleLobbyUserData userData = info.UserData;
			if (userData == null)
			{
				yield break;
			}
			long jobId = MultiPlayerMatchmakeData.GetPlayerCharacterForm(userData).JobId;
			// Only one animator controller is requested: the lobby one chosen from the base model
			// type and the job id cast to a weapon type.
			string[] idleAnimationNames = new string[]
			{
				Character.AnimationInformationExtensions.GetAnimatorControllerPath(Constant.Character.AnimationCategory.Lobby, (Constant.BaseModelType)userData.BaseType, (Constant.WeaponType)jobId, 0)
			};
			ModelInfo.Initialize(idleAnimationNames);
			// The callback may run for each loader made for this entry, because MovePlayerView
			// makes a new one. The entry voice plays only when the shared counter reaches exactly
			// 2, and never on any later load.
			ModelInfo.AddOnSucceedModelLoad(delegate(GameObject obj)
			{
				obj.transform.localRotation = Quaternion.Euler(Vector3.zero);
				NGUITools.SetLayer(obj, LayerMask.NameToLayer("3DMain"));
                info.ModelLoadedState++;
                if (info.ModelLoadedState == 2)
                {
                    StartCoroutine(PlayCharacterVoice((Constant.BaseModelType)userData.BaseType, Constant.CharacterVoice.Timing.BattleAssistEntry, listPlayerInfo.IndexOf(info)));
                }
            });
			// The random delay of 0.1 to 0.5 seconds staggers the model loads. A Unity component
			// destroyed during the wait compares equal to null, so the load is then skipped.
			yield return new WaitForSeconds(DrawDelay);
			if (ModelInfo != null)
			{
				yield return StartCoroutine(ModelInfo.LoadCharacterModel(userData, OnDeleteLobby));
			}
			yield break;
		}

		private void InitializeCharacterModel(ParticipatingPlayerInfo Info)
		{
            // Setting RefModelObject also caches its MultiBattleCharacterLoader, which the
            // rotation line and the coroutine below rely on; IndexInView must already be a valid
            // anchor index here.
            Info.RefModelObject = PrefabFactory.create(refModelLoader);
            Info.RefModelObject.transform.SetParent(refCharacterModelAnchor[Info.IndexInView].transform);
			Info.RefModelObject.transform.localPosition = Vector3.zero;
			Info.RefModelLoader.transform.localRotation = Quaternion.identity;
			StartCoroutine(InitializeCharacterModel(Info.RefModelLoader, Info.IndexInView, UnityEngine.Random.Range(secModelDrawTimeRandomMin, secModelDrawTimeRandomMax)));
		}

		private void LobbyChatLogClear()
		{
			// The chat log is cleared only when the chat singleton exists, so Awake and OnDestroy
			// can run without it.
			if (Bellero.Singleton<RealTimeChat, RealTimeChat.Traits>.Instance == null)
			{
				return;
			}
			ChatLogViewer.MessageClear();
		}

		private bool IsMyUser(long UserId)
		{
			// Returns false while the local user's data is unavailable, so that user is then
			// treated as someone else.
			IBattleLobbyUserData myUserData = MultiPlayerMatchmakeData.GetMyUserData();
			if (myUserData == null)
			{
				return false;
			}
			return myUserData.UserId == UserId;
		}

		public void OnBattleStart()
		{
			if (isLeavingLobby)
			{
				return;
			}
			// The message is formatted with the matchmade count, and No is the default choice. The
			// flag is set right after the dialog opens and stays set on Yes, so Update's timeouts
			// cannot interrupt the move to battle.
			UIMessageBox.Instance.YesNo(string.Empty, Localization.Format(keyBattleStartAsk, MultiPlayerMatchmakeData.GetMatchmakedCount()), "Label_MessageBox_Yes", "Label_MessageBox_No", delegate (UIMessageBox.Selected selected)
			{
				if (selected == UIMessageBox.Selected.Yes)
				{
					RealtimeCommunication.Battle.BattleWorks.Methods.MoveToBattle();
				}
				else if (selected == UIMessageBox.Selected.No)
				{
					isLeavingLobby = false;
				}
			}, UIMessageBox.Selected.No, null);
			isLeavingLobby = true;
		}

		public void OnLeaveLobby()
		{
			if (isLeavingLobby)
			{
				return;
			}
			// Hosts and guests get different confirmation texts; on Yes, OnEndProcess runs only
			// after LeaveRoom reports success.
			string id = (!MultiPlayerMatchmakeData.IsHost) ? keyLeaveLobbyAskForGuest : keyLeaveLobbyAskForHost;
			UIMessageBox.Instance.YesNo(string.Empty, id, "Label_MessageBox_Yes", "Label_MessageBox_No", delegate (UIMessageBox.Selected selected)
			{
				if (selected == UIMessageBox.Selected.Yes)
				{
					LeaveRoomListener listener = new LeaveRoomListener();
                    listener.OnSucceed = delegate() {
						OnEndProcess();
                    };
                    RealtimeCommunication.Battle.Methods.LeaveRoom(listener);
				}
				else if (selected == UIMessageBox.Selected.No)
				{
					isLeavingLobby = false;
				}
			}, UIMessageBox.Selected.No, null);
			isLeavingLobby = true;
		}

		public void OnDeleteLobby(string MessageKey)
		{
            // The room is left and the notice is shown at the same time; the OK button does
            // nothing more, because OnEndProcess runs from the leave callback.
            LeaveRoomListener.LeaveRoom(delegate() {
                                OnEndProcess();
                            });
			UIMessageBox.Instance.Ok(string.Empty, MessageKey, "Label_MessageBox_Ok", delegate (UIMessageBox.Selected selected)
			{
			}, UIMessageBox.Selected.No, null, true);
			// Nothing here clears the flag again, so after a delete Update never starts a second
			// close.
			isLeavingLobby = true;
		}

		public void OnDeleteLobby()
		{
			OnDeleteLobby(keyDeleteLobby);
		}

		public bool IsOverRoomListedLimitTime()
		{
			DateTime dateTimeNow = UniqueComponent<gv>.Instance.Now.DateTimeNow;
			if (dateTimeNow > roomListedLimitTime)
			{
				return true;
			}
			return false;
		}

		public bool IsOverRoomListedLimitAlertTime()
		{
			// The alert becomes true one minute before the limit, using a strict comparison. For
			// example, with a limit of 12:10 it turns true just after 12:09.
			DateTime t = roomListedLimitTime - new TimeSpan(0, 1, 0);
			DateTime dateTimeNow = UniqueComponent<gv>.Instance.Now.DateTimeNow;
			if (dateTimeNow > t)
			{
				return true;
			}
			return false;
		}

		public bool IsOverRoomAutoDeleteTime()
		{
			DateTime dateTimeNow = UniqueComponent<gv>.Instance.Now.DateTimeNow;
			if (dateTimeNow > roomAutoDeleteTime)
			{
				return true;
			}
			return false;
		}

		public bool IsOverRoomAutoDeleteAlertTime()
		{
			DateTime t = roomAutoDeleteTime - new TimeSpan(0, 1, 0);
			DateTime dateTimeNow = UniqueComponent<gv>.Instance.Now.DateTimeNow;
			if (dateTimeNow > t)
			{
				return true;
			}
			return false;
		}

		public void OnEndProcess()
		{
			// IsNowLobby makes this run once, even when a leave callback and a disconnect both
			// reach it.
			if (!IsNowLobby)
			{
                return;
            }
			// Outside the first scene, two earlier navigator entries are removed and the current
			// screen is replaced by "Quest"; in the first scene the navigator is left alone, but
			// the lobby still ends.
			if (!Bellero.Yatagarasu.Navigator.IsFirstScene)
			{
				Bellero.Yatagarasu.Navigator.RemovePrevious();
				Bellero.Yatagarasu.Navigator.RemovePrevious();
				Bellero.Yatagarasu.Navigator.Replace("Quest");
			}
			IsNowLobby = false;
        }

        public void OnToBattle(ToBattleArgument Argument)
        {
            if (isLeavingLobby)
            {
                // Any pending confirmation dialog is closed so it cannot fire after the battle has
                // begun.
                UIMessageBox.Instance.Close();
            }
            // 割り込みを拒否する
            isLeavingLobby = true;
            // Clearing this makes the later OnEndProcess, OnDeleteRoom and OnDisconnected calls do
            // nothing once the battle starts.
            IsNowLobby = false;
            BattleStartup.StartMultiBattle();
        }

        public void OnDeleteRoom(DeleteRoomArgument Argument)
        {
            if (!IsNowLobby)
            {
                return;
            }
            // A pending dialog is closed before the delete notice so only one message box is
            // shown.
            if (isLeavingLobby)
            {
                UIMessageBox.Instance.Close();
            }
            OnDeleteLobby();
        }

        public void OnDisconnected()
        {
            if (!IsNowLobby)
            {
                return;
            }
            if (isLeavingLobby)
            {
                UIMessageBox.Instance.Close();
            }
            // The lobby screen is left first, and then the disconnect notice is shown.
            OnEndProcess();
            UIMessageBox.Instance.Ok(string.Empty, keyDisconnectLobby, "Label_MessageBox_Ok", delegate (UIMessageBox.Selected selected)
            {
            }, UIMessageBox.Selected.No, null, true);
        }

        /// <summary>
        /// Per-player state for one lobby slot; entries stay in listPlayerInfo in join order.
        /// </summary>
        private class ParticipatingPlayerInfo
        {
            /// <summary>
            /// Slot index into the view arrays, or -1 after its player has been moved out of that
            /// slot.
            /// </summary>
            public int IndexInView;

            private GameObject refModelObject;

            public long UserId
            {
                get
                {
                    // Read from UserData, so it needs UserData to be set first.
                    return this.UserData.UserId;
                }
            }

			public GameObject RefModelObject
            {
                get
                {
                    return this.refModelObject;
                }
                set
                {
                    this.refModelObject = value;
                    this.RefModelLoader = this.refModelObject.GetComponent<MultiBattleCharacterLoader>();
                }
            }

			public MultiBattleCharacterLoader RefModelLoader
            {
                get;
                private set;
            }

            public IBattleLobbyUserData UserData;

            public long VoiceSetId;

            /// <summary>
            /// Counts successful model-load callbacks for this player across all of its loaders;
            /// the entry voice is played when the count reaches 2.
            /// </summary>
            public int ModelLoadedState;
        }
	}
}
