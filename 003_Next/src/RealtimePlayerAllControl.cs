/*
 * Keeps one child GameObject per realtime user under this object and decides each frame which of
 * them are hidden. A boot coroutine waits in turn for the shared game data, the user data, the
 * realtime connection and the town, then sets readyFlag; until then Update does nothing. Each
 * Update rebuilds the id-to-object map from child names and picks a filter from
 * PlayerShowFilterType and the town detail mode. It collects the ids that fail that filter into
 * hideList, then instantiates objects for users in the realtime list that have no child yet. Other
 * components query hideList through CheckHideList and look up children by name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Bellero;

namespace Next
{
    public class RealtimePlayerAllControl : MonoBehaviour
    {
        #region 定数

        /// <summary>
        /// Bit 0 marks detail mode and bit 1 marks action placement. SetShowFilter rewrites bit 0
        /// from the town's detail flag, so only bit 1 of the stored value decides anything.
        /// </summary>
        public enum ShowFilterType
        {
            SimpleDefault = 0, // 表示フィルタ(簡易/デフォルト)
            DetailDefault = 1, // 表示フィルタ(詳細/デフォルト)

            SimpleActionPlacementExp = 2, // 表示フィルタ(簡易/アクション配置)
            DetailActionPlacementExp = 3, // 表示フィルタ(詳細/アクション配置)
        }

        #endregion
        #region フィールド

        [SerializeField] private Town2 town = null;
        [SerializeField] private RealtimePlayerControl realtimePlayerObject = null;
        /// <summary>
        /// Outer radius shared by the three distance filters; players beyond it fail those filters.
        /// </summary>
        [SerializeField] private float sightDistance = 0.0f;
        /// <summary>
        /// Inner radius for the simple action placement filter; non-exempt players this close to
        /// the own player are hidden.
        /// </summary>
        [SerializeField] private float nearDistance = 0.0f;
        /// <summary>
        /// Inner radius used the same way by the detail default filter.
        /// </summary>
        [SerializeField] private float nearDistanceDetailMode = 0.0f;

        // 起動完了フラグ
        private bool readyFlag = false;

        // 町詳細モードのOldフラグ
        private bool oldTownDetailMode = false;

        // プレイヤー座標
        private Vector3? playerPosition = null;

        #endregion
        #region プロパティ

        /// <summary>
        /// Signature of the four ShowFilter methods: true shows the player with that id, whose
        /// object and position are passed in, and false puts the id into hideList.
        /// </summary>
        delegate bool showFilterDelegate(long id,GameObject gobj,Vector3 b);

        // プレイヤー辞書
        private Dictionary<long, GameObject> playerObjectDic = new Dictionary<long, GameObject>();

        // Yell中
        List<long> yellEntry = new List<long>();
        /// <summary>
        /// yellEntry holds ids admitted under the yell limit, and yellDone holds the overflow plus
        /// already-yelled ids; ShowFilter03 refills both each Update.
        /// </summary>
        List<long> yellDone = new List<long>();
        /// <summary>
        /// Threshold compared against yellEntry, both when admitting ids in ShowFilter03 and when
        /// deciding in Update whether yellDone is hidden.
        /// </summary>
        readonly int battleUserLimit = 15;

        // 非表示リスト
        List<long> hideList = new List<long>();

        // showFilter
        showFilterDelegate showFilter = null;

        /// <summary>
        ///   表示フィルタ
        /// </summary>
        public ShowFilterType PlayerShowFilterType;

        #endregion
        #region Unityメソッド

        void Awake()
        {
            if (Next.RealTimeDataControl.Instance != null)
            {
            }
        }

        // Use this for initialization
        void Start()
        {
            // Boot runs as a coroutine, so each wait below yields one frame instead of blocking
            // the main thread.
            StartCoroutine(realtimePlayerAllControlBoot());
        }

        /// <summary>
        /// 起動
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator realtimePlayerAllControlBoot()
        {
            // 各種の用意が出来るまで待機
            while (UniqueComponent<gv>.Instance == null ||
                   Next.RealTimeDataControl.Instance == null)
            {
                yield return null;
            }

            // ユーザーデータ準備完了まで待機
            while (UniqueComponent<gv>.Instance.UserData == null)
            {
                yield return null;
            }

            // RealTimeDataControl が生成されるかどうかのタイミングでUserDataが準備完了するとは限らないので再度実行
            while (Next.RealTimeDataControl.Instance == null)
            {
                yield return null;
            }

            // Reset to the simple default on every boot; SetShowFilter adds the detail bit later
            // if the town is in detail mode.
            PlayerShowFilterType = ShowFilterType.SimpleDefault;

            // リアルタイム通信開始
            Next.RealTimeDataControl.Instance.ShowDisconnectedMessageFlag(true);
            // The connection is polled, not awaited: the loop below yields every frame until
            // IsConnected reports true, with no time limit.
            Next.RealTimeDataControl.Instance.Connect(0, 0.0f);
            while (!Next.RealTimeDataControl.Instance.IsConnected())
            {
                yield return null;
            }

            // 町の準備完了まで待機
            while (!town.ReadyFlag)
            {
                yield return null;
            }

            // Only from here on does Update start rebuilding and filtering players.
            readyFlag = true;

            yield break;
        }

        // Update is called once per frame
        void Update()
        {
            if (!readyFlag) return;

            // プレイヤー辞書更新
            Dictionary<long, GameObject> data = new Dictionary<long, GameObject>();
            {
                long playerId;
                GameObject fieldPlayerChild;
                for (int i = 0; i < gameObject.transform.childCount; i++)
                {
                    fieldPlayerChild = gameObject.transform.GetChild(i).gameObject;
                    // Only children named with a numeric id count as players. createPlayer names
                    // each instance after its UserId, so it is picked up here from the next frame
                    // on. Dictionary.Add throws on a repeated key, so numeric names must stay
                    // unique among children.
                    if (long.TryParse(fieldPlayerChild.name, out playerId))
                    {
                        data.Add(playerId, fieldPlayerChild);

                        if (playerId == UniqueComponent<gv>.Instance.UserData.UserId)
                        {
                            // playerPosition keeps its last value when the own child is missing,
                            // so the filters go on using the previous position.
                            playerPosition = fieldPlayerChild.transform.position;
                        }
                    }
                }

                // Replacing the map with a fresh one drops entries for children destroyed since
                // the last frame.
                playerObjectDic = data;
            }

            // 非表示リスト初期化
            hideList.Clear();

            // yellクリア
            yellEntry.Clear();
            // Both lists are rebuilt from scratch each frame, so the limit check below reflects
            // only this frame's filter calls; only ShowFilter03 adds to them.
            yellDone.Clear();

            // フィルタ設定
            SetShowFilter(PlayerShowFilterType);

            // 表示・非表示
            if (playerPosition != null && showFilter != null)
            {
                // The pass is skipped until the own player has been seen at least once, because
                // the distance filters unbox playerPosition.
                foreach (KeyValuePair<long, GameObject> pair in playerObjectDic)
                {
                    // 表示フィルタ
                    if (!showFilter(pair.Key, pair.Value, pair.Value.transform.position))
                    {
                        hideList.Add(pair.Key);
                    }
                }
            }
            // Hides the overflow only once the entry count reaches the limit. Example: 16
            // situation players without YellFlag fill yellEntry to 16, and a 17th goes to
            // yellDone; 16 >= 15 and yellDone is non-empty, so that 17th is hidden. Players with
            // YellFlag set also land in yellDone and are hidden under the same condition.
            if (yellEntry.Count >= (battleUserLimit) && (yellDone.Count > 0))
            {
                hideList.AddRange(yellDone);
            }

            // プレイヤー生成
            {
                List<long> list = Next.RealTimeDataControl.Instance.GetUserList();
                if (list != null && list.Count > 0)
                {
                    // A new object joins playerObjectDic and the filtering only on the next
                    // Update, when the map is rebuilt from the children.
                    list.ForEach(
				        cid => {
					        if (!(playerObjectDic.ContainsKey (cid))) 
                            {
						        createPlayer (Next.RealTimeDataControl.Instance.GetUserData (cid), Town2.GetTownDetailModeFlag ());
					        }
				        }
			        );
                }
            }
        }



        #region フィルタ判定

        // 表示フィルタ(詳細/アクション配置)
        bool ShowFilter00(long id, GameObject gobj, Vector3 b)
        {
            // Detail action placement: the own player is always hidden, and others are shown when
            // TownUtility.Near reports them within sightDistance of the own position.
            if (id == UniqueComponent<gv>.Instance.UserData.UserId) return false;

            return TownUtility.Near((Vector3)playerPosition, b, sightDistance);
        }

        // 表示フィルタ(簡易/アクション配置)
        bool ShowFilter01(long id, GameObject gobj, Vector3 b)
        {
            // Simple action placement: the own player is always shown. Others are shown only when
            // Near holds at sightDistance but not at nearDistance, which leaves a ring around the
            // player.
            if (id == UniqueComponent<gv>.Instance.UserData.UserId) return true;

            if(!TownUtility.Near((Vector3)playerPosition, b, sightDistance))
            {
                return false;
            }

            return !TownUtility.Near((Vector3)playerPosition, b, nearDistance);
        }

        // 表示フィルタ(詳細/デフォルト)
        bool ShowFilter02(long id, GameObject gobj, Vector3 b)
        {
            // Detail default: the player selected in Town2 is always shown, even out of range.
            // Everyone else, the own player included, must pass the same ring test, using
            // nearDistanceDetailMode as the inner radius.
            if (id == Town2.GetSelectedPlayerId()) return true;

            if(!TownUtility.Near((Vector3)playerPosition, b, sightDistance))
            {
                return false;
            }

            return !TownUtility.Near((Vector3)playerPosition, b, nearDistanceDetailMode);
        }

        // 表示フィルタ(簡易/デフォルト)
        bool ShowFilter03(long id, GameObject gobj, Vector3 b)
        {
            // Simple default shows everyone and only tallies yell candidates: a user counts when
            // bit 0 of SituationNumber is set, and users with no RealTimeData are ignored.
            RealTimeData userData = RealTimeDataControl.Instance.GetUserData(id);

            if (userData != null)
            {
                if (( userData.UserData.SituationNumber & 1L ) != 0)
                {
                    if (userData.YellFlag == false)
                    {
                        // Because the test is <=, up to 16 ids (battleUserLimit + 1) enter
                        // yellEntry before further ones go to yellDone.
                        if (this.yellEntry.Count <= this.battleUserLimit)
                        {
                            this.yellEntry.Add(id);
                        }
                        else
                        {
                            this.yellDone.Add(id);
                        }
                    }
                    else
                    {
                        this.yellDone.Add(id);
                    }
                }
            }

            return true;
        }

        public void SetShowFilter( ShowFilterType type )
        {
            // The requested type's detail bit is overwritten from the town. In detail mode
            // SimpleActionPlacementExp (2) becomes 2 | 1 = 3, DetailActionPlacementExp; outside it
            // DetailDefault (1) becomes 1 & ~1 = 0, SimpleDefault.
            if (Town2.GetTownDetailModeFlag())
            {
                type |= ShowFilterType.DetailDefault;
            }
            else
            {
                type &= ~ShowFilterType.DetailDefault;
            }
                
            switch (type)
            {
                case ShowFilterType.SimpleDefault:
                    {
                        this.showFilter = ShowFilter03;
                        break;
                    }
                case ShowFilterType.DetailDefault:
                    {
                        this.showFilter = ShowFilter02;
                        break;
                    }
                case ShowFilterType.SimpleActionPlacementExp:
                    {
                        this.showFilter = ShowFilter01;
                        break;
                    }
                case ShowFilterType.DetailActionPlacementExp:
                    {
                        this.showFilter = ShowFilter00;
                        break;
                    }
                default:
                    {
                        // Values outside 0 to 3 leave no filter. Update then skips the visibility
                        // pass and the yell lists stay empty, so hideList stays empty.
                        this.showFilter = null;
                        break;
                    }
            }
        }

        #endregion

        #endregion
        #region 生成・破棄

        /// <summary>
        /// プレイヤー生成
        /// </summary>
        /// <param name="data"></param>
        public void createPlayer(RealTimeData data, bool detailFlag)
        {
            if (data != null)
            {
                // The template is cloned and activated. The clone's name becomes the user id,
                // which Update, GetPlayerGameObject and GetPlayerInfo rely on to map objects back
                // to users.
                GameObject playerObject = Instantiate(realtimePlayerObject.gameObject) as GameObject;
                playerObject.SetActive(true);
                playerObject.name = data.UserId.ToString();
                TownUtility.ChangeParent(playerObject.transform, gameObject.transform);
                RealtimePlayerControl ctrl = playerObject.GetComponent<RealtimePlayerControl>();
                // Initialize receives this manager and the detail flag passed in; Update passes
                // Town2's flag as it stands at creation time.
                if (ctrl != null) ctrl.Initialize(this, data, detailFlag);
            }
        }

        #endregion
        #region 検索

        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RealTimeData GetPlayerInfo(string name)
        {
            long id;
            // Non-numeric names return null without querying the realtime data.
            if (long.TryParse(name, out id))
            {
                return RealTimeDataControl.Instance.GetUserData(id);
            }
            return null;
        }

        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public GameObject GetPlayerGameObject(string name)
        {
            GameObject ret = null;
            // Linear scan over the children; the first child whose name matches exactly is
            // returned.
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                ret = gameObject.transform.GetChild(i).gameObject;
                if (ret.name.Equals(name))
                {
                    return ret;
                }
            }
            return null;
        }

        /// <summary>
		/// プレイヤーが生成されているならそのコントローラを返す
		/// </summary>
		/// <param name="name">Name.</param>
		public RealtimePlayerControl GetRealtimePlayerControl (string name)
		{
			GameObject ret = GetPlayerGameObject (name);
			if (ret != null) {
				return ret.GetComponent<RealtimePlayerControl> ();
			}
			return null;
		}

        /// <summary>
        /// 指定プレイヤーを停止状態にする
        /// </summary>
        /// <param name="name"></param>
        public void Stan(string name)
        {
            RealtimePlayerControl ctrl = GetRealtimePlayerControl(name);

            if (ctrl != null)
            {
                // Only navigation is disabled; the object stays in place and remains in the map.
                ctrl.NavigationCtrl.Enable(false);
            }
        }

        #endregion
        void changeModelMode(GameObject gobj)
        {
            if (gobj != null)
            {
                // The child's RealtimePlayerControl switches to the town's current detail flag;
                // children without that component are skipped.
                RealtimePlayerControl c = gobj.GetComponent<RealtimePlayerControl>();
                if (c != null)
                {
                    c.ChangePlayerObject(Town2.GetTownDetailModeFlag());
                }
            }
        }

        /// <summary>
        /// 詳細・簡易モデル切替
        /// </summary>
        public void ChangeModelMode()
        {
            // Existing players follow a change of the town's detail flag only through this loop;
            // new players get the flag when they are created.
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                changeModelMode(gameObject.transform.GetChild(i).gameObject);
            }
        }

        public Vector3 GetUserPosition()
        {
            if (playerPosition != null)
            {
                // Returns Vector3.zero until Update has found the own player's child at least
                // once.
                return (Vector3)playerPosition;
            }
            return Vector3.zero;
        }


        /// <summary>
        /// 指定のプレイヤーIDが非表示リストに含まれているか
        /// </summary>
        /// <returns></returns>
        public bool CheckHideList( long userId )
        {
            // Answers from the hide list of the most recent Update, because the list is cleared
            // and rebuilt each frame.
            return (hideList == null) ? false : hideList.Contains(userId);
        }

        /// <summary>
        /// コライダーの削除
        /// </summary>
        public void DeleteCharacterCollider()
        {
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                GameObject playerObject = gameObject.transform.GetChild(i).gameObject;
                if (playerObject != null)
                {
                    // The 2D collider is removed from each child that has a RealtimePlayerControl;
                    // other children are left alone.
                    RealtimePlayerControl realtimePlayer = playerObject.GetComponent<RealtimePlayerControl>();
                    if (realtimePlayer != null)
                    {
                        realtimePlayer.DeleteCollider2D();
                    }
                }
            }
        }

    }
}
