/*
 * Guides the player through giving items to a character until a new ability unlocks. It runs only
 * when NavigateToPresent.IsNavigating is set, and it offers a skip popup first. A navigator
 * character speaks lines from a script run in a Jint engine, where Message output and Yield
 * commands go into a command queue that a separate coroutine executes. Between script segments the
 * coroutine spotlights the present button and guides the player from the first grid item to
 * dropContainer. It then waits on UseItemEvent, and repeats until UnlockAbilityEvent fires. Done
 * restores the menu lock, the buttons and the close label.
 */
using static Constant.OptionalTutorial;
using Next.TheaterScript.Commands;
using Next.TheaterScript.Engine;
using Network;
using System.Collections;
using Bellero;
using UnityEngine;

namespace Next.Tutorial
{
    using UseItemHander = UIHeartyItemList.UseItemHander;

    sealed class PresentTutorial : OptionalTutorial
    {
        #region members

        /// <summary>
        /// Its text is run once by the Jint engine and supplies the navigator's lines.
        /// </summary>
        [SerializeField] [Tooltip("チュートリアルスクリプト")]
        TextAsset mainScript;

        [SerializeField] GameObject  refGuidePointer;
        [SerializeField] GameObject  refNaviChara;
        [SerializeField] Hearty      heartyController;

        /// <summary>
        /// Disabled with a greyed label during the item steps; Done re-enables it and restores its
        /// default label colour.
        /// </summary>
        [SerializeField] UIButton presentListCloseButton;
        [SerializeField] UIButton presentButton;
        [SerializeField] UIButton specialPresentButton;

        [SerializeField] GameObject refRoot;
        /// <summary>
        /// Target of the guide pointer; its UIButton is hooked so that clicks on it are refused
        /// until the tutorial ends.
        /// </summary>
        [SerializeField] GameObject dropContainer;
        /// <summary>
        /// The first UIHeartyItem found under this grid is the item the guide points to.
        /// </summary>
        [SerializeField] GameObject grid;

        [SerializeField] UIGuideDialogue originaDialogue;

        /// <summary>
        /// Shared by every step: it is set true before each wait and cleared by a click hook or an
        /// item-use handler.
        /// </summary>
        bool wait ;

        public static bool IsDone = false;

        public override Topic Topic { get { return Topic.Present; } }

        #endregion


        #region events


        void Start()
        {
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


        /// <summary>
        /// Also used for the early exits, so it restores these buttons and the menu lock even when
        /// Running never changed them.
        /// </summary>
        void Done()
        {
            enabled = false;
            gameObject.SetActive(false);

            UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;

            var spButton = specialPresentButton.gameObject.GetComponent<UISpecialPresentButton>();
            if (spButton != null)
            {
                spButton.enabled = true;
            }

            presentListCloseButton.isEnabled = true;
            var closeButton = presentListCloseButton.GetComponentInChildren<UILabel>();
            if (closeButton != null)
            {
                closeButton.color = presentListCloseButton.defaultColor;
            }

            IsDone = true;
        }

        #endregion


        protected override IEnumerator Running()
        {
            // Runs only when arrival was through NavigateToPresent; the flag is cleared at once so
            // the next visit does not restart it.
            if (!NavigateToPresent.IsNavigating)
            {
                Done();
                yield break;
            }
            NavigateToPresent.IsNavigating = false;

            var system = TutorialSystem.Instance;

            UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

            //疲労度回復道具使用ボタンを押せなくする
            var spButton = specialPresentButton.gameObject.GetComponent<UISpecialPresentButton>();
            if (spButton != null)
            {
                spButton.enabled = false;
                specialPresentButton.isEnabled = false;
            }

            //指
            var pointer = system.InstantiatePrefab<UIPointer>();
            pointer.Sprite.transform.eulerAngles = new Vector3(0f, 0f, -180f);
            pointer.gameObject.SetActive(false);

            //囲い
            var enclosure = system.InstantiatePrefab<UIEnclosure>();
            enclosure.gameObject.SetActive(false);

            //スキップ判定
            bool? isSkip = null;
            // Null until one of the two popup callbacks answers; true skips the whole tutorial
            // through Done.
            system.OpenTutorialSkipPopup(() =>
            {
                isSkip = true;
            },()=>{
                isSkip = false;
            });

            while (isSkip == null) { yield return null; }
            if (isSkip.Value)
            {
                Done();
                yield break;
            }

            heartyController.HeartyItemList.IsTutorialMode = true;    //アイテムが選択されても外部画面に遷移しない
            heartyController.RefleshItemList(true);

            //ナビキャラ生成
            var go = PrefabFactory.create(refNaviChara,"TutorialNaviChara", refRoot);
            var naviChara = go.GetComponent<TutorialNaviChara>();
            naviChara.CreateDialogueObject(originaDialogue);
            naviChara.CloseDialogue();
            naviChara.EndNavi();
            naviChara.transform.localPosition = new Vector3(0,0,0);
            NGUITools.SetChildLayer(go.transform,refRoot.layer);

            //スクリプトエンジンセットアップ
            var commandQueue = new CommandQueue();

            Yield yielder = null;
            var scripbelleRo = new Jint.JintEngine();

            // The first callback clears the message, closes the dialogue and ends the navigation;
            // the second does nothing.
            yielder = Next.TheaterScript.Commands.Yield.Create
            (
                scripbelleRo,
                commandQueue,
                () =>
                {
                    naviChara.ClearMessage();
                    naviChara.CloseDialogue();
                    naviChara.EndNavi();
                },
                ()=>{}
            );

            // Registers a Message function whose commands use naviChara.IsDone as their completion
            // check; each message is shown on the navigator and logged.
            Next.TheaterScript.Commands.Output.Register
            (
                scripbelleRo,
                commandQueue,
                "Message",
                () => naviChara.IsDone,
                message =>
                {
                    naviChara.StartMessage(message);
                    Debug.Log(message);
                }
            );

            // The functions registered above were built with commandQueue; the CommandQueueUpdater
            // routine started below executes what is queued.
            scripbelleRo.Run(mainScript.text);

            //早速開始
            yield return naviChara.StartNaviAndDialogue();

            //スクリプトの内容を実行
            var routine = CommandQueueUpdater.Processing
            (
                commandQueue,
                command => { command.Execute(); },
                command => {},
                null
            );

            // Started as its own coroutine so that this one can keep polling yielder while the
            // commands run.
            StartCoroutine(routine);

            while (!yielder.IsYielded) { yield return null; }

            //残りのリストを見れなくする(すでに開いているため)
            var closeListButton = dropContainer.GetComponent<UIButton>();
            // Captured by the click hook, which returns false and so refuses clicks until the end
            // of the tutorial sets it true.
            var closeListButtonEnable = false;
            closeListButton.HookOnClick(() => closeListButtonEnable);

            presentListCloseButton.isEnabled = false;
            var closeButton = presentListCloseButton.GetComponentInChildren<UILabel>();
            if (closeButton != null)
            {
                closeButton.color = presentListCloseButton.disabledColor;
            }

            //指誘導
            var guide = UIHeartyGuidePointer.create(refGuidePointer, refRoot);
            guide.SetOffset(new Vector3(-0.2f,0,0),new Vector3(-0.8f,0,0));

            wait = true;
            // The hook ends the focus and releases the wait, and returns true so the click is
            // allowed.
            presentButton.HookOnClick(() =>
            {
                system.EndFocus();
                wait = false;
                return true;
            },true);

            system.StartFocus(presentButton.transform);

            {
                var target = presentButton.GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }

            pointer.TapMotion.enabled = true;
            // Also waits for the item list tween, so the grid item used for the guide is in place.
            while (wait || heartyController.HeartyItemList.IsTween()) { yield return null;}

            //指誘導
            var present = grid.GetComponentInChildren<UIHeartyItem>();
            guide.StartGuide(present.transform, dropContainer.transform);

            //アイテムを使う
            wait = true;

            // On the first use any item ends the wait, whatever the response says.
            UseItemHander useItemEvent = (item, response) =>
            {
                wait = false;
            };
            heartyController.HeartyItemList.UseItemEvent += useItemEvent;

            while (wait) { yield return null; }
            guide.StopGuide();
            // Removed so that this handler cannot fire during the repeat loop.
            heartyController.HeartyItemList.UseItemEvent -= useItemEvent;

            //ヘアティキャラのセリフ
            yield return naviChara.StartNaviAndDialogue(false);
            // Lets the script carry on after its first yield, then waits for its next yield before
            // the repeat loop.
            yielder.Return();
            while (!yielder.IsYielded) { yield return null; }

            //能力獲得まで繰り返し
            bool isGetNewAbility = false;

            // The loop repeats the button-and-item cycle until this flag is set; for example, if
            // the third item used unlocks an ability, the button is hooked and spotlighted three
            // times.
            System.Action unlockAbilityEvent = () => isGetNewAbility = true;
            heartyController.UnlockAbilityEvent += unlockAbilityEvent;

            while (!isGetNewAbility)
            {
                // Waits until any character message has closed and the list has stopped moving
                // before hooking the button again.
                while (heartyController.HeartyMessage.IsOpen || heartyController.HeartyItemList.IsTween()) { yield return null; }

                wait = true;
                presentButton.HookOnClick(() =>
                {
                    system.EndFocus();
                    wait = false;
                    return true;
                },true);

                system.StartFocus(presentButton.transform);

                {
                    var target = presentButton.GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                }

                pointer.TapMotion.enabled = true;
                while (wait || heartyController.HeartyItemList.IsTween()) { yield return null;}

                present = grid.GetComponentInChildren<UIHeartyItem>();
                guide.StartGuide(present.transform, dropContainer.transform);

                wait = true;

                // A fresh handler each pass; when response.IsGetNewSkill is true, wait stays set,
                // so the loop exit depends on UnlockAbilityEvent setting isGetNewAbility.
                useItemEvent = (item, response) =>
                {
                    guide.StopGuide();
                    UniqueComponent<gv>.Instance.InvisibleGlobalFilter.Show();
                    if (!response.IsGetNewSkill)
                    {
                        wait = false;
                    }
                };
                heartyController.HeartyItemList.UseItemEvent += useItemEvent;

                // For example, if wait is still true but the ability flag has just been set, the
                // wait ends at once.
                while ((wait || heartyController.HeartyItemList.IsTween()) && !isGetNewAbility) { yield return null; }
                heartyController.HeartyItemList.UseItemEvent -= useItemEvent;
                // Shown by the handler once an item is used, and hidden again at the end of each
                // pass.
                UniqueComponent<gv>.Instance.InvisibleGlobalFilter.Hide();
            }

            heartyController.UnlockAbilityEvent -= unlockAbilityEvent;

            //ヘアティキャラのセリフ
            yield return naviChara.StartNaviAndDialogue(false);
            yielder.Return();
            while (!yielder.IsYielded) { yield return null; }

            // Clicks on dropContainer are accepted again, and item selection goes back to its
            // normal behaviour.
            closeListButtonEnable = true;
            heartyController.HeartyItemList.IsTutorialMode = false;

            Done();
       }
    }
}
