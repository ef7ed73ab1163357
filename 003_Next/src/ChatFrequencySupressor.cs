/*
 * Rate-limits chat sends with a per-frame cooldown. A successful IsChatEnable call adds
 * SupressDuration seconds to a counter, Update drains that counter by the frame time, and further
 * calls fail until it is back at zero.
 */
using UnityEngine;

namespace Next
{
    /// <summary>
    /// チャット頻度抑制
    /// </summary>
    public class ChatFrequencySupressor : MonoBehaviour
    {
        #region プロパティ

        #region 頻度抑制時間

        /// <summary>
        /// 頻度抑制時間
        /// </summary>
        public static float SupressDuration = 0.2f;
        #endregion

        #region インスタンス
        /// <summary>
        /// インスタンス
        /// </summary>
        public static ChatFrequencySupressor Instance
        {
            get;
            private set;
        }
        #endregion

        #endregion

        #region privateメンバ

        private float supressCount = 0;

        #endregion

        #region privateメソッド

        void Awake()
        {
            // Instance points at whichever component woke most recently, and callers reach the
            // cooldown through it.
            Instance = this;
        }

        /// <summary>
        /// 更新処理
        /// </summary>
		void Update()
		{
            UpdateSupressCount();
		}

        void UpdateSupressCount()
        {
            // The subtraction below can overshoot past zero, and this clamps it on the following
            // frame. A call made between those two frames may therefore see a small negative
            // value, which still passes the check.
            if (this.supressCount <= 0)
            {
                this.supressCount = 0;
            }
            
            if(this.supressCount > 0)
            {
                this.supressCount -= Time.deltaTime;
            }
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// チャット可能かチェック
        /// </summary>
        public bool IsChatEnable()
        {
            if(this.supressCount > 0) { return false; }

            this.supressCount += ChatFrequencySupressor.SupressDuration;

            return true;
        }
       
        #endregion

    }
}
