/*
 * Runs the optional unit evolution/fusion walkthrough and, on a later visit, its closing dialogue.
 * Start plays the closing script when gv.Instance.EndEvolutionFusionTutorialMessage is set.
 * Otherwise it hides itself when IsDone is true or the introduction tutorial is unfinished, and in
 * all other cases it calls Run. Running fetches the tutorial state, shows the guide popup, an OK
 * message and a skip choice, and calls OptionalTutorial.Finish before branching on that choice.
 * Without a skip it plays mainScript as dialogue, then makes the player tap in order: the
 * base-selection button, the first unit in the grid, the compose button and, when one is active,
 * the message box's Yes button. It sets the global flag at the end, so the next Start plays
 * endScript and navigates to Home.
 */
using static Constant;
using Model.Master;
using Network;
using System;
using System.Collections;
using System.Linq;
using Bellero;
using Bellero.Yatagarasu;
using UnityEngine;

namespace Next.Tutorial
{
    /// <summary>
    /// ユニットの進化・合成チュートリアル
    /// </summary>
    public sealed class UnitEvolutionFusionTutorial : OptionalTutorial
    {
        /// <summary>
        /// ベース選択
        /// </summary>
        [SerializeField, Tooltip("ベース選択")]
        private UIButton baseUnitSelectButton;
        /// <summary>
        /// Grid whose first child is the unit the player is guided to tap; Running waits until it
        /// holds at least one child.
        /// </summary>
        [SerializeField, Tooltip("ベースユニット選択")]
        private UIGrid baseUnitSelectGrid;

        /// <summary>
        /// 合成ボタン
        /// </summary>
        [SerializeField, Tooltip("合成ボタン")]
        private UIButton ComposeButton;
        /// <summary>
        /// 合成ボタン
        /// </summary>
        [SerializeField]
        private UISprite onSprite;

        /// <summary>
        /// ガイドダイアログ
        /// </summary>
        [SerializeField]
        private UIQuestGuideMessage guideMessage;
        /// <summary>
        /// GuideDialogueInput参照
        /// </summary>
        [SerializeField]
        private GameObject refGuideDialogueInput;
        /// <summary>
        /// プレハブをAddChildする場所（Panel: TutorialGuideLayer）
        /// </summary>
        [SerializeField]
        private GameObject refRoot;

        /// <summary>
        /// チュートリアルスクリプト
        /// </summary>
        [SerializeField, Tooltip("チュートリアルスクリプト")]
        private TextAsset mainScript;

        /// <summary>
        /// チュートリアル終了スクリプト
        /// </summary>
        [SerializeField, Tooltip("チュートリアル終了スクリプト")]
        private TextAsset endScript;

        /// <summary>
        /// Static, so the value outlives this component; once Done sets it, any later Start
        /// disables the component unless the end-message flag is set.
        /// </summary>
        public static bool IsDone;

        /// <summary>
        /// 開始処理
        /// </summary>
        private void Start()
        {
            //フラグが立っている場合は表示する
            if (gv.Instance.EndEvolutionFusionTutorialMessage)
            {
                // The end-message check comes before the IsDone and introduction checks, so the
                // closing dialogue plays even though IsDone is already true.
                StartCoroutine(endTutorialMessage());
                return;
            }

            // 既に完了済みなら何もしない
            if (IsDone || !IntroductionTutorial.IsFinished)
            {
                // Both the component and its GameObject are switched off, so no guidance appears.
                enabled = false;
                gameObject.SetActive(false);
                return;
            }

            // チュートリアルを実行
            Run();
        }

        /// <summary>
        /// 完了メッセージ表示
        /// </summary>
        /// <returns></returns>
        private IEnumerator endTutorialMessage()
        {
            // ホームを操作できないようにする
            UIGlobalMenu.Instance.IsLockButton = true;

            // Same dialogue setup as in Running: the prefab is created under refRoot and given
            // refRoot's layer so it draws in the tutorial guide layer.
            UIGuideDialogueInput dialogueInput = null;
            var go = PrefabFactory.create(this.refGuideDialogueInput, "GuideDialogueInput", this.refRoot, true);
            go.transform.localPosition = new Vector3(0f, -0f, 0f);
            NGUITools.SetChildLayer(go.transform, this.refRoot.layer);
            dialogueInput = go.GetComponentInChildren<UIGuideDialogueInput>();
            // The dialogue input hands each script message to guideMessage, which shows it in
            // dialogue style.
            dialogueInput.SetMessage += delegate(string message)
            {
                guideMessage.MessageType = UIQuestGuideMessage.MessageTypeEnum.Dialogue;
                guideMessage.StartMessage(message);
            };
            dialogueInput.EndMessage += delegate(string message)
            {
                // The handler returns whether the label's processed text already equals the
                // message and passes the opposite to EndMessage, so the dialogue input gets false
                // while the label still differs from the message.
                var shownFully = guideMessage.MessageLabel.processedText == message;
                guideMessage.EndMessage(!shownFully);
                return shownFully;
            };

            // The Jint engine runs endScript; its Yield and Message commands push onto
            // commandQueue. Each Message sets dialogueInput.Message and counts as finished only
            // when dialogueInput.IsDone is true.
            var commandQueue = new TheaterScript.Engine.CommandQueue();
            TheaterScript.Commands.Yield yielder = null;
            var scripbelleRo = new global::Jint.JintEngine();
            yielder = TheaterScript.Commands.Yield.Create(scripbelleRo, commandQueue, () => { }, () => { });
            TheaterScript.Commands.Output.Register(scripbelleRo, commandQueue, "Message", () => dialogueInput.IsDone, message => dialogueInput.Message = message);
            scripbelleRo.Run(endScript.text);
            // The Processing coroutine pulls commands from the queue and calls Execute on each; it
            // must be started for the script's messages to appear.
            var routine = TheaterScript.Engine.CommandQueueUpdater.Processing(commandQueue, command => command.Execute(), command => { }, null);
            StartCoroutine(routine);
            // Waits until the script reaches its Yield command. After that the home lock is
            // released and the flag is cleared, so the closing dialogue plays only once, and the
            // game goes to Home.
            while (yielder.IsYielded == false)
            {
                yield return null;
            }

            // ホームの操作ロックを解除
            UIGlobalMenu.Instance.IsLockButton = false;

            //フラグを下ろす
            gv.Instance.EndEvolutionFusionTutorialMessage = false;

            //ホームへ遷移
            Navigator.Navigate("Home");
        }

        /// <summary>
        /// 終了演出
        /// </summary>
        private void Done()
        {
            // Hides the tutorial and sets the static IsDone so later Starts skip it.
            enabled = false;
            gameObject.SetActive(false);
            IsDone = true;
        }

        /// <summary>
        /// 実行処理
        /// </summary>
        /// <returns></returns>
        protected override IEnumerator Running()
        {
            // isFinished is a three-state flag: null while the Fetch callback is pending, then the
            // result of IsFinished for the fetched tutorial.
            Model.Master.ParsedTutorial tutorial = null;
            bool? isFinished = null;
            Fetch(Topic).Then(result =>
            {
                tutorial = result;
                isFinished = IsFinished(tutorial);
            });
            while (isFinished == null) yield return null;

            // 既に終了済みなら何もしない
            if (isFinished.Value)
            {
                // A tutorial already finished on record ends here without showing any guidance or
                // locking the home menu.
                Done();
                yield break;
            }

            // チュートリアルシステムを作る
            var system = TutorialSystem.Instance;
            // One pointer and one enclosure are created hidden and reused for every tap step, each
            // shown on a target and hidden again in that step's click handler.
            var pointer = system.InstantiatePrefab<UIPointer>();
            pointer.gameObject.SetActive(false);
            var enclosure = system.InstantiatePrefab<UIEnclosure>();
            enclosure.gameObject.SetActive(false);

            // ホームを操作できないようにする
            UIGlobalMenu.Instance.IsLockButton = true;

            //スキップ選択フラグ
            bool? isSkip = null;

            // ガイドを開く
            var popup = system.OpenTutorialPopup(Topic);
            // An empty handler; the loop below polls IsOpen instead.
            popup.ClosedCompletely += delegate { };

            // ガイドが閉じるまで待つ
            while (popup.IsOpen()) { yield return null; }

            //メッセージを表示するよ
            UIMessageBox.Instance.Open("", Localization.Get("Label_EvolutionFusion_TutorialMessage"), UIMessageBox.Kind.Ok);
            //メッセージボックスが閉じるまで待つ
            while (UIMessageBox.Instance.IsOpen()) { yield return null; }

            // スキップ選択肢を表示
            system.OpenTutorialSkipPopup(() =>
            {
                //スキップするんや・・・
                isSkip = true;
            }, () =>
            {
                //スキップしないんや・・・
                isSkip = false;
            }, null, true);
            //スキップウィンドウの選択を待つ
            while (isSkip == null) { yield return null; }

            //グローバルフイルタを入れる
            gv.Instance.GlobalFilter.Show();

            // 再度チュートリアル実行可能状態にする処理
            bool waiting = true;
            // Runs for both skip answers, before the branch below, so a skipped tutorial gets the
            // same Finish call as a completed one. The loop waits for its callback, which only
            // clears waiting.
            OptionalTutorial.Finish(tutorial).Then(result =>
            {
                waiting = false;
                return false;
            });
            while (waiting) { yield return null; }

            //スキップダイアログで「はい」を選択した場合は終了させる。
            if (isSkip.Value)
            {
                // The skip path undoes the home lock and global filter and calls Done, but does
                // not set the end-message flag, so no closing dialogue follows.
                UIGlobalMenu.Instance.IsLockButton = false;
                gv.Instance.GlobalFilter.Hide();
                Done();
                yield break;
            }

            //ダイアログ初期化
            UIGuideDialogueInput dialogueInput = null;
            // Creates the dialogue prefab and wires guideMessage exactly as in endTutorialMessage,
            // but for mainScript.
            var go = PrefabFactory.create(this.refGuideDialogueInput, "GuideDialogueInput", this.refRoot, true);
            go.transform.localPosition = new Vector3(0f, -0f, 0f);
            NGUITools.SetChildLayer(go.transform, this.refRoot.layer);
            dialogueInput = go.GetComponentInChildren<UIGuideDialogueInput>();
            dialogueInput.SetMessage += delegate(string message)
            {
                guideMessage.MessageType = UIQuestGuideMessage.MessageTypeEnum.Dialogue;
                guideMessage.StartMessage(message);
            };
            dialogueInput.EndMessage += delegate(string message)
            {
                var shownFully = guideMessage.MessageLabel.processedText == message;
                guideMessage.EndMessage(!shownFully);
                return shownFully;
            };

            //スクリプトエンジンの初期化と、実行結果を格納
            var commandQueue = new TheaterScript.Engine.CommandQueue();
            TheaterScript.Commands.Yield yielder = null;
            var scripbelleRo = new global::Jint.JintEngine();
            yielder = TheaterScript.Commands.Yield.Create(scripbelleRo, commandQueue, () => { }, () => { });
            TheaterScript.Commands.Output.Register(scripbelleRo, commandQueue, "Message", () => dialogueInput.IsDone, message => dialogueInput.Message = message);
            // Running the script fills commandQueue; nothing is shown until the routine below is
            // started after the filter is hidden.
            scripbelleRo.Run(mainScript.text);
            var routine = TheaterScript.Engine.CommandQueueUpdater.Processing(commandQueue, command => command.Execute(), command => { }, null);

            //グローバルフイルタを止める
            gv.Instance.GlobalFilter.Hide();

            // 演出が始まる
            StartCoroutine(routine);
            // Holds every tap step back until mainScript reaches its Yield command.
            while (yielder.IsYielded == false)
            {
                yield return null;
            }

            // ベースユニット選択ボタン
            system.StartFocus(baseUnitSelectButton.transform);
            // ボタンをガイドする
            {
                // The enclosure around the button is 1.2 times the widget, against 1 for the unit
                // icon below.
                var target = baseUnitSelectButton.GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target, 1.2f);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }
            pointer.TapMotion.enabled = true;
            {
                // The same pattern repeats for each step: the click hook hides the pointer and
                // enclosure, ends the focus and clears loopFlag, and the coroutine checks loopFlag
                // once per frame until the tap happens.
                bool loopFlag = true;
                // 突くと次に進むようにする
                UIEventHook.HookOnClick(baseUnitSelectButton, () =>
                {
                    enclosure.gameObject.SetActive(false);
                    pointer.gameObject.SetActive(false);
                    system.EndFocus();
                    loopFlag = false;
                    return true;
                }, true);
                while (loopFlag == true)
                {
                    yield return null;
                }
            }

            // 選択画面からのDepth修正を無視してほしいのでロックだけしておく
            system.Block();
            // The grid is filled after the selection screen opens, so this waits each frame until
            // it holds at least one child; if it never fills, the coroutine keeps waiting.
            while (baseUnitSelectGrid.GetChildList().Count < 1)
            {
                yield return null;
            }
            //アンドロイドの油断ならない慣性スクロールを殺すため。
            baseUnitSelectGrid.transform.parent.gameObject.GetComponent<UIScrollView>().enabled = false;

            // ベースユニット選択
            var unitBase = baseUnitSelectGrid.GetChild(0);
            // UI整理
            system.Unblock();

            // ユニット選択ボタン
            system.StartFocus(unitBase, refRoot.transform);
            // ユニットをガイドする
            {
                // The icon widget is looked up by the child name "Texture - Icon" under the first
                // grid item and becomes the enclosure and pointer target.
                var target = unitBase.FindChild("Texture - Icon").GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target, 1f);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }
            pointer.TapMotion.enabled = true;
            {
                bool loopFlag = true;
                // 突くと次に進むようにする
                UIEventHook.HookOnClick(unitBase.gameObject.GetComponent<UIButton>(), () =>
                {
                    enclosure.gameObject.SetActive(false);
                    pointer.gameObject.SetActive(false);
                    system.EndFocus();
                    loopFlag = false;
                    return true;
                }, true);
                while (loopFlag == true)
                {
                    yield return null;
                }
            }


            // 合成ボタン
            system.StartFocus(ComposeButton.transform);
            // The sprite depth is raised to 10 while the compose button is guided, and the click
            // handler restores the saved value.
            var beforeSpriteDepth = this.onSprite.depth;
            this.onSprite.depth = 10;
            // 合成ボタンをガイドする
            {
                var target = ComposeButton.GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target, 1.2f);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }
            pointer.TapMotion.enabled = true;
            {
                bool loopFlag = true;
                // 突くと次に進むようにする
                UIEventHook.HookOnClick(ComposeButton, () =>
                {
                    enclosure.gameObject.SetActive(false);
                    pointer.gameObject.SetActive(false);
                    this.onSprite.depth = beforeSpriteDepth;
                    system.EndFocus();
                    loopFlag = false;
                    return true;
                }, true);
                while (loopFlag == true)
                {
                    yield return null;
                }
            }

            //一時的にアウトゲームのバックボタンを届かなくする
            Takamagahara.gameObject.GetComponent<Android.BackButtonEventTrigger>().enabled = false;

            //メッセージボックスのボタンにフォーカスを当てる
            var messageBox = GameObject.Find("YesButton");
            // GameObject.Find only returns active objects, so if no "YesButton" is active,
            // messageBox is null and the message box step is skipped.
            var messageBox2 = GameObject.Find("UIMessageBox");
            //フォーカスパネルを見えるようにするために、Depthをいじったら、もとに戻さないといけない,あとレイヤーも
            var panel = GameObject.Find("UIFocusPanel(Clone)");
            // These defaults are overwritten with the focus panel's real depth and layer before
            // they are ever restored.
            var defaultDepth = 0;
            var defaultLayer = 0;

            //MessageBoxが表示されていればフォーカスを合わせる
            if (messageBox != null)
            {
                if (messageBox.activeSelf)
                {
                    system.StartFocus(messageBox.transform);
                    var target = messageBox.GetComponent<UIWidget>();

                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target, 1.2f);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);

                    //フォーカスパネルの深度を一時的に変更
                    var targetPanel = target.panel;
                    // The focus panel's depth and layer are saved and then changed to depth 5 and
                    // the message box's layer, so the focus panel draws together with the message
                    // box. The click handler puts both values back.
                    defaultDepth = panel.transform.GetComponent<UIPanel>().depth;
                    defaultLayer = panel.layer;
                    panel.transform.GetComponent<UIPanel>().depth = 5;
                    NGUITools.SetLayer(panel, messageBox2.layer);
                    NGUITools.SetChildLayer(panel.transform, messageBox2.layer);

                    pointer.TapMotion.enabled = true;
                    bool loopFlag = true;
                    // 突くと次に進むようにする
                    UIEventHook.HookOnClick(messageBox.GetComponent<UIButton>(), () =>
                    {
                        // The handler re-enables the back button and restores the focus panel
                        // before ending the focus.
                        Takamagahara.gameObject.GetComponent<Android.BackButtonEventTrigger>().enabled = true;
                        panel.transform.GetComponent<UIPanel>().depth = defaultDepth;
                        NGUITools.SetLayer(panel, defaultLayer);
                        NGUITools.SetChildLayer(panel.transform, defaultLayer);
                        enclosure.gameObject.SetActive(false);
                        pointer.gameObject.SetActive(false);
                        system.EndFocus();
                        loopFlag = false;
                        return true;
                    }, true);
                    while (loopFlag == true)
                    {
                        yield return null;
                    }
                }
            }
            // Re-enables the back button on both paths, including when no message box was found.
            // Setting the flag makes the next Start play endScript instead of this sequence.
            Takamagahara.gameObject.GetComponent<Android.BackButtonEventTrigger>().enabled = true;
            //フラグを立てる
            gv.Instance.EndEvolutionFusionTutorialMessage = true;
        }

        /// <summary>
        /// トピック
        /// </summary>
        public override Constant.OptionalTutorial.Topic Topic { get { return Constant.OptionalTutorial.Topic.UnitEvolutionFusion; } }
    }
}
