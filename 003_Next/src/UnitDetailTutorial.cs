/*
 * Shows the unit-detail explanation popup once. Start runs the tutorial only if this session has
 * not finished it and the introduction tutorial is done. Running checks saved progress, opens the
 * topic popup, records completion with Finish after the popup closes, then hides itself.
 */
using Bellero;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Model.Master;

namespace Next
{
    namespace Tutorial
    {
        //! ユニット詳細 解説チュートリアル //OptionalTutorial
        public sealed class UnitDetailTutorial : OptionalTutorial
        {

            //! 終了済みならtrue
            public static bool _IsDone = false;

            //! オーバーライド
            public override Constant.OptionalTutorial.Topic Topic
            {
                get { return Constant.OptionalTutorial.Topic.UnitDetail; }
            }

            //! 開始
            void Start()
            {
                // _IsDone is static, so after Done runs, later instances in the same process go
                // straight to hiding.
                if (!_IsDone && IntroductionTutorial.IsFinished)
                    Run();
                else
                {
                    enabled = false;
                    gameObject.SetActive(false);
                }
            }

            //! チュートリアル終了
            private void Done()
            {
                enabled = false;
                gameObject.SetActive(false);
                _IsDone = true;
            }

            //! チュートリアルを進行する
            protected override IEnumerator Running()
            {
                ParsedTutorial tutorial = null;
                bool? isFinished = null;
                // isFinished stays null until the async Fetch callback runs, and the loop polls it
                // once per frame.
                Fetch(Topic).Then(result => {
                    tutorial = result;
                    isFinished = IsFinished(tutorial);
                });
                while (! isFinished.HasValue)
                    yield return null;
                if (isFinished.Value)
                {
                    Done();
                    yield break;
                }

                TutorialSystem system = TutorialSystem.Instance;

                //! チュートリアルのポップアップ表示
                {
                    UITutorialPopup popup = system.OpenTutorialPopup(Topic);
                    popup.ClosedCompletely += delegate {
                    };
                    while (popup.IsOpen())
                        yield return null;
                }

                { //チュートリアル完了
                    bool waiting = true;
                    // Completion is recorded only after the popup has closed; the Then callback
                    // only releases the wait.
                    OptionalTutorial.Finish(tutorial).Then(result => { waiting = false; return false; });
                    while (waiting)
                        yield return null;
                }

                // Both the already-finished path and this normal path end through Done.
                Done();
            }
        }
    }
 }
