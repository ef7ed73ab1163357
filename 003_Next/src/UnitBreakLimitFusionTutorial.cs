/*
 * Runs the optional limit-break/evolution tutorial, and Start picks one of three paths from shared
 * flags: play the closing dialogue, run the guided tutorial, or hide itself. Running asks the base
 * class (Fetch/IsFinished) whether the topic is done, then shows the intro popups and a skip
 * prompt, and records completion with Finish. It then plays mainScript through a Jint engine and a
 * TheaterScript command queue, and guides the base-unit, material-unit, compose and confirm taps
 * with one shared pointer and enclosure. Each step waits by polling, once per frame, a local flag
 * set by a click hook or callback.
 */
using Bellero;
using Model.Master;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using Next.Android;
namespace Next
{
    namespace Tutorial
    {
        //! 限界突破/エボルーション チュートリアル //OptionalTutorial
        public sealed class UnitBreakLimitFusionTutorial : OptionalTutorial
        {
            [SerializeField][Tooltip("ベース選択")]
            private UIButton baseUnitSelectButton;
            /// <summary>
            /// Both grids are polled until they have a child, and each grid's parent GameObject
            /// must carry a UIScrollView, which Running disables so that child 0 stays where the
            /// pointer is placed.
            /// </summary>
            [SerializeField][Tooltip("ベースユニット選択")]
            private UIGrid baseUnitSelectGrid;
            [SerializeField][Tooltip("素材選択")]
            private UIButton materialUnitSelectButton;
            [SerializeField][Tooltip("素材ユニット選択")]
            private UIGrid materialUnitSelect;
            [SerializeField][Tooltip("合成ボタン")]
            private UIButton ComposeButton;
            /// <summary>
            /// mainScript is read only in Running and endScript only in endTutorialMessage; their
            /// text is read directly, so each must be assigned for its path.
            /// </summary>
            [SerializeField][Tooltip("チュートリアルスクリプト")]
            private TextAsset mainScript = null;
            [SerializeField][Tooltip("チュートリアル終了スクリプト")]
            private TextAsset endScript = null;
            /// <summary>
            /// Shared by both script runs: every Message command from a script is shown through
            /// this label in Dialogue mode.
            /// </summary>
            [SerializeField]
            private UIQuestGuideMessage guideMessage;
            /// <summary>
            /// Cloned under refRoot for each script run; its UIGuideDialogueInput passes script
            /// Message commands on to guideMessage.
            /// </summary>
            [SerializeField]
            private GameObject refGuideDialogueInput;
            /// <summary>
            /// Parent and layer source for the dialogue prefab, and the second argument to
            /// StartFocus when a grid entry is focused.
            /// </summary>
            [SerializeField]
            private GameObject refRoot;

            //! 終了済みならtrue
            public static bool IsDone = false;

            //! オーバーライド
            public override Constant.OptionalTutorial.Topic Topic
            {
                // Topic is passed to Fetch and OpenTutorialPopup, so it selects both the saved
                // progress this class checks and the popup it opens.
                get { return Constant.OptionalTutorial.Topic.UnitBreakLimitFusion; }
            }

            //! 開始
            void Start()
            {
                //! 終了メッセージリセット
                if (UniqueComponent<global::gv>.Instance.EndBreakLimitFusionTutorialMessage)
                    StartCoroutine (endTutorialMessage ());
                else if (! IsDone && IntroductionTutorial.IsFinished)
                    Run();
                else
                {
                    // Reached when no closing message is pending and the tutorial is not due,
                    // because IsDone is already set or IntroductionTutorial is not finished.
                    enabled = false;
                    gameObject.SetActive(false);
                }
            }

            //! 終了メッセージを表示する
            private IEnumerator endTutorialMessage()
            {
                //! メニュー表示ボタン押下不可
                UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

                //! 会話表示
                UIGuideDialogueInput dialogueInput = null;
                // The prefab is placed at refRoot's local origin, and its children are moved onto
                // refRoot's layer.
                GameObject go = PrefabFactory.create(refGuideDialogueInput, "GuideDialogueInput", refRoot);
                go.transform.localPosition = new Vector3(0f, 0f, 0f);
                NGUITools.SetChildLayer(go.transform, refRoot.layer);
                dialogueInput = go.GetComponentInChildren<UIGuideDialogueInput>();
                // SetMessage starts showing the script's text in guideMessage in Dialogue mode.
                dialogueInput.SetMessage += delegate(string message) {
                    //会話表示処理
                    guideMessage.MessageType = UIQuestGuideMessage.MessageTypeEnum.Dialogue;
                    guideMessage.StartMessage(message);
                };
                // Returns true only when the label's processed text already equals the whole
                // message; guideMessage.EndMessage receives the opposite value, so a call made
                // while the text is still incomplete returns false.
                dialogueInput.EndMessage += delegate(string message)
                {
                    //会話表示処理
                    bool isMessageEnd = guideMessage.MessageLabel.processedText == message;
                    guideMessage.EndMessage(! isMessageEnd);
                    return isMessageEnd;
                };

                //! スクリプト実行
                Next.TheaterScript.Engine.CommandQueue commandQueue = new Next.TheaterScript.Engine.CommandQueue();
                // The wait below polls this yielder's IsYielded, so the method goes on only after
                // the end script triggers its Yield command.
                Next.TheaterScript.Commands.Yield yielder = null;
                Jint.JintEngine scripbelleRo = new Jint.JintEngine();
                yielder = Next.TheaterScript.Commands.Yield.Create(scripbelleRo, commandQueue
                    , delegate () { }
                    , delegate () { });
                // Registers the script-side Message command: it writes to dialogueInput.Message
                // and is complete when dialogueInput.IsDone is true; both lambdas capture
                // dialogueInput, which is assigned above.
                Next.TheaterScript.Commands.Output.Register(scripbelleRo, commandQueue, "Message"
                    , delegate () { return dialogueInput.IsDone; }
                    , delegate(string message) { dialogueInput.Message = message; });
                scripbelleRo.Run(endScript.text);

                //スクリプト処理を開始
                IEnumerator routine = Next.TheaterScript.Engine.CommandQueueUpdater.Processing(commandQueue
                    , delegate(Next.TheaterScript.Commands.ICommand command) {
                    // Each command taken from the queue is executed at once; the second callback
                    // does nothing.
                    command.Execute();
                    }
                    , delegate(Next.TheaterScript.Commands.ICommand command) {
                    });

                // The queue is processed on its own coroutine while this one polls the yielder.
                StartCoroutine(routine);

                while (! yielder.IsYielded)
                    yield return null;

                // The menu is unlocked and the flag cleared before leaving, so a later Start of
                // this component takes the normal path instead of replaying the message.
                UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;
                UniqueComponent<global::gv>.Instance.EndBreakLimitFusionTutorialMessage = false;

                // Leaves for the Home scene, using the enum name as the scene name.
                Bellero.Yatagarasu.Navigator.Navigate(Constant.Scene.Home.ToString());
            }

            //! チュートリアル終了
            private void Done()
            {
                // IsDone is static and lasts for the rest of the process, so any later Start of
                // this class skips Run without fetching progress again.
                enabled = false;
                gameObject.SetActive(false);
                IsDone = true;
            }

            //! チュートリアルを進行する
            protected override IEnumerator Running()
            {
                // Fetch completes asynchronously; the nullable isFinished stays null until its
                // callback runs, which also assigns tutorial before it is used below.
                ParsedTutorial tutorial = null;
                bool? isFinished = null;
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
                // The pointer and enclosure are created once, hidden, and reused for every
                // highlighted step; each step shows them again and each tap hook hides them.
                UIPointer pointer = system.InstantiatePrefab<UIPointer>();
                pointer.gameObject.SetActive(false);
                UIEnclosure enclosure = system.InstantiatePrefab<UIEnclosure>();
                enclosure.gameObject.SetActive(false);

                //メニュー表示ボタン押下不可
                UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

                //! チュートリアルのポップアップ表示
                bool? isSkip = null;
                {
                    // The ClosedCompletely handler is empty, so only IsOpen polling keeps the
                    // message box from opening before the intro popup is gone.
                    UITutorialPopup popup = system.OpenTutorialPopup(Topic);
                    popup.ClosedCompletely += delegate {
                    };
                    while (popup.IsOpen())
                        yield return null;
                }

                //! 確認ポップアップ
                UIMessageBox.Instance.Open(String.Empty, Localization.Get("Label_BreakLimitFusion_TutorialMessage"), UIMessageBox.Kind.Ok);
                // Waits until the player dismisses the single-button message box.
                while(UIMessageBox.Instance.IsOpen())
                    yield return null;

                // The global filter stays up during the skip prompt; it is hidden on the skip path
                // or just before the main script starts.
                UniqueComponent<global::gv>.Instance.GlobalFilter.Show();

                //! スキップポップアップ表示
                system.OpenTutorialSkipPopup(delegate (){
                    // Either choice sets isSkip, which ends the wait below.
                    isSkip = true;
                }, delegate () {
                    isSkip = false;
                });

                while(! isSkip.HasValue)
                    yield return null;

                //! チュートリアル終了判定
                {
                    bool waiting = true;
                    // Finish is awaited before the skip choice is acted on, so it runs whether the
                    // player skips or continues; the Then callback only releases the wait.
                    OptionalTutorial.Finish(tutorial).Then(result => { waiting = false; return false; });
                    while (waiting)
                        yield return null;
                }

                if (isSkip.Value)
                {
                    // The skip path undoes the menu lock and the filter set above, then hides the
                    // tutorial through Done.
                    UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;
                    UniqueComponent<global::gv>.Instance.GlobalFilter.Hide();
                    Done();
                    yield break;
                }

                //! 会話表示
                UIGuideDialogueInput dialogueInput = null;
                // The same dialogue setup as in endTutorialMessage, here driven by mainScript.
                GameObject go = PrefabFactory.create(refGuideDialogueInput, "GuideDialogueInput", refRoot);
                go.transform.localPosition = new Vector3(0f, 0f, 0f);
                NGUITools.SetChildLayer(go.transform, refRoot.layer);
                dialogueInput = go.GetComponentInChildren<UIGuideDialogueInput>();
                dialogueInput.SetMessage += delegate(string message) {
                    //会話表示処理
                    guideMessage.MessageType = UIQuestGuideMessage.MessageTypeEnum.Dialogue;
                    guideMessage.StartMessage(message);
                };
                dialogueInput.EndMessage += delegate(string message)
                {
                    //会話表示処理
                    bool isMessageEnd = guideMessage.MessageLabel.processedText == message;
                    guideMessage.EndMessage(! isMessageEnd);
                    return isMessageEnd;
                };

                #region チュートリアルスクリプト
                //! スクリプト実行
                Next.TheaterScript.Engine.CommandQueue commandQueue = new Next.TheaterScript.Engine.CommandQueue();
                Next.TheaterScript.Commands.Yield yielder = null;
                Jint.JintEngine scripbelleRo = new Jint.JintEngine();
                yielder = Next.TheaterScript.Commands.Yield.Create(scripbelleRo, commandQueue
                    , delegate () { }
                    , delegate () { });
                Next.TheaterScript.Commands.Output.Register(scripbelleRo, commandQueue, "Message"
                    , delegate () { return dialogueInput.IsDone; }
                    , delegate(string message) { dialogueInput.Message = message; });
                // The guided taps below begin only after this script reaches its Yield command.
                scripbelleRo.Run(mainScript.text);//スクリプト実行

                //スクリプト処理を開始
                IEnumerator routine = Next.TheaterScript.Engine.CommandQueueUpdater.Processing(commandQueue
                    , delegate(Next.TheaterScript.Commands.ICommand command) {
                    command.Execute();
                    }
                    , delegate(Next.TheaterScript.Commands.ICommand command) {
                    });
                // The filter is hidden just before the queue starts, so the dialogue shows without
                // it.
                UniqueComponent<global::gv>.Instance.GlobalFilter.Hide();
                StartCoroutine(routine);

                while (! yielder.IsYielded)
                    yield return null;
                #endregion

                #region ベースユニット選択
                // Fixed buttons are focused with null as the second argument; grid entries use
                // refRoot.transform.
                system.StartFocus(baseUnitSelectButton.transform, null);
                {
                    UIWidget target = baseUnitSelectButton.GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    // The enclosure is scaled by 1.2 and shifted by (+65, -65), and the pointer is
                    // shifted by (+69, -69) after Point; the material button uses the same
                    // offsets, and the compose button uses none.
                    enclosure.Enclose(target, 1.2f);
                    enclosure.transform.localPosition = new Vector3(enclosure.transform.localPosition.x + 65f, enclosure.transform.localPosition.y - 65f, enclosure.transform.localPosition.z);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                }
                pointer.TapMotion.enabled = true;
                pointer.transform.localPosition = new Vector3(pointer.transform.localPosition.x + 69f, pointer.transform.localPosition.y - 69f, pointer.transform.localPosition.z);

                //! タップを受け付ける
                {
                    bool waiting = true;
                    // Each tap block has its own local waiting flag, so a hook releases only its
                    // own step; the hook hides this step's highlight and ends focus before
                    // releasing it.
                    baseUnitSelectButton.HookOnClick(() => { enclosure.gameObject.SetActive(false); pointer.gameObject.SetActive(false); system.EndFocus(); waiting = false; return true; });
                    while (waiting)
                        yield return null;
                }

                // Input stays blocked while the unit list fills after the tap; the loop waits
                // until the grid has at least one child.
                system.Block();

                //! ベースユニットの仕様を待つ
                while (baseUnitSelectGrid.GetChildList().Count < 1)
                {
                    yield return null;
                }

                //! ベースユニットリストのスクロールを不能にする
                baseUnitSelectGrid.transform.parent.gameObject.GetComponent<UIScrollView>().enabled = false;

                //! 1つ目ベースユニットを選択
                Transform unitBase = baseUnitSelectGrid.GetChild(0);

                // Input is restored only after the target entry has been chosen.
                system.Unblock();

                system.StartFocus(unitBase, refRoot.transform);
                {
                    // Each grid entry needs a child named exactly "Texture - Icon" to highlight at
                    // scale 1.0, while the click hook sits on the entry's own UIButton.
                    UIWidget target = unitBase.FindChild("Texture - Icon").GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target, 1.0f);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                }
                pointer.TapMotion.enabled = true;

                //! タップを受け付ける
                {
                    bool waiting = true;
                    unitBase.gameObject.GetComponent<UIButton>().HookOnClick(() => { enclosure.gameObject.SetActive(false); pointer.gameObject.SetActive(false); system.EndFocus(); waiting = false; return true; });
                    while (waiting)
                        yield return null;
                }
                #endregion

                #region 素材ユニット選択
                // unitMaterial refers to the same button as materialUnitSelectButton.
                UIButton unitMaterial = materialUnitSelectButton;
                system.StartFocus(unitMaterial.transform, null);
                {
                    UIWidget target = materialUnitSelectButton.GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target, 1.2f);
                    enclosure.transform.localPosition = new Vector3(enclosure.transform.localPosition.x + 65f, enclosure.transform.localPosition.y - 65f, enclosure.transform.localPosition.z);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                }
                pointer.TapMotion.enabled = true;
                pointer.transform.localPosition = new Vector3(pointer.transform.localPosition.x + 69f, pointer.transform.localPosition.y - 69f, pointer.transform.localPosition.z);

                //! タップを受け付ける
                {
                    bool waiting = true;
                    unitMaterial.gameObject.GetComponent<UIButton>().HookOnClick(() => { enclosure.gameObject.SetActive(false); pointer.gameObject.SetActive(false); system.EndFocus(); waiting = false; return true; });
                    while (waiting)
                        yield return null;
                }

                // The same block-and-wait sequence as for the base grid, here for the material
                // list.
                system.Block();

                //! 素材ユニットの指定を待つ
                while (materialUnitSelect.GetChildList().Count < 1)
                {
                    yield return null;
                }

                //! 素材ユニットリストのスクロールを不能にする
                materialUnitSelect.transform.parent.gameObject.GetComponent<UIScrollView>().enabled = false;

                //! 1つ目素材ユニットを選択
                int materialCount = materialUnitSelect.GetChildList().Count;

                system.Unblock();

                // After the wait above the grid holds at least one entry, so the first material
                // entry is highlighted the same way as the base entry.
                if(materialCount >= 1)
                {
                    Transform materiaTagetlUnit = materialUnitSelect.GetChild(0);

                    system.StartFocus(materiaTagetlUnit, refRoot.transform);

                    UIWidget target = materiaTagetlUnit.FindChild("Texture - Icon").GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target, 1.0f);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);

                    pointer.TapMotion.enabled = true;
                    //! タップを受け付ける
                    {
                        bool waiting = true;
                        materiaTagetlUnit.gameObject.GetComponent<UIButton>().HookOnClick(() => { enclosure.gameObject.SetActive(false); pointer.gameObject.SetActive(false); system.EndFocus(); waiting = false; return true; });
                        while (waiting)
                            yield return null;
                    }
                }
                #endregion

                //! 合成ボタン
                system.StartFocus(ComposeButton.transform, null);
                {
                    // The compose button uses scale 1.2 and no position offset.
                    UIWidget target = ComposeButton.GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target, 1.2f);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                }
                pointer.TapMotion.enabled = true;

                //! タップを受け付ける
                {
                    bool waiting = true;
                    ComposeButton.HookOnClick(() => { enclosure.gameObject.SetActive(false); pointer.gameObject.SetActive(false); system.EndFocus(); waiting = false; return true; });
                    while (waiting)
                        yield return null;
                }

                #region 確認ポップアップ
                //! 戻るボタン
                Bellero.Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = false;

                //! ポップアップが表示されているので対応する
                GameObject messageBox = GameObject.Find("YesButton");
                // The confirmation popup is found by name: "YesButton" is the tap target,
                // "UIMessageBox" supplies the layer, and "UIFocusPanel(Clone)" is the focus
                // overlay. GameObject.Find returns only active objects.
                GameObject messageBox2 = GameObject.Find("UIMessageBox");
                GameObject panel = GameObject.Find("UIFocusPanel(Clone)");


                // These hold the focus panel's depth and layer so that the YesButton hook can
                // restore them.
                int defaultDepth = 0;
                int defaultLayer = 0;
                if (messageBox != null)
                {
                    if (messageBox.activeSelf)
                    {
                        //フォーカスする
                        system.StartFocus(messageBox.transform, null);

                        UIWidget target = messageBox.GetComponent<UIWidget>();
                        enclosure.gameObject.SetActive(true);
                        enclosure.Enclose(target, 1.2f);
                        pointer.gameObject.SetActive(true);
                        pointer.Point(target);

                        UIPanel targetPanel = target.panel;

                        // panel is used without a null check, so "UIFocusPanel(Clone)" must exist
                        // whenever YesButton is found.
                        defaultDepth = panel.transform.GetComponent<UIPanel>().depth;
                        defaultLayer = panel.layer;

                        // The focus panel moves to depth 5 and onto the message box's layer,
                        // children included; both are restored in the tap hook.
                        panel.transform.GetComponent<UIPanel>().depth = 5;

                        NGUITools.SetLayer(panel, messageBox2.layer);
                        NGUITools.SetChildLayer(panel.transform, messageBox2.layer);

                        pointer.TapMotion.enabled = true;

                        //! タップを受け付ける
                        {
                            bool waiting = true;
                            messageBox.GetComponent<UIButton>().HookOnClick(() =>
                            {
                                // The hook restores everything this step changed, the back-button
                                // trigger included, before it releases the wait.
                                Bellero.Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = true;
                                panel.transform.GetComponent<UIPanel>().depth = defaultDepth;
                                NGUITools.SetLayer(panel, defaultLayer);
                                NGUITools.SetChildLayer(panel.transform, defaultLayer);
                                enclosure.gameObject.SetActive(false);
                                pointer.gameObject.SetActive(false);
                                system.EndFocus();
                                waiting = false;
                                return true;
                            });
                            while (waiting)
                                yield return null;
                        }
                    }
                    // Set only when YesButton was found; the next Start of this component sees the
                    // flag and plays endScript instead of the tutorial.
                    UniqueComponent<global::gv>.Instance.EndBreakLimitFusionTutorialMessage = true;
                }
                #endregion
            }
        }
    }
}
