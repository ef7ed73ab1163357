/*
 * Shows and hides a list of GameObjects on a timer counted from when the component is enabled.
 * OnEnable resets the shared elapsed time, marks every entry pending and hides each object, then
 * lets Update run. Each frame, Update shows a pending entry's object once elapsed time reaches
 * activateDelay, and retires the entry once it reaches activateDelay plus duration.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// 有効無効切り替えのスケジュールを有効化する
    /// </summary>
    public class EnableScheduler : MonoBehaviour
    {
        /// <summary>
        /// Set in the inspector; Reset and Update index it and each refObject without null checks,
        /// so every entry needs a reference.
        /// </summary>
        [SerializeField]
        List<Subject> SubjectList;

        [System.Serializable]
        public class Subject
        {
            /// <summary>
            /// Example: a delay of 1 and a duration of 2 show the object at 1 s elapsed and retire
            /// the entry at 3 s.
            /// </summary>
            public float activateDelay;
            public float duration;
            public GameObject refObject;
            /// <summary>
            /// Cleared once the entry retires, so later frames skip it until Reset sets it again.
            /// </summary>
            bool isEnable = true;
            public bool isLoop = true;

            public bool IsEnable
            {
                get {
                    return isEnable;
                }
                set {
                    isEnable = value;
                }
            }
        }

        bool isPlay;
        
        float delta;

        void Update()
        {
            if ( !isPlay ) return;

            delta += Time.deltaTime;

            for ( int i = 0; i < SubjectList.Count; i++ ) {
                var subject = SubjectList[i];

                // 消去した要素はいじらない
                if ( !subject.IsEnable ) continue;

                // 有効時の処理
                if ( subject.refObject.activeSelf ) {
                    // 終了判定
                    
                    if ( delta >= subject.activateDelay + subject.duration ) {
                        // Stopping depends only on the last list entry retiring; any earlier entry
                        // still pending at that point is no longer updated.
                        if ( i == SubjectList.Count - 1 ) {
                            isPlay = false;
                        }

                        subject.IsEnable = false;

                        // Looping entries retire but keep their object active; only non-looping
                        // ones are hidden here.
                        if ( subject.isLoop ) continue;

                        subject.refObject.SetActive( false );

                    }
                }
                // 無効時の処理
                else if ( !subject.refObject.activeSelf ) {
                    // 有効判定
                    if ( delta >= subject.activateDelay ) {
                        subject.refObject.SetActive( true );
                    }
                }
            }
        }

        void OnEnable()
        {
            Reset();
            Play();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Reset()
        {
            delta = 0;
            for ( int i = 0; i < SubjectList.Count; i++ ) {
                var subject = SubjectList[i];
                subject.IsEnable = true;
                subject.refObject.SetActive( false );
            }
        }

        /// <summary>
        /// スケジューリングスタート
        /// </summary>
        public void Play()
        {
            isPlay = true;
        }
    }
}
