/*
 * Turns character enchant changes into floating label popups. Each character gets
 * CharacterEnchantObserver objects that Update ticks every frame. Each front party member gets one
 * on its model and one on its face icon, and enemies are added as the enemy list grows. An
 * observer calls back with a transform, the callback turns it into a world position and queues an
 * EnchantLabelInfo, and DrawReserveEnchantLabel shows at most one queued label per position at a
 * time, each locking its spot for one second.
 */
using Next;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Next.BattleViewUtility;

namespace Next
{
    public class EnchantLabelPopupCreator : MonoBehaviour
    {
        /// <summary>
        /// Template instantiated for each label; it must carry UiEnchantLabelPopup, which
        /// EnchantLabelInfo fetches after instantiating.
        /// </summary>
        [SerializeField]
        public GameObject PrefabInstantBattleView;

        // ポップアップの高さ
        private const float popupAddHieght = 1.0f;

        //エンチャントポップアップの監視オブジェクトリスト
        private List<CharacterEnchantObserver> effectObserver = new List<CharacterEnchantObserver>();

        //予約しているエンチャントポップアップ情報のレスト
        private List<EnchantLabelInfo> enchantLabelReserve = new List<EnchantLabelInfo>();

        //表示しているエンチャントポップアップ情報のレスト
        private List<EnchantLabelInfo> enchantLabelDrawing = new List<EnchantLabelInfo>();

        //何体の敵の監視を追加したか
        int registerEnemyCount = 0;

        public static EnchantLabelPopupCreator Instance { get; protected set; }


        private void Awake()
        {
            Instance = this;
        }

        private void Start()
        {
            StartCoroutine(InitializePlayerObserver());
        }

        private void Update()
        {
            // Enemies are registered, then observers ticked, then queued labels drawn, so a label
            // queued by an observer can appear in the same frame.
            TryRegistEnemyObserver();

            foreach (var observer in effectObserver)
            {
                observer.Update();
            }

            DrawReserveEnchantLabel();
        }

        /// <summary>
        /// 予約しているステータス変化ラベルの表示
        /// </summary>
        private void DrawReserveEnchantLabel()
        {
            //例約の表示
            foreach (var enchant in enchantLabelReserve)
            {
                //すでに表示されているなら飛ばし
                if (enchantLabelDrawing.Find(en => Next.BattleViewUtility.UIWidgetExtenstions.IsEquarlPosition(en.Position, enchant.Position)) != null)
                {
                    continue;
                }

                // Creating the label starts its one second lock, so the RemoveAll below drops it
                // from the reserve; a skipped entry keeps a zero timer and stays queued.
                enchant.CreateEnchantLabelPopup();
                enchantLabelDrawing.Add(enchant);
            }

            //ロック解除されたら予約リストから消去
            enchantLabelReserve.RemoveAll(en => en.IsDrawLock);

            // The lock ticks in the creation frame too; an entry leaves the drawing list once its
            // timer reaches zero, freeing the spot for the next queued label.
            foreach (var enchant in enchantLabelDrawing)
            {
                enchant.Update();
            }

            //ロックを解除してから廃棄
            enchantLabelDrawing.RemoveAll(en => !en.IsDrawLock);
        }

        /// <summary>
        /// プレイヤー側の監視型エフェクトを初期化する。
        /// </summary>
        private IEnumerator InitializePlayerObserver()
        {
            // Checks once per frame until player status is set up, since the arrays read below
            // depend on it.
            while (!BattleViewData.ToReadInstance.IsSetupPlayerStatus)
            {
                yield return null;
            }

            for (int i = 0; i < Constant.PartyFrontNumMax; i++)
            {
                // Each front slot gets two observers on the same status: the model callback
                // projects the model's position, while the face icon callback uses the icon's
                // world position directly.
                RegistEffectCreator(BattleViewData.Instance.PlayerStatusArray[i], BattleViewData.Instance.PlayerModelTransArray[i], CreateEnchantLabelPopupOnModel);
                RegistEffectCreator(BattleViewData.Instance.PlayerStatusArray[i], UiBattleReferenceHolder.GetFaceIconTransRef(i), CreateEnchantLabelPopup);
            }
        }

        /// <summary>
        /// まだ生成してない敵の監視を初期化する。
        /// </summary>
        private void TryRegistEnemyObserver()
        {
            // Only indices from registerEnemyCount upward are registered, so each enemy is
            // observed once as long as the list only grows. Example: with 3 registered and the
            // list now at 5, indices 3 and 4 are registered.
            int curEnemyCount = BattleViewData.Instance.EnemyStatusList.Count;

            //変わっていないなら早期打ち切り
            if (curEnemyCount <= registerEnemyCount)
            {
                return;
            }

            //新しい敵分のみ段追加
            for (int i = registerEnemyCount; i < curEnemyCount; i++)
            {
                // The model transform is taken at the same index as the status.
                RegistEffectCreator(BattleViewData.Instance.EnemyStatusList[i], BattleViewData.Instance.EnemyModelTransList[i], CreateEnchantLabelPopupOnModel);
            }

            //更新
            registerEnemyCount = curEnemyCount;
        }

        /// <summary>
        /// 指定キャラステータス監視のノーティファイ登録を行う。
        /// </summary>
        private void RegistEffectCreator(CharacterStatus Status, Transform EnchantTrans, CharacterEnchantObserver.EnchantNotify Nortify)
        {
            CharacterEnchantObserver observer = new CharacterEnchantObserver();
            observer.Initialize(Status, Nortify, EnchantTrans);
            effectObserver.Add(observer);
        }

        /// <summary>
        /// エンチャントのポップアップを生成する。
        /// </summary>
        private void CreateEnchantLabelPopup(CharacterEnchant Enchant, Vector3 SetPos)
        {
            EnchantLabelInfo labelInfo = new EnchantLabelInfo();
            labelInfo.Initialize(PrefabInstantBattleView, Enchant, SetPos, transform);
            enchantLabelReserve.Add(labelInfo);
        }

        /// <summary>
        /// 変化したキャラの座標にポップアップを追加する。
        /// </summary>
        private void CreateEnchantLabelPopup(CharacterEnchant Enchant, Transform EnchantTrans)
        {
            // The face icon is a UI transform, so its world position is used unchanged.
            CreateEnchantLabelPopup(Enchant, EnchantTrans.position);
        }

        /// <summary>
        /// モデルの座標～にポップアップを追加する
        /// </summary>
        private void CreateEnchantLabelPopupOnModel(CharacterEnchant Enchant, Transform EnchantTrans)
        {
            // A missing model transform produces no popup.
            if (EnchantTrans == null)
            {
                return;
            }

            // Raises the model's local position by popupAddHieght and projects it through the
            // battle 3D camera. The result is then converted from this creator's local space into
            // world space, since labels are placed by world position.
            Vector3 enchantPosition = EnchantTrans.localPosition + Vector3.up * popupAddHieght;
            Vector3 screenPosition = BattleUtility.GetPositionToScreen(BattleUtility.Instance.Battle3DMainCamera, enchantPosition);
            screenPosition = transform.TransformPoint(screenPosition);
            CreateEnchantLabelPopup(Enchant, screenPosition);
        }

        /// <summary>
        /// インスタンスのエンチャントポップアップを生成する。
        /// </summary>
        public GameObject CreateInstantView(Vector3 SetWorldPos)
        {
            // Places an instance at a world position under this creator; labels from the reserve
            // list use EnchantLabelInfo's own version, which parents to the stored Parent instead.
            GameObject instance = GameObject.Instantiate(PrefabInstantBattleView);

            instance.transform.parent = transform;
            instance.transform.position = SetWorldPos;
            instance.transform.localScale = Vector3.one;

            return instance;
        }

        /// <summary>
        /// ステータス変化ラベルの表示情報
        /// </summary>
        public class EnchantLabelInfo
        {
            public GameObject Prefab;
            public CharacterEnchant Enchant;
            /// <summary>
            /// World position, compared between entries for the one-label-per-spot rule and used
            /// when the label is created.
            /// </summary>
            public Vector3 Position;
            public Transform Parent;
    
            //表示ロックタイム
            static readonly float DrawLoackTime = 1.0f;
            float drawLockTime;
            /// <summary>
            /// False until CreateEnchantLabelPopup starts the one second timer; the creator uses
            /// this to tell shown entries from waiting ones.
            /// </summary>
            public bool IsDrawLock
            {
                get { return drawLockTime > 0; }
            }

            /// <summary>
            /// パラメータのセットし初期化を行う。
            /// </summary>
            public void Initialize(GameObject SetPrefab, CharacterEnchant SetEnchant, Vector3 SetPos, Transform SetParent)
            {
                this.Prefab = SetPrefab;
                this.Enchant = SetEnchant;
                this.Position = SetPos;
                this.Parent = SetParent;
            }

            public void Update()
            {
                if (IsDrawLock)
                {
                    drawLockTime -= Time.deltaTime;
                }
            }

            /// <summary>
            /// エンチャントのポップアップを作成する。
            /// </summary>
            public void CreateEnchantLabelPopup()
            {
                GameObject instance = CreateInstantView(Position);
                UiEnchantLabelPopup enchantLabel = instance.GetComponent<UiEnchantLabelPopup>();
                enchantLabel.SetEnchantLabel(Enchant);
                // Specific enchants also turn on the specific icon.
                if (Enchant.IsSpecific)
                {
                    enchantLabel.TurnOnSpecificIcon();
                }

                drawLockTime = DrawLoackTime;
            }

            /// <summary>
            /// インスタンス化～ワールド座標の決定まで行う
            /// </summary>
            public GameObject CreateInstantView(Vector3 SetWorldPos)
            {
                GameObject instance = GameObject.Instantiate(Prefab);

                // Parent is set first, then the world position and a unit local scale.
                instance.transform.parent = Parent;
                instance.transform.position = SetWorldPos;
                instance.transform.localScale = Vector3.one;

                return instance;
            }
        }
    }
}
