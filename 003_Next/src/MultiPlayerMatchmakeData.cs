/*
 * Keeps the lobby's matchmade users in static lists that outlive any one instance, and other code
 * reads them through the static getters. On Start the component waits for the realtime battle
 * connection and registers for its callbacks. It then rebuilds userList from the server's current
 * users, requests the character form list and waits for the reply before setting IsInitialized.
 * Add and remove callbacks keep userList and the per-user message anchors in step, battle win
 * reports collect in battleWinUserList, and a disconnect or room deletion clears the user and win
 * lists. battleUserList is a separate copy taken by RegistBattleUserList.
 */
using Model.Master;
using Network;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static RealtimeCommunication.Battle.BattleWorks;
using RealtimeCommunication.Battle;

namespace Next
{
    /// <summary>
    /// <para>マルチプレイヤーでマッチメイクしたユーザーの一時データを格納するクラス</para>
    /// <para>usertListに“マッチメイクしたユーザーのユーザーデータ”を格納する　このデータはそのリストに終始依存する</para>
    /// </summary>
    public class MultiPlayerMatchmakeData : MonoBehaviour, IGetParsedCharacterFormListListener, IListener,IDisconnectedListener, IBattleWinListener,IAddUserListener,IRemoveUserListener,IDeleteRoomListener,IYourHostListener ,IConnectedListener
    {
        /// <summary>
        /// Raised after the user is already in userList, so a handler sees the new count.
        /// </summary>
        public Action<IBattleLobbyUserData> AddUserListener;
        /// <summary>
        /// Raised before the user is removed, so a handler can still look the user up by id and see
        /// the old count.
        /// </summary>
        public Action<long, IBattleLobbyUserData> RemoveUserListener;


        /// <summary>
        /// Per-instance map from user id to the anchor that user's chat messages appear under.
        /// Unlike the static lists below, it starts empty in each new instance until the user list
        /// is rebuilt.
        /// </summary>
        private Dictionary<long, Transform> userMessageAnchorList = new Dictionary<long, Transform>();
        /// <summary>
        /// Static, so the users survive the destruction of this component and are seen by a later
        /// instance's Awake.
        /// </summary>
        private static List<IBattleLobbyUserData> userList = new List<IBattleLobbyUserData>();
        /// <summary>
        /// Copy of userList taken by RegistBattleUserList; later joins and leaves do not change it.
        /// </summary>
        private static List<IBattleLobbyUserData> battleUserList = new List<IBattleLobbyUserData>();
        private static List<BattleWinArgument> battleWinUserList = new List<BattleWinArgument>();

        [SerializeField]
        private Transform[] refMessageAnchor = default;

        private static List<ParsedCharacterForm> listCharacterForm;
        private bool isReceivedUnitList = false;

        /// <summary>
        /// OnYourHost can later set IsHost true, while IsRoomCreateUser changes only when
        /// CheckMyUserHost reads the local user's host flag.
        /// </summary>
        public static bool IsHost { get; private set; }
        public static bool IsRoomCreateUser { get; private set; }

        /// <summary>
        /// The code treats the first entry of userList as the local user.
        /// </summary>
        public static readonly int MyUserIndex = 0;

        public static bool IsInitialized { get; private set; }

        public static bool IsDataLoaded
        {
            get
            {
                // listCharacterForm is static, so once loaded this stays true for later instances
                // too.
                return listCharacterForm != null;
            }
        }

        /// <summary>
        /// <para>指定したINデックス番号に一致する″マッチメイクしたユーザーのBattleLobbyUserDataデータ″を取得する</para>
        /// </summary>
        /// <param name="Index">INデックス</param>
        public static IBattleLobbyUserData GetUserData(int Index)
        {
            // An index at or past the end gives null instead of an exception.
            if (Index >= userList.Count)
            {
                return null;
            }
            return userList[Index];
        }

        /// <summary>
        /// <para>マッチメイクしたユーザーのうち自分自身のUserDataを取得する</para>
        /// </summary>
        public static IBattleLobbyUserData GetMyUserData()
        {
            return GetUserData(MyUserIndex);
        }

        /// <summary>
        /// <para>マッチメイクしたユーザーのうちIsHostが0以外のUserDataを取得する</para>
        /// </summary>
        public static IBattleLobbyUserData GetHostUserData()
        {
            // Gives the first user whose IsHost is nonzero, or null when there is none.
            return userList.Find((user) => user.IsHost != 0);
        }

        /// <summary>
        /// <para>指定したユーザーIDに一致する″マッチメイクしたユーザーのUserDataデータ″を取得する</para>
        /// </summary>
        /// <param name="UserId">ユーザーID</param>
        public static IBattleLobbyUserData GetUserDataByUserId(long UserId)
        {
            return userList.Find((user) => user.UserId == UserId);
        }

        /// <summary>
        /// <para>マッチメイクした人数を取得する</para>
        /// </summary>
        public static int GetMatchmakedCount()
        {
            return userList.Count;
        }



        public static IBattleLobbyUserData GetBattleUserData(int Index)
        {
            if (Index >= battleUserList.Count)
            {
                return null;
            }
            return battleUserList[Index];
        }

        public static IBattleLobbyUserData GetBattleUserDataByUserId(long UserId)
        {
            return battleUserList.Find((user) => user.UserId == UserId);
        }

        public static int GetBattleUserCount()
        {
            return battleUserList.Count;
        }



        public static int GetMatchmakedUserIndex(long UserId)
        {
            for (int i = 0; i < GetMatchmakedCount(); i++)
            {
                if (userList[i].UserId == UserId)
                {
                    return i;
                }
            }
            // Returns -1 when the id is not in userList; positions shift down when an earlier user
            // is removed.
            return -1;
        }



        public static ParsedCharacterForm GetLeaderCharacterForm(IBattleLobbyUserData User)
        {
            // The first party member counts as the leader. The character forms must already be
            // loaded (IsDataLoaded), and the result is null when no form has that id.
            long leaderCharaFormId = User.Party[0].CharacterFormId;
            return listCharacterForm.Find((form) => form.Id == leaderCharaFormId);
        }

        public static ParsedCharacterForm GetPlayerCharacterForm(IBattleLobbyUserData User)
        {
            return listCharacterForm.Find((form) => form.Id == User.CharacterFormId);
        }

        /// <summary>
        /// マッチメイクした全ユーザーの「バトル勝利報告」が完了したかどうか
        /// </summary>
        public static bool IsAllUserBattleWin()
        {
            // Every user still matchmade must have a report of its own; repeated reports and those
            // of users who have left do not count. battleWinUserList is cleared only on reset.
            if (!userList.TrueForAll((user) => battleWinUserList.Exists((win) => win.UserId == user.UserId)))
            {
                // With no matchmade users, TrueForAll holds on the empty list and the method
                // returns true.
                return false;
            }

            return true;
        }


        private void Awake()
        {
            IsInitialized = false;

            // Made by code when no scene wires them: one message anchor a member, each with the
            // child that stamps are put on.
            if (refMessageAnchor == null)
            {
                refMessageAnchor = new Transform[Constant.MultiBattlePartyNumMax];
                for (int i = 0; i < refMessageAnchor.Length; i++)
                {
                    Transform stamp = null;
                    ChildObjects.FindOrCreate(this, ref refMessageAnchor[i], "MessageAnchor" + i);
                    ChildObjects.FindOrCreate(refMessageAnchor[i], ref stamp, "Stamp");
                }
            }

            // Runs before Start's connection wait, so it copies whatever userList still holds from
            // an earlier instance, which may be empty.
            RegistBattleUserList();
        }

        private void Start()
        {
            StartCoroutine(Initialize());
        }

        private void OnDestroy()
        {
            BattleWorks.Methods.RemoveCallbackTarget(this);
            IsInitialized = false;
        }

        private IEnumerator Initialize()
        {
            // Polls once a frame with no time limit.
            while (!BattleWorks.Methods.IsConnecting()) 
            { 
                yield return null; 
            }

            // Callbacks are registered only once connected; OnDestroy and ResetMatchmakeUserData
            // unregister them.
            BattleWorks.Methods.AddCallbackTarget(this);

            InitializeMatchmakingUserList();

            yield return StartCoroutine(LoadMaster());

            // Set only after the connection, the user snapshot and the character form list are all
            // in place.
            IsInitialized = true;
        }

        private void InitializeMatchmakingUserList()
        {
            userList.Clear();
            // Both collections are rebuilt from the server's current users, so anchors are handed
            // out again in that order and the first user gets refMessageAnchor[0].
            userMessageAnchorList.Clear();
            foreach (var user in BattleWorks.Methods.GetUserData())
            {
                AddUser(user);
            }

            CheckMyUserHost();
        }

        private void AddUser(IBattleLobbyUserData UserData)
        {
            // すでに最大人数に達しているなら処理はスキップする
            if (userList.Count >= Constant.MultiBattlePartyNumMax)
            {
                // A user past the limit is dropped without notice, and AddUserListener is not
                // called.
                return;
            }

            // ここでListに入れるのはマッチングに成功したプレイヤー（UserData）
            // その際それぞれの人数によって、ユーザーのMessageAnchor座標を残しておく
            userList.Add(UserData);
            // The anchor is the first refMessageAnchor slot not held by another user. The
            // MultiBattlePartyNumMax check above only keeps a free slot available if
            // refMessageAnchor has at least that many elements. Dictionary.Add
            // throws if the same UserId is added twice, and that happens after userList.Add, so a
            // duplicate leaves the two collections out of step.
            userMessageAnchorList.Add(UserData.UserId, Array.Find(refMessageAnchor, (anchor) => !userMessageAnchorList.ContainsValue(anchor)));

            if (AddUserListener != null)
            {
                AddUserListener(UserData);
            }
        }

        private void RemoveUser(long UserId)
        {
            IBattleLobbyUserData user = GetUserDataByUserId(UserId);
            if (user == null)
            {
                return;
            }

            if (RemoveUserListener != null)
            {
                RemoveUserListener(UserId, user);
            }

            // Removing a user frees its anchor for a user added later, and the remaining users
            // keep their slots.
            userMessageAnchorList.Remove(UserId);
            // userList keeps its order: with users 10, 20 and 30, removing 20 moves 30 to index 1.
            // GetMatchmakedUserIndex then reports 1 for user 30, while its anchor stays the same.
            userList.RemoveAll((node) => node.UserId == UserId);
        }

        // 切断された時呼ばれる
        public void ResetMatchmakeUserData()
        {
            // After this no further add, remove or win callbacks reach this instance;
            // battleUserList and userMessageAnchorList keep their contents.
            RealtimeCommunication.Battle.BattleWorks.Methods.RemoveCallbackTarget(this);
            userList.Clear();
            battleWinUserList.Clear();
        }

        public Transform GetMessageAnchor(long UserId, Constant.ChatCategory Category)
        {
            // A user with no anchor falls back to the first slot.
            Transform anchor = userMessageAnchorList.ContainsKey(UserId) ? userMessageAnchorList[UserId] : refMessageAnchor[0];

            if (Category == Constant.ChatCategory.Stamp)
            {
                // Stamps go to the anchor's first child, which is the Stamp object when Awake
                // built the anchors by code.
                return anchor.GetChild(0);
            }

            return anchor;
        }

        /// <summary>
        ///  Main-Formationシーンの初期化時呼ばれる
        /// </summary>
        public void RegistBattleUserList()
        {
            // まず今のユーザー配列を作る
            battleUserList.Clear();
            battleUserList.AddRange(userList);

            // 自分自身をホストにするかの判定
            CheckMyUserHost();
        }

        private IEnumerator LoadMaster()
        {
            // The reply arrives through OnGetParsedCharacterFormList, which sets
            // isReceivedUnitList and ends the wait below.
            RequestHelper.GetParsedCharacterFormList(this, null, new RequestOption[0]);

            while (!isReceivedUnitList)
            {
                yield return null;
            }
        }

        private void CheckMyUserHost()
        {
            IBattleLobbyUserData myUser = GetMyUserData();
            if (myUser == null)
            {
                IsHost = false;
                IsRoomCreateUser = false;
                return;
            }

            // For example, IsHost 1 on the first user makes IsHost and IsRoomCreateUser both true,
            // and no local user makes both false.
            IsHost = myUser.IsHost != 0;
            IsRoomCreateUser = IsHost;
        }







        #region 各Listenerイベント

        public void OnConnected()
        {
            Debug.Log("OnConnected");
            // A connection replaces the list with the server snapshot instead of merging it.
            InitializeMatchmakingUserList();
        }

        public void OnAddUser(AddUserArgument Argument)
        {
            AddUser(Argument.UserData);
        }

        public void OnRemoveUser(RemoveUserArgument Argument)
        {
            Debug.Log($"OnRemove is Called - userId:{Argument.UserId}, userCount:{GetMatchmakedCount()}");

            RemoveUser(Argument.UserId);
        }

        public void OnDeleteRoom(DeleteRoomArgument Argument)
        {
            Debug.LogWarning("OnDeleteRoom is called");

            ResetMatchmakeUserData();
        }

        public void OnYourHost(YourHostArgument Argument)
        {
            Debug.Log("OnYourHost is called");

            // Only IsHost changes; IsRoomCreateUser keeps its value.
            IsHost = true;
        }

        public void OnDisconnected()
        {
            Debug.LogWarning("OnDisconnected is called");

            ResetMatchmakeUserData();
        }

        public void OnBattleWin(BattleWinArgument Argument)
        {
            // Every report is appended, repeats included, and IsAllUserBattleWin matches them by
            // UserId.
            battleWinUserList.Add(Argument);
        }

        #endregion

        #region サーバーから情報を受け取//

        public void OnGetParsedCharacterFormList(List<ParsedCharacterForm> List)
        {
            // The list reference itself is stored and shared by all instances through the static
            // field.
            listCharacterForm = List;
            isReceivedUnitList = true;
        }
        #endregion
    }
}
