/*
 * Runs the optional equipment fusion tutorial as Unity coroutines and also plays its closing
 * dialogue. Start picks one of three paths from a persistent flag on UniqueComponent<gv> and the
 * static IsDone: play endScript and go to Home, run the tutorial, or switch the object off.
 * Running fetches progress, shows intro popups and a skip choice, and reports completion before
 * any guided step. If the player continues, mainScript runs in a Jint engine whose Message calls
 * feed a dialogue input through a shared CommandQueue. The player is then led click by click
 * through base unit, up to five materials, decide, compose and a yes button, and the end flag is
 * set so the closing dialogue plays on a later Start.
 */
using Next.TheaterScript.Commands;
using Next.TheaterScript.Engine;
using UnityEngine;
using System.Collections;
using static Constant;
using Model.Master;
using Bellero;
using Bellero.Yatagarasu;
using Yield = Next.TheaterScript.Commands.Yield;

namespace Next.Tutorial
{
    /// <summary>
    /// Tutorial component whose inspector fields reference the fusion screen widgets it highlights
    /// in order, the two script assets and the dialogue prefab.
    /// </summary>
    public sealed class EquipmentFusionTutorial : OptionalTutorial
    {
        // 合成
        /// <summary>
        /// ベース選択ボタン
        /// </summary>
        [SerializeField]
        [Tooltip("ベース選択")]
        private UIButton baseUnitSelectButton;
        /// <summary>
        /// ベースユニット選択グリッド
        /// </summary>
        [Tooltip("ベースユニット選択")]
        [SerializeField]
        private UIGrid baseUnitSelectGrid;
        /// <summary>
        /// 素材選択ボタン
        /// </summary>
        [Tooltip("素材選択")]
        [SerializeField]
        private UIButton materialUnitSelectButton;
        /// <summary>
        /// 素材ユニット選択グリッド
        /// </summary>
        [Tooltip("素材ユニット選択")]
        [SerializeField]
        private UIGrid materialUnitSelect;
        /// <summary>
        /// 決定ボタン
        /// </summary>
        [Tooltip("決定ボタン")]
        [SerializeField]
        private UIButton DecideButton;
        /// <summary>
        /// 合成ボタン
        /// </summary>
        [Tooltip("合成ボタン")]
        [SerializeField]
        private UIButton ComposeButton;

        /// <summary>
        /// メインスクリプトのファイル
        /// </summary>
        [SerializeField]
        [Tooltip("チュートリアルスクリプト")]
        private TextAsset mainScript;

        /// <summary>
        /// チュートリアル終了スクリプトのファイル
        /// </summary>
        [Tooltip("チュートリアル終了スクリプト")]
        [SerializeField]
        private TextAsset endScript;
        /// <summary>
        /// メッセージウィンドウ
        /// </summary>
        [SerializeField]
        private UIQuestGuideMessage guideMessage;

        /// <summary>
        /// Prefab instantiated under refRoot to relay script messages into guideMessage; each
        /// script run creates its own instance of it.
        /// </summary>
        [SerializeField]
        private GameObject refGuideDialogueInput;

        /// <summary>
        /// Parent and layer source for the dialogue instance, also passed as the second StartFocus
        /// argument when focusing grid entries.
        /// </summary>
        [SerializeField]
        private GameObject refRoot;

        /// <summary>
        /// Used only to play the fusion voice once mainScript has started.
        /// </summary>
        [SerializeField]
        private EquipmentFusionGuide equipmentFusionGuide;

        //メインチュートリアルフラグをtrueに
        public bool isEndApi = false;

        /// <summary>
        /// Static, so it lasts for the whole process and is shared by every instance; Done sets it
        /// and Start skips the tutorial while it is true.
        /// </summary>
        public static bool IsDone = false;

        /// <summary>
        /// Start
        /// </summary>
        void Start()
        {
            // Checked before IsDone, so the closing dialogue still plays after Done has set IsDone
            // in a run that ended by reaching the yes button step.
            if (UniqueComponent<gv>.Instance.EndEquipmentFusionTutorialMessage)
            {
                StartCoroutine(endTutorialMessage());
            }
            else if (!IsDone && IntroductionTutorial.IsFinished)
            {
                // The tutorial starts only when the introduction tutorial has finished and this
                // one has not been marked done in this process.
                Run();
            }
            else
            {
                // IsDone is left unchanged here, unlike Done.
                enabled = false;
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// End state for the tutorial path: stops the component, hides its object and sets the
        /// static IsDone so later Start calls skip the tutorial.
        /// </summary>
        private void Done()
        {
            enabled = false;
            gameObject.SetActive(false);
            IsDone = true;
        }

        /// <summary>
        /// Plays endScript through the same dialogue and command-queue setup as Running, waits
        /// until the script yields, then unlocks the menu, clears the end flag and navigates to
        /// Home.
        /// </summary>
        private IEnumerator endTutorialMessage()
        {
            // Keeps global menu buttons locked while the closing dialogue plays; released at the
            // end of this coroutine.
            UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

            UIGuideDialogueInput dialogueInput = null;

            // The instance is parented to refRoot, moved to its local origin and given refRoot's
            // layer for itself and its children, so it draws with the rest of that UI.
            GameObject go = PrefabFactory.
                            create(refGuideDialogueInput, "GuideDialogueInput", refRoot, true);
            go.transform.localPosition = new Vector3(0f, 0f, 0f);
            NGUITools.SetChildLayer(go.transform, refRoot.layer);
            dialogueInput = go.GetComponentInChildren<UIGuideDialogueInput>();
            // Each message the dialogue input receives is shown in guideMessage as a dialogue-type
            // message.
            dialogueInput.SetMessage += message =>
            {
                guideMessage.MessageType = UIQuestGuideMessage.MessageTypeEnum.Dialogue;
                guideMessage.StartMessage(message);
            };
            // a is true when the label's processed text already equals the whole message; a is
            // returned, and EndMessage gets its negation, so a finished message and one still
            // being shown are handled differently.
            dialogueInput.EndMessage += message =>
            {
                var a = guideMessage.MessageLabel.processedText == message;
                guideMessage.EndMessage(!a);
                return a;
            };

            // One queue is shared by the Yield command, the Message output and the processing
            // routine below.
            var commandQueue = new CommandQueue();

            Yield yielder = null;
            var scripbelleRo = new Jint.JintEngine();
            // Binds a yield command to this engine and queue; IsYielded is polled below to learn
            // when the script has reached a yield. Both callbacks are empty.
            yielder = Yield.Create(scripbelleRo, commandQueue, () =>
            {
                // 現在止まっているコマンドがなくなった
            }, () => {
                // 次のコマンドの実行が開始された
            });
            // Exposes Message to the script: the second callback hands the text to dialogueInput,
            // and the first reports dialogueInput.IsDone as the message's completion check.
            Output.Register(scripbelleRo, commandQueue, "Message", () =>
            {
                return dialogueInput.IsDone;
            }, message =>
            {
                dialogueInput.Message = message;
            });
            // The script runs before the processing routine starts, so its commands sit in
            // commandQueue until the routine below picks them up.
            scripbelleRo.Run(endScript.text);

            // Each dequeued command is run through Execute; the second callback does nothing.
            var routine = CommandQueueUpdater.Processing(commandQueue, command =>
            {
                command.Execute();
            }, command => { });

            StartCoroutine(routine);

            // Polls once per frame until the script reaches its yield point.
            while (!yielder.IsYielded)
            {
                yield return null;
            }

            UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;

            // Cleared after the dialogue so the next Start does not replay it.
            UniqueComponent<gv>.Instance.EndEquipmentFusionTutorialMessage = false;

            Navigator.Navigate("Home", null);
        }

        /// <summary>
        /// チュートリアルの実処理
        /// </summary>
        protected override IEnumerator Running()
        {
            // isFinished is a tri-state: null while Fetch is pending, then the finished state of
            // the fetched tutorial.
            ParsedTutorial tutorial = null;
            bool? isFinished = null;
            OptionalTutorial.Fetch(Topic)
                            .Then(result =>
                            {
                                tutorial = result;
                                isFinished = OptionalTutorial.IsFinished(tutorial);
                            });

            // Polls once per frame until the Then callback has stored the result.
            while (isFinished == null)
            {
                yield return null;
            }

            // Already finished: nothing is shown and the object is switched off through Done.
            if (isFinished.Value)
            {
                Done();
                yield break;
            }

            var system = TutorialSystem.Instance;

            // Pointer and enclosure are created hidden and used for the base-unit steps; later
            // steps use a second pair.
            var pointer = system.InstantiatePrefab<UIPointer>();
            pointer.gameObject.SetActive(false);

            var enclosure = system.InstantiatePrefab<UIEnclosure>();
            enclosure.gameObject.SetActive(false);

            // Within this method the lock is released only on the skip path; endTutorialMessage
            // releases it on its own run.
            UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

            // Null until the skip popup answers; true means skip, false means continue.
            bool? isSkip = null;

            {
                // Intro popup for this Topic; the coroutine waits until it is no longer open.
                var popup = system.OpenTutorialPopup(Topic);
                popup.ClosedCompletely += () => { };
                while (popup.IsOpen())
                {
                    yield return null;
                }
            }

            // Ok-type message box with the localized fusion tutorial text, waited on the same way.
            UIMessageBox.Instance.Open(
                string.Empty, Localization.Get("Label_EquipmentFusion_TutorialMessage"),
                UIMessageBox.Kind.Ok, null, UIMessageBox.Selected.No,
                "Label_MessageBox_Ok", "Label_MessageBox_Yes",
                "Label_MessageBox_No", null, true);
            while (UIMessageBox.Instance.IsOpen())
            {
                yield return null;
            }

            // First callback is the skip choice, second is continue; only isSkip is set in either.
            system.OpenTutorialSkipPopup(() =>
            {
                isSkip = true;
                // チュートリアル終了を通知するAPIを呼び出す
            }, () =>
            {
                isSkip = false;
                // そのまま続行
            });
            while (isSkip == null)
            {
                yield return null;
            }
            // The global filter stays up from here through Finish and, when continuing, until the
            // main script has been started.
            UniqueComponent<gv>.Instance.GlobalFilter.Show();
            {
                bool waiting = true;
                // チュートリアル進行完了API
                OptionalTutorial.Finish(tutorial).Then(result =>
                {
                    waiting = false;
                    return false;
                });
                while (waiting)
                {
                    yield return null;
                }
            }
            // Public flag raised once the Finish call has returned.
            isEndApi = true;

            // スキップならここで抜ける。
            if (isSkip == true)
            {
                UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;
                UniqueComponent<gv>.Instance.GlobalFilter.Hide();
                Done();
                yield break;
            }

            // Same dialogue, engine and queue setup as in endTutorialMessage, here running
            // mainScript.
            UIGuideDialogueInput dialogueInput = null;

            GameObject go = PrefabFactory.
                            create(refGuideDialogueInput, "GuideDialogueInput", refRoot, true);
            go.transform.localPosition = new Vector3(0f, 0f, 0f);
            NGUITools.SetChildLayer(go.transform, refRoot.layer);
            dialogueInput = go.GetComponentInChildren<UIGuideDialogueInput>();
            dialogueInput.SetMessage += message =>
            {
                guideMessage.MessageType = UIQuestGuideMessage.MessageTypeEnum.Dialogue;
                guideMessage.StartMessage(message);
            };
            dialogueInput.EndMessage += message =>
            {
                var a = guideMessage.MessageLabel.processedText == message;
                guideMessage.EndMessage(!a);
                return a;
            };

            var commandQueue = new CommandQueue();

            Yield yielder = null;
            var scripbelleRo = new Jint.JintEngine();
            yielder = Yield.Create(scripbelleRo, commandQueue, () =>
            {
                // 現在止まっているコマンドがなくなった
            }, () => {
                // 次のコマンドの実行が開始された
            });
            Output.Register(scripbelleRo, commandQueue, "Message", () =>
            {
                return dialogueInput.IsDone;
            }, message =>
            {
                dialogueInput.Message = message;
            });
            scripbelleRo.Run(mainScript.text);

            var routine = CommandQueueUpdater.Processing(commandQueue, command =>
            {
                command.Execute();
            }, command => { });
            // Filter is hidden only after the script has been started and its routine built.
            UniqueComponent<gv>.Instance.GlobalFilter.Hide();
            //合成のボイスを流す
            equipmentFusionGuide.EquipmentFusionTutorialVoice();

            // Starts executing queued script commands; the loop below waits for the script's first
            // yield before any UI is highlighted.
            StartCoroutine(routine);

            while (!yielder.IsYielded)
            {
                yield return null;
            }

            //システムを準備する
            //フォーカス開始
            system.StartFocus(baseUnitSelectButton.transform, null);

            // ボタンのアクティブ化待ち
            while (!baseUnitSelectButton.isActiveAndEnabled)
            {
                // Waits until the base select button is active and enabled before enclosing and
                // pointing at it.
                yield return null;
            }

            // ウィンドウを開く
            {
                // Buttons are enclosed at scale 1.2, grid entry icons at 1.0.
                var target = baseUnitSelectButton.GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target, 1.2f);

                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }
            // Turns on the pointer's tap animation.
            pointer.TapMotion.enabled = true;

            //クリック待機
            {
                // Click pattern used for every step: the hooked handler hides the highlight, ends
                // focus and clears waiting, while the loop polls each frame.
                var waiting = true;
                UIEventHook.HookOnClick(baseUnitSelectButton, () =>
                {
                    enclosure.gameObject.SetActive(false);
                    pointer.gameObject.SetActive(false);

                    //フォーカス終了
                    system.EndFocus();

                    waiting = false;
                    return true;
                }, true);
                while (waiting)
                {
                    yield return null;
                }
            }

            // Blocks input while the base grid fills; Unblock follows once the first entry exists
            // and scrolling is off.
            system.Block(); // ウィンドウを出す前の一手間待ち時間対策

            while (baseUnitSelectGrid.GetChildList().Count < 1)
            {
                // Polls until the grid has at least one child.
                yield return null;
            }

            //スクロールを無効にする
            var baseScrollView = baseUnitSelectGrid.transform.parent.gameObject.transform.GetComponent<UIScrollView>();
            // Turning off the parent's UIScrollView stops the list from scrolling while its first
            // entry is highlighted.
            baseScrollView.enabled = false;

            // The first grid entry is always the one the player is led to pick as base.
            var unitBase = baseUnitSelectGrid.GetChild(0);
            system.Unblock();

            //フォーカスUnit
            system.StartFocus(unitBase, refRoot.transform);

            // ウィンドウを開く
            {
                // Highlights the entry's Icon child widget rather than the whole entry.
                var target = unitBase.FindChild("Icon").GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target, 1.0f);

                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }
            pointer.TapMotion.enabled = true;
            //クリック待機
            {
                var waiting = true;
                // Hooks the UIButton on the entry itself, so the click anywhere on the entry
                // advances.
                UIEventHook.HookOnClick(unitBase.gameObject.GetComponent<UIButton>(), () =>
                {
                    enclosure.gameObject.SetActive(false);
                    pointer.gameObject.SetActive(false);

                    //フォーカス終了
                    system.EndFocus();

                    waiting = false;
                    return true;
                }, true);
                while (waiting)
                {
                    yield return null;
                }
            }
            // ウィンドウを開く
            {
                // Second page of the tutorial popup, index 1, shown after the base unit is chosen.
                var popup = system.OpenTutorialPopup(Topic, 1);
                popup.ClosedCompletely += () => { };
                while (popup.IsOpen())
                {
                    yield return null;
                }
            }

            // メッセージが次に進んだ
            yielder.Return();
            // Return resumes the script after its yield; this waits until it yields again before
            // the material steps.
            while (!yielder.IsYielded)
            {
                yield return null;
            }

            // A second pointer and enclosure serve all remaining steps; the first pair stays
            // hidden.
            var pointer2 = system.InstantiatePrefab<UIPointer>();
            pointer2.gameObject.SetActive(false);

            var enclosure2 = system.InstantiatePrefab<UIEnclosure>();
            enclosure2.gameObject.SetActive(false);

            //フォーカス開始
            var unitMaterial = materialUnitSelectButton.transform;
            // Focus on the material select button before it is enclosed and pointed at.
            system.StartFocus(unitMaterial, null);

            // ウィンドウを開く
            {
                var target = materialUnitSelectButton.GetComponent<UIWidget>();
                enclosure2.gameObject.SetActive(true);
                enclosure2.Enclose(target, 1.2f);

                pointer2.gameObject.SetActive(true);
                pointer2.Point(target);
            }
            pointer2.TapMotion.enabled = true;
            //クリック待機
            {
                var waiting = true;
                UIEventHook.HookOnClick(unitMaterial.gameObject.GetComponent<UIButton>(), () =>
                {
                    enclosure2.gameObject.SetActive(false);
                    pointer2.gameObject.SetActive(false);

                    //フォーカス終了
                    system.EndFocus();

                    waiting = false;
                    return true;
                }, true);
                while (waiting)
                {
                    yield return null;
                }
            }
            system.Block(); // ウィンドウを出す前の一手間待ち時間対策

            // Polls until the material grid has at least one child; input is blocked meanwhile.
            while (materialUnitSelect.GetChildList().Count < 1)
            {
                yield return null;
            }

            //スクロールを無効にする
            var scrollView = materialUnitSelect.transform.parent.gameObject.transform.GetComponent<UIScrollView>();
            // Scrolling is turned off so highlighted material entries stay in place.
            scrollView.enabled = false;

            //マテリアルのユニットの人数
            var materialCount = materialUnitSelect.GetChildList().Count;
            // The count is read once here; entries added later are not visited.
            system.Unblock();
            
            //1人目
            if (materialCount >= 1)
            {
                // Entries are visited in order while count allows, at most five: with a count of
                // 3, children 0, 1 and 2 are clicked and the flow moves to the decide button; with
                // 7, only children 0 to 4 are.
                var materiaTagetlUnit = materialUnitSelect.GetChild(0);

                //フォーカスUnit
                system.StartFocus(materiaTagetlUnit, refRoot.transform);

                var target = materiaTagetlUnit.FindChild("Icon").GetComponent<UIWidget>();
                enclosure2.gameObject.SetActive(true);
                enclosure2.Enclose(target, 1f);

                pointer2.gameObject.SetActive(true);
                pointer2.Point(target);

                pointer2.TapMotion.enabled = true;
                {
                    var waiting = true;
                    UIEventHook.HookOnClick(materiaTagetlUnit.gameObject.GetComponent<UIButton>(), () =>
                    {
                        enclosure2.gameObject.SetActive(false);
                        pointer2.gameObject.SetActive(false);

                        //フォーカス終了
                        system.EndFocus();

                        waiting = false;
                        return true;
                    }, true);
                    while (waiting)
                    {
                        yield return null;
                    }
                }
            }

            //2人目
            if (materialCount >= 2)
            {
                // Second material entry, reached only when the count is at least 2.
                var materiaTagetlUnit = materialUnitSelect.GetChild(1);

                //フォーカスUnit
                system.StartFocus(materiaTagetlUnit, refRoot.transform);

                var target = materiaTagetlUnit.FindChild("Icon").GetComponent<UIWidget>();
                enclosure2.gameObject.SetActive(true);
                enclosure2.Enclose(target, 1f);

                pointer2.gameObject.SetActive(true);
                pointer2.Point(target);

                pointer2.TapMotion.enabled = true;
                {
                    var waiting = true;
                    UIEventHook.HookOnClick(materiaTagetlUnit.gameObject.GetComponent<UIButton>(), () =>
                    {
                        enclosure2.gameObject.SetActive(false);
                        pointer2.gameObject.SetActive(false);

                        //フォーカス終了
                        system.EndFocus();

                        waiting = false;
                        return true;
                    }, true);
                    while (waiting)
                    {
                        yield return null;
                    }
                }
            }

            //3人目
            if (materialCount >= 3)
            {
                // Third material entry, reached only when the count is at least 3.
                var materiaTagetlUnit = materialUnitSelect.GetChild(2);

                //フォーカスUnit
                system.StartFocus(materiaTagetlUnit, refRoot.transform);

                var target = materiaTagetlUnit.FindChild("Icon").GetComponent<UIWidget>();
                enclosure2.gameObject.SetActive(true);
                enclosure2.Enclose(target, 1f);

                pointer2.gameObject.SetActive(true);
                pointer2.Point(target);

                pointer2.TapMotion.enabled = true;
                {
                    var waiting = true;
                    UIEventHook.HookOnClick(materiaTagetlUnit.gameObject.GetComponent<UIButton>(), () =>
                    {
                        enclosure2.gameObject.SetActive(false);
                        pointer2.gameObject.SetActive(false);

                        //フォーカス終了
                        system.EndFocus();

                        waiting = false;
                        return true;
                    }, true);
                    while (waiting)
                    {
                        yield return null;
                    }
                }
            }

            //4人目
            if (materialCount >= 4)
            {
                // Fourth material entry, reached only when the count is at least 4.
                var materiaTagetlUnit = materialUnitSelect.GetChild(3);

                //フォーカスUnit
                system.StartFocus(materiaTagetlUnit, refRoot.transform);

                var target = materiaTagetlUnit.FindChild("Icon").GetComponent<UIWidget>();
                enclosure2.gameObject.SetActive(true);
                enclosure2.Enclose(target, 1f);

                pointer2.gameObject.SetActive(true);
                pointer2.Point(target);

                pointer2.TapMotion.enabled = true;
                {
                    var waiting = true;
                    UIEventHook.HookOnClick(materiaTagetlUnit.gameObject.GetComponent<UIButton>(), () =>
                    {
                        enclosure2.gameObject.SetActive(false);
                        pointer2.gameObject.SetActive(false);

                        //フォーカス終了
                        system.EndFocus();

                        waiting = false;
                        return true;
                    }, true);
                    while (waiting)
                    {
                        yield return null;
                    }
                }
            }

            //5人目
            if (materialCount >= 5)
            {
                // Fifth and last material entry, reached only when the count is at least 5.
                var materiaTagetlUnit = materialUnitSelect.GetChild(4);

                //フォーカスUnit
                system.StartFocus(materiaTagetlUnit, refRoot.transform);

                var target = materiaTagetlUnit.FindChild("Icon").GetComponent<UIWidget>();
                enclosure2.gameObject.SetActive(true);
                enclosure2.Enclose(target, 1f);

                pointer2.gameObject.SetActive(true);
                pointer2.Point(target);

                pointer2.TapMotion.enabled = true;
                {
                    var waiting = true;
                    UIEventHook.HookOnClick(materiaTagetlUnit.gameObject.GetComponent<UIButton>(), () =>
                    {
                        enclosure2.gameObject.SetActive(false);
                        pointer2.gameObject.SetActive(false);

                        //フォーカス終了
                        system.EndFocus();

                        waiting = false;
                        return true;
                    }, true);
                    while (waiting)
                    {
                        yield return null;
                    }
                }
            }

            //決定ボタンフォーカス開始
            system.StartFocus(DecideButton.transform, null);

            // ウィンドウを開く
            {
                // Decide button step, run even when the material grid had no entries to visit.
                var target = DecideButton.GetComponent<UIWidget>();
                enclosure2.gameObject.SetActive(true);
                enclosure2.Enclose(target, 1.2f);

                pointer2.gameObject.SetActive(true);
                pointer2.Point(target);
            }

            pointer2.TapMotion.enabled = true;

            //クリック待機
            {
                var waiting = true;
                UIEventHook.HookOnClick(DecideButton, () =>
                {
                    enclosure2.gameObject.SetActive(false);
                    pointer2.gameObject.SetActive(false);

                    //フォーカス終了
                    system.EndFocus();

                    waiting = false;
                    return true;
                }, true);
                while (waiting)
                {
                    yield return null;
                }
            }

            //合成ボタンフォーカス開始
            system.StartFocus(ComposeButton.transform, null);

            // ウィンドウを開く
            {
                // Compose button step, run right after the decide click.
                var target = ComposeButton.GetComponent<UIWidget>();
                enclosure2.gameObject.SetActive(true);
                enclosure2.Enclose(target, 1.2f);

                pointer2.gameObject.SetActive(true);
                pointer2.Point(target);
            }

            pointer2.TapMotion.enabled = true;

            //クリック待機
            {
                var waiting = true;
                UIEventHook.HookOnClick(ComposeButton, () =>
                {
                    enclosure2.gameObject.SetActive(false);
                    pointer2.gameObject.SetActive(false);

                    //フォーカス終了
                    system.EndFocus();

                    waiting = false;
                    return true;
                }, true);
                while (waiting)
                {
                    yield return null;
                }
            }

            //キャンセルボタンをロック
            Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = false;

            //はいボタンが出てきたら許可
            var yesButton = GameObject.Find("YesButton");
            // All three objects are looked up by name across the scene; the depth and layer
            // defaults stay 0 unless the yes step runs.
            var messageBox = GameObject.Find("UIMessageBox");
            var panel = GameObject.Find("UIFocusPanel(Clone)");
            var defaultDepth = 0;
            var defaultLayer = 0;
            // With no YesButton found, the yes step is skipped and the end flag is not set.
            if (yesButton != null)
            {
                // When YesButton exists but is inactive, the yes step is skipped yet the end flag
                // is still set below.
                if (yesButton.activeSelf)
                {
                    system.StartFocus(yesButton.transform, null);

                    // ウィンドウを開く
                    {
                        var target = yesButton.GetComponent<UIWidget>();
                        enclosure2.gameObject.SetActive(true);
                        enclosure2.Enclose(target, 1.2f);

                        pointer2.gameObject.SetActive(true);
                        pointer2.Point(target);

                        //メッセージボックスの表示を変更
                        defaultDepth = panel.transform.GetComponent<UIPanel>().depth;
                        // The panel's depth and layer are saved here and restored in the yes click
                        // handler.
                        defaultLayer = panel.layer;
                        // Depth 5 and the message box's layer are applied to the panel and all its
                        // children while the yes button is highlighted.
                        panel.transform.GetComponent<UIPanel>().depth = 5;
                        NGUITools.SetLayer(panel, messageBox.layer);
                        NGUITools.SetChildLayer(panel.transform, messageBox.layer);
                    }

                    pointer2.TapMotion.enabled = true;

                    //クリック待機
                    {
                        var waiting = true;
                        // The back-button trigger turned off before the yes step is turned on
                        // again only in this handler.
                        UIEventHook.HookOnClick(yesButton.GetComponent<UIButton>(), () =>
                        {
                            //キャンセルボタンのロックを解除して通常どおりに戻す
                            Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = true;
                            
                            //メッセージボックスの表示を戻す
                            panel.transform.GetComponent<UIPanel>().depth = defaultDepth;
                            // Puts the saved layer back on the panel and its children.
                            NGUITools.SetLayer(panel, defaultLayer);
                            NGUITools.SetChildLayer(panel.transform, defaultLayer);

                            enclosure2.gameObject.SetActive(false);
                            pointer2.gameObject.SetActive(false);

                            //フォーカス終了
                            system.EndFocus();

                            waiting = false;
                            return true;
                        }, true);
                        while (waiting)
                        {
                            yield return null;
                        }
                    }
                }

                //合成のチュートリアL終了
                UniqueComponent<gv>.Instance.EndEquipmentFusionTutorialMessage = true;
            }
        }

        /// <summary>
        /// Topic identifies this tutorial to Fetch and to both tutorial popups.
        /// </summary>
        public override Constant.OptionalTutorial.Topic Topic
        {
            get { return Constant.OptionalTutorial.Topic.EquipmentFusion; }
        }
    }
}
