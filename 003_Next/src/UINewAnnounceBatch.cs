/*
 * Base for badge components. Awake caches the badge's UISprite, lets the subclass initialise, then
 * refreshes once, and Update refreshes every frame. Subclasses supply the show condition by
 * overriding isBatchDisp.
 */
using UnityEngine;

namespace Next
{
    public partial class UINewAnnounceBatch : MyMonoBehaviour
    {
        [SerializeField]
        protected GameObject batch;
        private UISprite batchSprite;

        /// <summary>
        /// 起動時の処理
        /// Batchを取得
        /// メソッドを呼び出す
        /// </summary>
        private void Awake()
        {
            // batch must be assigned in the Inspector before Awake, since its UISprite is fetched
            // here.
            batchSprite = batch.GetComponent<UISprite>();
            Initialize();
            UpdateBatch();
        }

        private void Update()
        {
            UpdateBatch();
        }

        /// <summary>
        /// Batchを表示する条件をサブクラスで初期化する
        /// </summary>
        virtual public void Initialize()
        {
        }

        /// <summary>
        /// BatchDialogを表示を行うかを判定する
        /// </summary>
        /// <returns>表示する場合はtrue</returns>
        virtual protected bool isBatchDisp()
        {
            // Without an override the condition is always false.
            return false;
        }
    }
}
