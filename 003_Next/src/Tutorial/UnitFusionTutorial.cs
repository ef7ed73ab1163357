/*
 * Runs the unit fusion screen's optional tutorial as a coroutine, and on a later visit plays a
 * closing script. Start picks one of three paths from the shared gv flag EndFusionTutorialMessage,
 * the static IsDone and IntroductionTutorial.IsFinished. Running fetches the tutorial record,
 * offers a skip and records completion. It then runs mainScript through a Jint engine whose
 * Message command feeds a guide dialogue, and leads the player through base, material, decide and
 * compose taps with a pointer and an enclosure, each step waiting on a hooked click. At the end it
 * sets EndFusionTutorialMessage, so the next Start runs endTutorialMessage, which plays endScript,
 * clears the flag and moves to Home.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Model;
using Bellero;
using Jint;
using Engine = Next.TheaterScript.Engine;
using Commands = Next.TheaterScript.Commands;
using Yatagarasu = Bellero.Yatagarasu;

namespace Next.Tutorial
{
    /// <summary>
    /// Topic ties this component to the UnitFusion tutorial record that Fetch, Finish and the
    /// popups use.
    /// </summary>
    public sealed class UnitFusionTutorial:OptionalTutorial
    {
        [Tooltip("ベース選択")]
        [SerializeField]
        private UIButton baseUnitSelectButton;
        [Tooltip("ベースユニット選択")]
        [SerializeField]
        private UIGrid baseUnitSelectGrid;
        [Tooltip("素材選択")]
        [SerializeField]
        private UIGrid materialUnitSelectButton;
        [Tooltip("素材ユニット選択")]
        [SerializeField]
        private UIGrid materialUnitSelect;
        [Tooltip("決定ボタン")]
        [SerializeField]
        private UIButton DecideButton;
        [SerializeField]
        [Tooltip("合成ボタン")]
        private UIButton ComposeButton;
        [Tooltip("チュートリアルスクリプト")]
        [SerializeField]
        private TextAsset mainScript;
        [SerializeField]
        [Tooltip("チュートリアル終了スクリプト")]
        private TextAsset endScript;
        [SerializeField]
        private UnitList unitList;
        [SerializeField]
        private UIQuestGuideMessage guideMessage;
        /// <summary>
        /// Prefab instantiated under refRoot by both script runs to receive the script's Message
        /// commands.
        /// </summary>
        [SerializeField]
        private GameObject refGuideDialogueInput;
        [SerializeField]
        private GameObject refRoot;
        /// <summary>
        /// Used only to play the tutorial voice just before the main script starts.
        /// </summary>
        [SerializeField]
        private UnitStrengthGuide unitStrengthGuide;
        /// <summary>
        /// Disabled once the base grid has children, so the first icon stays under the focus and
        /// pointer.
        /// </summary>
        [SerializeField]
        private UIScrollView BaseUnitSelectScroll;
        /// <summary>
        /// Disabled once the material grid has children, for the same reason as
        /// BaseUnitSelectScroll.
        /// </summary>
        [SerializeField]
        private UIScrollView MaterialUnitSelectScroll;

        /// <summary>
        /// Static, so it outlives this component and the screen; once Done sets it, later Start
        /// calls hide the tutorial for the rest of the process.
        /// </summary>
        public static bool IsDone = false;


        /// <summary>
        /// Start this instance.
        /// </summary>
        void Start()
        {
            // The flag is set only at the end of Running, so this branch fires on the next load of
            // the screen after a completed walkthrough, ahead of the IsDone check.
            if (UniqueComponent<gv>.Instance.EndFusionTutorialMessage)
            {
                StartCoroutine(endTutorialMessage());
            }
            else if (!IsDone && IntroductionTutorial.IsFinished)
            {
                // Reached only when the introduction tutorial is finished and this one has not
                // been marked done in this process.
                Run();
            }
            else
            {
                // Neither path applies, so the component and its object are switched off; nothing
                // in this class turns them back on.
                this.enabled = false;
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Plays endScript once after a finished walkthrough; the back button stays off from here
        /// until EndTransition sees the move from UnitFusion to Home.
        /// </summary>
        private IEnumerator endTutorialMessage()
        {
            Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = false;
            // Locks the global menu button so it cannot be pressed while the closing dialogue
            // runs.
            UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;
            UIGuideDialogueInput dialogueInput = null;
            //  メッセージウィンドウプレハブのインスタンス生成
            GameObject go = PrefabFactory.create(refGuideDialogueInput, "GuideDialogueInput", refRoot, true);
            // The prefab sits at refRoot's origin, and its children take refRoot's layer so they
            // draw with the rest of refRoot.
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            NGUITools.SetChildLayer(go.transform, refRoot.layer);
            dialogueInput = go.GetComponentInChildren<UIGuideDialogueInput>();
            // Each line the script outputs is shown by guideMessage as a dialogue.
            dialogueInput.SetMessage += (message) =>
            {
                guideMessage.MessageType = UIQuestGuideMessage.MessageTypeEnum.Dialogue;
                guideMessage.StartMessage(message);
            };
            dialogueInput.EndMessage += (message) =>
            {
                // Returns true only when the label's processed text already equals the full
                // message; when it differs, guideMessage.EndMessage receives true and the caller
                // gets false.
                bool result = guideMessage.MessageLabel.processedText == message;
                guideMessage.EndMessage(!result);
                return result;
            };
            // A fresh queue and engine per run; nothing is shared with the ones Running creates.
            Engine.CommandQueue commandQueue = new Engine.CommandQueue();
            Commands.Yield yielder = null;
            JintEngine scripbelleRo = new JintEngine();
            // IsYielded turns true when the script reaches a yield; both callbacks are empty.
            yielder = Commands.Yield.Create(scripbelleRo, commandQueue, () => { }, () => { });
            // Registers Message for the script: it sets dialogueInput.Message, and
            // dialogueInput.IsDone is passed as its completion check.
            Commands.Output.Register(scripbelleRo, commandQueue, "Message", () => dialogueInput.IsDone, (message) => { dialogueInput.Message = message; });
            // Commands the script issues land in commandQueue, which the Processing coroutine
            // started below executes one by one.
            scripbelleRo.Run(endScript.text);
            var routine = Engine.CommandQueueUpdater.Processing(
                commandQueue,
                (command) => { command.Execute(); },
                (command) => {}
            );
            StartCoroutine(routine);

            // Polled every frame until the script yields, which ends the closing dialogue.
            while (!yielder.IsYielded)
                yield return null;

            // Cleared before relocating so the next load of this screen takes the normal path in
            // Start.
            UniqueComponent<gv>.Instance.EndFusionTutorialMessage = false;

            // Subscribed before Relocate so the transition it starts reaches EndTransition.
            Yatagarasu.Navigator.EndTransition += EndTransition;
            Yatagarasu.Navigator.Relocate("Home");

            yield break;
        }

        /// <summary>
        /// Re-enables the Android back button only for the UnitFusion to Home transition; any other
        /// pair leaves it as it is.
        /// </summary>
        public void EndTransition(string from, string to)
        {
            if (from == "UnitFusion" && to == "Home")
            {
                Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = true;
            }
        }

        /// <summary>
        /// Ends the tutorial for this process: hides the object and sets the static flag that Start
        /// checks.
        /// </summary>
        private void Done()
        {
            this.enabled = false;
            gameObject.SetActive(false);
            UnitFusionTutorial.IsDone = true;
        }


        /// <summary>
        /// Runnings this instance.
        /// </summary>
        protected override IEnumerator Running()
        {
            // Get tutorial information.
            var tutorial                = default(Model.Master.ParsedTutorial);
            // Nullable so the loop below can tell a pending fetch from a real false; it stays null
            // until the Fetch callback runs.
            var isFinished              = default(bool?);
            OptionalTutorial.Fetch(this.Topic).Then(result =>
             {
                 tutorial = result;
                 isFinished = OptionalTutorial.IsFinished(tutorial);
             });

            while (!isFinished.HasValue)
                yield return null;

            // 終了している場合は強化チュートリアルを終了する
            if (isFinished.Value)
            {
                // Already finished, so hide and stop before any tutorial UI is created.
                Done();
                yield break;
            }

            // Prepares for starting tutorials.
            var system                = TutorialSystem.Instance;
            // Pointer and enclosure are created hidden once, then shown and hidden again by every
            // tap step below.
            var pointer               = system.InstantiatePrefab<UIPointer>();
            pointer.gameObject.SetActive(false);
            var enclosure             = system.InstantiatePrefab<UIEnclosure>();
            enclosure.gameObject.SetActive(false);

            // ハンバーガーを押せなくする
            UniqueComponent<UIGlobalMenu>.Instance.IsLockButton     = true;

            // Popup an introduction view.
            var isSkip                  = default(bool?);
            {
                // Introduction popup for the topic; the same topic with 1 is opened later for the
                // base unit explanation.
                var popup               = system.OpenTutorialPopup(Topic);
                popup.ClosedCompletely += () =>
                {
                };

                while (popup.IsOpen())
                    yield return null;
            }
            // A localized OK box shown after the introduction; the skip choice waits until it
            // closes.
            UIMessageBox.Instance.Open("", Localization.Get ("Label_UnitFusion_TutorialMessage"), UIMessageBox.Kind.Ok, null, UIMessageBox.Selected.No, "Label_MessageBox_Ok", "Label_MessageBox_Yes", "Label_MessageBox_No", null, true);
            while (UIMessageBox.Instance.IsOpen())
                yield return null;

            // Display a skip dialog.
            system.OpenTutorialSkipPopup(() =>
            {
                // Either callback fills isSkip, which releases the wait loop below.
                isSkip              = true;
            }, () =>
            {
                isSkip              = false;
            });

            while (!isSkip.HasValue)
                yield return null;
            // The filter stays up while Finish is pending and is hidden again on both the skip and
            // continue paths.
            UniqueComponent<gv>.Instance.GlobalFilter.Show();
            {
                var waiting     = true;
                // Finish runs before the skip branch, so the tutorial is recorded as finished
                // whether the player skips or continues.
                OptionalTutorial.Finish(tutorial).Then(result =>
                {
                    // Assignment expression: clears waiting and returns false.
                    return waiting = false;
                });
                while (waiting)
                    yield return null;
            }
            // スキップの場合。
            if (isSkip.Value)
            {
                // The skip path undoes the menu lock and the filter before Done.
                UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;
                UniqueComponent<gv>.Instance.GlobalFilter.Hide();
                Done();
                yield break;
            }

            //  説明開始

            UIGuideDialogueInput dialogueInput = null;

            //  メッセージウィンドウプレハブのインスタンス生成
            GameObject go = PrefabFactory.create(refGuideDialogueInput, "GuideDialogueInput", refRoot, true);
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            NGUITools.SetChildLayer(go.transform, refRoot.layer);
            dialogueInput = go.GetComponentInChildren<UIGuideDialogueInput>();
            // Same dialogue wiring as endTutorialMessage, here driving mainScript.
            dialogueInput.SetMessage += (message) =>
            {
                guideMessage.MessageType = UIQuestGuideMessage.MessageTypeEnum.Dialogue;
                guideMessage.StartMessage(message);
            };
            dialogueInput.EndMessage += (message) =>
            {
                bool result = guideMessage.MessageLabel.processedText == message;
                guideMessage.EndMessage(!result);
                return result;
            };
            Engine.CommandQueue commandQueue = new Engine.CommandQueue();
            Commands.Yield yielder = null;
            JintEngine scripbelleRo = new JintEngine();
            yielder = Commands.Yield.Create(scripbelleRo, commandQueue, () => { }, () => { });
            Commands.Output.Register(scripbelleRo, commandQueue, "Message", () => dialogueInput.IsDone, (message) => { dialogueInput.Message = message; });
            scripbelleRo.Run(mainScript.text);
            var routine = Engine.CommandQueueUpdater.Processing(
                commandQueue,
                (command) => { command.Execute(); },
                (command) =>
                {
                }
            );
            UniqueComponent<gv>.Instance.GlobalFilter.Hide();
            // The voice starts with the filter already hidden, just before the Processing
            // coroutine starts.
            unitStrengthGuide.UnitTutorialVoice();
            StartCoroutine(routine);

            // The first yield in mainScript marks the point where the player must tap the base
            // button.
            while (!yielder.IsYielded)
                yield return null;

            //ベースを選択する。
            system.StartFocus(baseUnitSelectButton.transform);                                  //フォーカスを合わせる。

            {
                var target                = baseUnitSelectButton.GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                // 1.2 enlarges the enclosure around buttons; unit icons below use the default
                // size.
                enclosure.Enclose(target, 1.2f);
                enclosure.transform.localPosition = new Vector3(enclosure.transform.localPosition.x,enclosure.transform.localPosition.y,enclosure.transform.localPosition.z);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }

            pointer.TapMotion.enabled = true;
            pointer.transform.localPosition = new Vector3(pointer.transform.localPosition.x, pointer.transform.localPosition.y, pointer.transform.localPosition.z);
            {
                var waiting     = true;
                // Each hook hides the pointer and enclosure, ends focus and clears waiting; every
                // hook in this method returns true and passes true as its second argument.
                baseUnitSelectButton.HookOnClick(() => {
                    enclosure.gameObject.SetActive(false);
                    pointer.gameObject.SetActive(false);
                    system.EndFocus();
                    waiting = false;
                    return true;
                },true);
                while (waiting)
                    yield return null;
               }

            // Input is blocked while the base grid fills, so nothing can be tapped before its
            // first unit exists.
            system.Block();

           // Polls until the grid has at least one child; GetChild(0) below relies on that.
           while(baseUnitSelectGrid.GetChildList().Count < 1)
            {
                yield return null;
            }
           // Scrolling stops so the first icon keeps its position under the pointer.
           BaseUnitSelectScroll.enabled = false;
            var unitBase = baseUnitSelectGrid.GetChild(0);

            system.Unblock();

            system.StartFocus(unitBase, refRoot.transform);                                  //フォーカスを合わせる。

            {
                // The highlight targets the child named Texture - Icon; if FindChild finds no such
                // child it returns null and GetComponent throws.
                var target = unitBase.FindChild("Texture - Icon").GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target);
                enclosure.transform.localPosition = new Vector3(enclosure.transform.localPosition.x, enclosure.transform.localPosition.y, enclosure.transform.localPosition.z);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }

            pointer.TapMotion.enabled = true;
            {
                var waiting = true;
                unitBase.gameObject.GetComponent<UIButton>().HookOnClick(() => {
                    enclosure.gameObject.SetActive(false);
                    pointer.gameObject.SetActive(false);
                    system.EndFocus();
                    waiting = false;
                    return true;
                },true);
                while (waiting)
                    yield return null;
            }

            // ベースの仲間の解説メッセージ
            {
                // Page 1 of the topic popup explains the chosen base unit before the script
                // continues.
                var popup = system.OpenTutorialPopup(Topic, 1);
                popup.ClosedCompletely += () =>
                {
                };

                while (popup.IsOpen())
                    yield return null;
            }
            // Resumes mainScript from its first yield and waits until it yields again before the
            // material step.
            yielder.Return();
            while (!yielder.IsYielded)
                yield return null;


            // 素材選択。
            while (materialUnitSelectButton.GetChildList().Count < 1)
            {
                yield return null;
            }
            // The loop above guarantees a child; the first one is the material slot the player
            // taps next.
            var unitMaterial = materialUnitSelectButton.GetChild(0);


            system.StartFocus(unitMaterial.transform);                              //フォーカスを合わせる
            {
                var target = unitMaterial.GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target, 1.2f);
                enclosure.transform.localPosition = new Vector3(enclosure.transform.localPosition.x, enclosure.transform.localPosition.y, enclosure.transform.localPosition.z);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }

            pointer.TapMotion.enabled = true;
            pointer.transform.localPosition = new Vector3(pointer.transform.localPosition.x, pointer.transform.localPosition.y, pointer.transform.localPosition.z);
            {
                var waiting = true;
                unitMaterial.gameObject.GetComponent<UIButton>().HookOnClick(() => {
                    enclosure.gameObject.SetActive(false);
                    pointer.gameObject.SetActive(false);
                    system.EndFocus();
                    waiting = false;
                    return true;
                },true);
                while (waiting)
                    yield return null;
            }

            // Same block-and-wait as the base grid, applied to the material candidates.
            system.Block();
            while (materialUnitSelect.GetChildList().Count < 1)
            {
                yield return null;
            }
            MaterialUnitSelectScroll.enabled = false;
            // Counted once after scrolling stops; the loop above makes it at least 1.
            int materialCount = materialUnitSelect.GetChildList().Count;

            system.Unblock();

            // Candidates are prompted in grid order up to five; with 3 children, for example, taps
            // on indices 0, 1 and 2 are required before the decide button, and children past index
            // 4 are never prompted.
            if(materialCount >= 1)
            {
                var materiaTagetlUnit = materialUnitSelect.GetChild(0);

                system.StartFocus(materiaTagetlUnit, refRoot.transform);

                {
                    var target = materiaTagetlUnit.FindChild("Texture - Icon").GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                }

                pointer.TapMotion.enabled = true;

                {
                    var waiting = true;
                    materiaTagetlUnit.gameObject.GetComponent<UIButton>().HookOnClick(() => {
                        enclosure.gameObject.SetActive(false);
                        pointer.gameObject.SetActive(false);
                        system.EndFocus();
                        waiting = false;
                        return true;
                    },true);
                    while (waiting)
                        yield return null;
                }
            }
            // Repeats the first candidate's steps for index 1; materialCount is not re-read, so
            // children added after the count are ignored.
            if (materialCount >= 2)
            {
                var materiaTagetlUnit = materialUnitSelect.GetChild(1);

                system.StartFocus(materiaTagetlUnit, refRoot.transform);

                {
                    var target = materiaTagetlUnit.FindChild("Texture - Icon").GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                }

                pointer.TapMotion.enabled = true;

                {
                    var waiting = true;
                    materiaTagetlUnit.gameObject.GetComponent<UIButton>().HookOnClick(() => {
                        enclosure.gameObject.SetActive(false);
                        pointer.gameObject.SetActive(false);
                        system.EndFocus();
                        waiting = false;
                        return true;
                    },true);
                    while (waiting)
                        yield return null;
                }
            }
            if (materialCount >= 3)
            {
                var materiaTagetlUnit = materialUnitSelect.GetChild(2);

                system.StartFocus(materiaTagetlUnit, refRoot.transform);

                {
                    var target = materiaTagetlUnit.FindChild("Texture - Icon").GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                }

                pointer.TapMotion.enabled = true;

                {
                    var waiting = true;
                    materiaTagetlUnit.gameObject.GetComponent<UIButton>().HookOnClick(() => {
                        enclosure.gameObject.SetActive(false);
                        pointer.gameObject.SetActive(false);
                        system.EndFocus();
                        waiting = false;
                        return true;
                    },true);
                    while (waiting)
                        yield return null;
                }
            }
            if (materialCount >= 4)
            { 
                var materiaTagetlUnit = materialUnitSelect.GetChild(3);

                system.StartFocus(materiaTagetlUnit, refRoot.transform);

                {
                    var target = materiaTagetlUnit.FindChild("Texture - Icon").GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                }

                pointer.TapMotion.enabled = true;

                {
                    var waiting = true;
                    materiaTagetlUnit.gameObject.GetComponent<UIButton>().HookOnClick(() => {
                        enclosure.gameObject.SetActive(false);
                        pointer.gameObject.SetActive(false);
                        system.EndFocus();
                        waiting = false;
                        return true;
                    },true);
                    while (waiting)
                        yield return null;
                }
            }
            if (materialCount >= 5)
            {
                var materiaTagetlUnit = materialUnitSelect.GetChild(4);

                system.StartFocus(materiaTagetlUnit, refRoot.transform);

                {
                    var target = materiaTagetlUnit.FindChild("Texture - Icon").GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                }

                pointer.TapMotion.enabled = true;

                {
                    var waiting = true;
                    materiaTagetlUnit.gameObject.GetComponent<UIButton>().HookOnClick(() => {
                        enclosure.gameObject.SetActive(false);
                        pointer.gameObject.SetActive(false);
                        system.EndFocus();
                        waiting = false;
                        return true;
                    },true);
                    while (waiting)
                        yield return null;
                }
            }
            // Decide confirms the material choice; the compose tap follows it.
            system.StartFocus(DecideButton.transform);                          //フォーカスを合わせる
            {
                var target = DecideButton.GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target, 1.2f);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }

            pointer.TapMotion.enabled = true;

            {
                var waiting = true;
                DecideButton.HookOnClick(() => {
                    enclosure.gameObject.SetActive(false);
                    pointer.gameObject.SetActive(false);
                    system.EndFocus();
                    waiting = false;
                    return true;
                },true);
                while (waiting)
                    yield return null;
            }

            // Compose is the last guided tap before the post-fusion dialog handled below.
            system.StartFocus(ComposeButton.transform);                      //フォーカスを合わせる 
            {
                var target = ComposeButton.GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target, 1.2f);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }

            pointer.TapMotion.enabled = true;

            {
                var waiting = true;
                ComposeButton.HookOnClick(() => {

                    enclosure.gameObject.SetActive(false);
                    pointer.gameObject.SetActive(false);
                    system.EndFocus();
                    waiting = false;
                    return true;
                },true);
                while (waiting)
                    yield return null;
            }
            // ここから戻るボタンが押せない
            Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = false;
            // 合成実行後
            var messageBox = GameObject.Find("YesButton");
            var messageBox2 = GameObject.Find("UIMessageBox");
            var panel = GameObject.Find("UIFocusPanel(Clone)");
            // The focus panel's depth and layer are saved here so the tap handler can put them
            // back.
            var defaultDepth = 0;
            var defaultLayer = 0;
            // GameObject.Find returns only active objects, so this step runs only if a YesButton
            // is present; otherwise the flow goes straight to the end.
            if (messageBox != null)
            {
                if (messageBox.activeSelf)
                {
                    system.StartFocus(messageBox.transform);                          //フォーカスを合わせる
                    {
                        var target = messageBox.GetComponent<UIWidget>();
                        enclosure.gameObject.SetActive(true);
                        enclosure.Enclose(target, 1.2f);
                        pointer.gameObject.SetActive(true);
                        pointer.Point(target);
                        UIPanel targetPanel = target.panel;
                        defaultDepth = panel.transform.GetComponent<UIPanel>().depth;
                        defaultLayer = panel.layer;
                        // Depth 5 and the message box's layer put the focus panel with the dialog,
                        // so the highlight around YesButton draws alongside it.
                        panel.transform.GetComponent<UIPanel>().depth = 5;
                        NGUITools.SetLayer(panel, messageBox2.layer);
                        NGUITools.SetChildLayer(panel.transform, messageBox2.layer);
                    }

                    pointer.TapMotion.enabled = true;

                    {
                        var waiting = true;
                        messageBox.GetComponent<UIButton>().HookOnClick(() =>
                        {
                            // Restores the back button, the panel's depth and its layers before
                            // ending focus.
                            Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = true;
                            panel.transform.GetComponent<UIPanel>().depth = defaultDepth;
                            NGUITools.SetLayer(panel, defaultLayer);
                            NGUITools.SetChildLayer(panel.transform, defaultLayer);
                            enclosure.gameObject.SetActive(false);
                            pointer.gameObject.SetActive(false);
                            system.EndFocus();
                            waiting = false;
                            return true;
                        },true);
                        while (waiting)
                            yield return null;
                    }
                }
            }
            // Re-enabled here as well, which covers the path where no active YesButton was found.
            Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = true;
            // Start reads it on the next load of this screen to play the closing script.
            UniqueComponent<gv>.Instance.EndFusionTutorialMessage = true;
        }

    /// <summary>
    /// Fixed to UnitFusion; Fetch, Finish and both popup calls in Running read it.
    /// </summary>
    public override Constant.OptionalTutorial.Topic Topic
        {
            get { return Constant.OptionalTutorial.Topic.UnitFusion; }
        }
    }
}
