/*
 * Runs the DD tree optional tutorial under the same once-per-session gate as the simple tutorials,
 * but with a guided walkthrough instead of a single popup. After the fetched record proves
 * unfinished, Running hands TutorialProcessing to Utils.CoroutinesProcessor, wrapped so it stops
 * if this component is destroyed, and waits for its OnEnd callback. It then calls Finish and Done.
 * TutorialProcessing blocks the back button and shows the popup, then a blackout, a focus pointer
 * and mask on the tree-change button, and a navi character. Each of these is registered for
 * teardown with a DisposableCollector. It then runs the JavaScript in MainScript, whose commands
 * call closures that fade the navi in and out and run its dialogue.
 */
using Model.Master;
using Next.TheaterScript.Engine;
using System;
using System.Collections;
using Bellero;
using UnityEngine;
using Next.Customize.DDTree;

namespace Next.Tutorial
{
    /// <summary>
    /// DDツリーチュートリアル
    /// </summary>
    public sealed class DDTreeTutorial : OptionalTutorial
    {
        [SerializeField]
        [Tooltip("ボタンパネル")]
        private DDTreeParameterPanel ParameterPanel;

        /// <summary>
        /// The focus pointer and the focus mask both target this button.
        /// </summary>
        [SerializeField]
        [Tooltip("ツリー選択ウィンドウを開くボタン")]
        private UIButton ChangeTreeButton;

        [Tooltip("ツリー選択ウィンドウ")]
        [SerializeField]
        private UIPopupBase ChangeTreeWindow;

        [Tooltip("回復を選択するボタン")]
        [SerializeField]
        private UIButton HealTypeButton;

        /// <summary>
        /// This panel is passed to StartBlackout once the explanation popup has closed completely.
        /// </summary>
        [SerializeField]
        [Tooltip("暗転するためのパネル")]
        private UIPanel PanelForBlackout;

        /// <summary>
        /// The text is passed to Component.GetJSText, and the result is run by the Jint engine in
        /// TutorialProcessing.
        /// </summary>
        [Tooltip("チュートリアルスクリプト")]
        [SerializeField]
        private TextAsset MainScript;

        [SerializeField]
        [Tooltip("ナビキャラの会話表示")]
        private TutorialNaviChara NaviChara;

        [SerializeField]
        [Tooltip("ふきだし")]
        private UIGuideDialogue Dialogue;

        /// <summary>
        /// The static done flag is checked in Start and set in Done, and it is shared across every
        /// instance.
        /// </summary>
        public static bool IsDone = false;
        public static bool IsCurrentPhaseTapChangeTreeButton = false;

        // ==============================
        // 通常継承
        // ==============================
        #region 通常継承
        public override Constant.OptionalTutorial.Topic Topic
        {
            get { return Constant.OptionalTutorial.Topic.DDTree; }
        }
        private void Start()
        {
            // Gate: the tutorial runs only if it has not been done this session and the
            // introduction tutorial has finished.
            if (!IsDone && IntroductionTutorial.IsFinished)
            {
                Run();
            }
            else
            {
                enabled = false;
                gameObject.SetActive(false);
            }
        }

        private void Done()
        {
            enabled = false;
            gameObject.SetActive(false);
            IsDone = true;
        }

        protected override IEnumerator Running()
        {
            ParsedTutorial tutorial = null;
            bool? isFinished = null;

            Fetch(Topic).Then(result =>
            {
                tutorial = result;
                isFinished = IsFinished(tutorial);
            });

            while (isFinished == null)
            {
                yield return null;
            }

            if (isFinished.Value)
            {
                Done();
                yield break;
            }

            bool wait = true;
            // The walkthrough runs on the shared processor, not inside this coroutine. OnEnd
            // clears wait, and the loop below polls that flag once per frame.
            Utils.CoroutinesProcessor.Add(MonitoringAlive(TutorialProcessing(()=> wait = false)));

            while (wait)
            {
                yield return null;
            }

            bool waiting = true;
            // Completion is recorded only after the walkthrough reports its end, and Done waits
            // for Finish's callback.
            Finish(tutorial).Then(result => waiting = false);

            while (waiting)
            {
                yield return null;
            }

            Done();
        }
        /// <summary>
        /// Forwards each value the inner coroutine yields. The check uses Unity's overloaded null
        /// test, which is true once this component is destroyed, and it runs before the first step
        /// and after each one so execution stops early. Disposing a C# iterator runs its pending
        /// finally blocks, so stopping early still ends TutorialProcessing's using block.
        /// </summary>
        private IEnumerator MonitoringAlive(IEnumerator Coroutine)
        {
            using (Coroutine as IDisposable)
            {
                if (this == null) yield break;

                while (Coroutine.MoveNext())
                {
                    yield return Coroutine.Current;

                    if (this == null) yield break;
                }
            }

            yield break;
        }
        #endregion

        // ==============================
        // 固有処理
        // ==============================
        #region 固有処理
        /// <param name="OnEnd">コルーチン終了時に走らせるイベント</param>
        private IEnumerator TutorialProcessing(Action OnEnd)
        {
            // Each object created below gets a matching teardown action in dc, and the using block
            // ends on normal completion or when the iterator is disposed early.
            using (Utils.DisposableCollector dc = new Utils.DisposableCollector())
            {
                // Blocks the back button for the whole walkthrough. OnEnd turns it off on normal
                // completion, and the dispose action turns it off on any exit.
                var backButtonObstructor = NEScreen.Append(this, true);
                dc.Add(() =>
                {
                    if (backButtonObstructor != null)
                    {
                        backButtonObstructor.enabled = false;
                    }
                });

                OnEnd += () =>
                {
                    if (backButtonObstructor != null)
                    {
                        backButtonObstructor.enabled = false;
                    }
                };

                var system = TutorialSystem.Instance;

                var popup = system.OpenTutorialPopup(Topic);
                // The blackout is started from the ClosedCompletely event, not after the IsOpen
                // loop below.
                popup.ClosedCompletely += () => system.StartBlackout(PanelForBlackout);

                while (popup.IsOpen())
                {
                    yield return null;
                }

                // The pointer, mask and navi are created only after the popup is closed. Their
                // teardown actions null-check because a destroyed Unity object compares equal to
                // null.
                var pointer = system.StartFocusPointer(ChangeTreeButton, new Vector2(-100f, -20f), new Vector2(-45, -35), 90);
                dc.Add(() =>
                {
                    if (pointer != null)
                    {
                        Destroy(pointer.gameObject);
                    }
                });

                //マスクかけ
                var mask =  system.StartFocusMask(ChangeTreeButton);
                dc.Add(() =>
                {
                    if (mask != null)
                    {
                        Destroy(mask.gameObject);
                    }
                });

                //ナビキャラ
                var naviChara = system.StartTutorialNavi(isLeft: true);
                dc.Add(() =>
                {
                    if (naviChara != null)
                    {
                        Destroy(naviChara.gameObject);
                    }
                });


                //TheaterScript 用
                System.Func<bool> TriggersFinishPending = () =>
                {
                    UITweener[] ts = {
                                     };

                    foreach (var t in ts)
                    {
                        if (t == null) continue;
                        if (t.style != UITweener.Style.Once) continue;//サイクル系は、チュートリアルの終了判定が困難なので除外
                        if (!t.enabled) continue;
                        return false;
                    }
                    return true;
                };
                // The flag is captured by the closures below. Starting a dialogue sets it to
                // false, it is set back to true after the navi's delay ends, and
                // checkDialogueFinish reads it.
                bool IsDialogueFinish = false;
                // Every trigger returns early if this component or the navi has been destroyed,
                // because the script can call them after teardown.
                Action<string> triggerFadeInNavi = param =>
                {
                    if (this == null || naviChara == null) return;

                    naviChara.gameObject.SetActive(true);
                    naviChara.StartNavi();
                };
                Action<string> triggerFadeOutNavi = param =>
                {
                    if (this == null || naviChara == null) return;

                    // The navi object is deactivated only after TriggersFinishPending reports
                    // true, through a monitored coroutine. The object is not hidden immediately.
                    naviChara.EndNavi();

                    if (this == null) naviChara.gameObject.SetActive(false);
                    else Utils.CoroutinesProcessor.Add(MonitoringAlive(Utils.Methods.WaitUntilFalseBeforeCallback(
                        () => !TriggersFinishPending(),
                        () => { if (naviChara != null) naviChara.gameObject.SetActive(false); })));
                };
                Func<bool> checkDialogueFinish = () => IsDialogueFinish;
                // Adding a workflow does not block this lambda, so OpenDialogue,
                // changingDialogueAlpha and StartDelay each run as soon as the preceding Add
                // returns, alongside the queued waits.
                Action<string> triggerStartDialogue = message =>
                {
                    if (this == null || naviChara == null) return;

                    IsDialogueFinish = false;

                    Utils.CoroutinesProcessor.Add(MonitoringAlive(Next.Automation.SequentialWorkflow.Create(
                        Utils.Methods.WaitUntilFalse(() => !TriggersFinishPending()))));
                    naviChara.OpenDialogue();

                    Utils.CoroutinesProcessor.Add(MonitoringAlive(Next.Automation.SequentialWorkflow.Create(
                        Utils.Methods.WaitUntilFalse(() => naviChara.isPlayingDialogueTweeners()))));
                    naviChara.changingDialogueAlpha();

                    naviChara.StartDelay();

                    // Only this workflow changes the flag: once naviChara.IsDelay turns false,
                    // DelayByCount with a count of 1 then sets IsDialogueFinish to true.
                    Utils.CoroutinesProcessor.Add(MonitoringAlive(Next.Automation.SequentialWorkflow.Create(
                        Utils.Methods.WaitUntilFalse(() => naviChara.IsDelay),
                        Utils.Methods.DelayByCount(1,()=> IsDialogueFinish = true))));
                };

                Action<string> triggerEndDialogue = message =>
                {
                    if (this == null || naviChara == null) return;

                    // The message is cleared before the dialogue is closed.
                    naviChara.ClearMessage();
                    naviChara.CloseDialogue();
                };
                Func<bool> checkDialogueIdling = () => naviChara.IsDone;
                Action<string> triggerTextDialogue = message =>
                {
                    if (this == null || naviChara == null) return;

                    // The string the script passes is shown as the navi's message.
                    naviChara.StartMessage(message);
                };

                //Instance（行列メソッドチェーンのことをこう呼んでいる,今回のチュートリアルでは未使用）
                Next.TheaterScript.Engine.CommandQueue Instance = new Next.TheaterScript.Engine.CommandQueue(
                    Next.TheaterScript.Commands.Yield.Create(new object[] { triggerFadeInNavi, "2ttree0" }),
                    Next.TheaterScript.Commands.Yield.Create(new object[] { triggerStartDialogue, "相手がかかってたら,解除したい状態回復の木で,状態回復ボタンを押して解除能力を選ぼう！" }),
                    Next.TheaterScript.Commands.Yield.Create(new[] { checkDialogueIdling, null }),
                    Next.TheaterScript.Commands.Yield.Create(new[] { checkDialogueFinish, null }),
                    Next.TheaterScript.Commands.Yield.Create(new[] { triggerEndDialogue, null })
                );

                // The script text from MainScript is run with Yield.Create registered as a
                // factory, and each command given to Exe is executed.
                var z_engine = new Jint.JintEngine();

                //TheaterScript
                z_engine
                    .RegisterFactory(Next.TheaterScript.Commands.Yield.Create)
                    .Run(Next.TheaterScript.Engine.Component.GetJSText(MainScript))
                    .Exe(command => command.Execute());

                // OnEnd is reached only after the script chain returns. It clears Running's wait
                // flag and disables the back-button obstructor.
                OnEnd();

                yield break;
            }
        }

        #endregion


    }
}
