/*
 * Cycles through a list of NGUI widgets as a self-replaying tween, cross-fading from one widget to
 * the next according to from and to. Awake does a first advance and registers that same advance as
 * the finished callback, so every completed tween moves currentIndex one step with wraparound and
 * plays again. OnUpdate lerps from→to and writes through the value property. That property sets
 * the current widget's alpha and gives the previous widget the complement, or zero in FastOut
 * mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// UIWidgetのリスト内の要素のalphaを順に0→1-alpha→0に変更し続けるUITweener
    /// 指定したリスト内の要素のalphaを順に変更し続けてくれます。
    /// </summary>
    public class AlphaSwitchingController : UITweener
    {
        /// <summary>
        /// 切り替え方による分類
        /// </summary>
        public enum SwitchingType
        {
            Normal, //通常の切り替え方
            FastOut, //切り替え時に古いアルファ値を瞬間的に0にする
        }

        /// <summary>
        /// 切り替えタイプ
        /// </summary>
        public SwitchingType SwitchType = SwitchingType.Normal;

        /// <summary>
        ///有効にしたいウィジェットのリスト
        /// </summary>
        [SerializeField]
        private List<UIWidget> widgetList;

        /// <summary>
        /// 有効にしたいウィジェットのリストの要素番号
        ///</summary>
        private int currentIndex;

        /// <summary>
        /// 切り替え前のアルファ値を変更するために使用
        ///</summary>
        private int oldIndex;

        [Range(0f, 1f)]
        public float from = 1f;

        [Range(0f, 1f)]
        public float to = 1f;

        public float value
        {
            get { return widgetList[currentIndex].alpha; }

            set
            {
                // The previous widget is written first so that when both indices are equal, as
                // after Restart or with a single widget, the current write below wins and that
                // widget ends at value rather than 1 - value.
                widgetList[oldIndex].alpha = this.getOldValue(1f - value);
                widgetList[currentIndex].alpha = value;
            }
        }

        /// <summary>
        /// アニメーション中の値を決定する
        /// アニメーション中は毎フレーム実行される
        /// </summary>
        /// <param name="factor">進捗</param>
        /// <param name="isFinished">アニメーション終了か否か</param>
        protected override void OnUpdate(float factor, bool isFinished)
        {
            // factor runs from 0 to 1 over the tween; with from 0 and to 1, halfway gives value
            // 0.5 and, in Normal mode, the old widget 1 - 0.5 = 0.5.
            value = Mathf.Lerp(from, to, factor);
        }

        /// <summary>
        /// アニメーション開始地点を現在の値で設定する
        /// </summary>
        public override void SetStartToCurrentValue()
        {
            from = value;
        }

        /// <summary>
        /// アニメーション終了地点を現在の値で設定する
        /// </summary>
        public override void SetEndToCurrentValue()
        {
            to = value;
        }

        public void Awake()
        {
            OnAnimationFinished();
            SetOnFinished(new EventDelegate(OnAnimationFinished));
            // Tween time follows Time.timeScale, so slowing or pausing the game through the time
            // scale also slows or pauses the switching.
            ignoreTimeScale = false;
        }

        /// <summary>
        /// アニメーションを次のものに切り替える時の処理
        /// </summary>
        private void OnAnimationFinished()
        {
            oldIndex = currentIndex;
            // Wraps past the end: with 3 widgets, index 2 becomes 3 and Mathf.Repeat(3, 3) gives
            // 0; with one widget the index stays 0.
            currentIndex = (int)Mathf.Repeat(++currentIndex, widgetList.Count);
            ResetToBeginning();
            PlayForward();
        }

        /// <summary>
        /// アニメーションを始める
        /// </summary>
        public void StartAnimation()
        {
            Restart();
        }

        /// <summary>
        /// アニメーションをリセットして作り直す
        /// </summary>
        public void Restart()
        {
            foreach (var widget in widgetList)
            {
                widget.alpha = 0f;
            }
            currentIndex = 0;
            oldIndex = 0;
            value = 1f;
            ResetToBeginning();
            PlayForward();
        }

        /// <summary>
        /// リストに対象を追加する
        /// </summary>
        public void Add(UIWidget widget)
        {
            widgetList.Add(widget);
        }

        /// <summary>
        /// リストから対象を削除する
        /// </summary>
        public void Remove(UIWidget widget)
        {
            if (widgetList.Remove(widget))
            {
                if (widgetList.Count > 0)
                {
                    Restart();
                }
                else
                {
                    // With nothing left the component is disabled, so Unity stops the per-frame
                    // tween updates that would index the empty list.
                    enabled = false;
                }
            }
        }

        /// <summary>
        /// 現在のアニメーションを指定の要素番号まで進める
        /// </summary>
        public void SetCurrentIndex(int index)
        {
            if (index < widgetList.Count)
            {
                currentIndex = index;
                // The old index is the next element, wrapping: with 3 widgets and index 2 it is 0;
                // value 1 then gives the old widget alpha 0 in either mode.
                oldIndex = (int)Mathf.Repeat(currentIndex + 1, widgetList.Count);
                value = 1f;
            }
        }

        /// <summary>
        /// 切り替え時の古いアルファ値を決めるメソッド
        /// </summary>
        private float getOldValue(float value)
        {
            switch (SwitchType)
            {
                case SwitchingType.FastOut:
                    return 0f;

                default:
                    return value;
            }
        }
    }
}
