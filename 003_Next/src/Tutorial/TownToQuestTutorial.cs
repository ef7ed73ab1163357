/*
 * Runs the town-to-quest step as one coroutine. It first creates a pointer, an enclosure, a
 * scenario engine copy and a full-screen filter. It waits for the town map, the player's data and
 * the player model, plays an additively loaded demo scene, and fades into the compiled scenario.
 * Afterwards it aims the town camera at the tavern signboard and highlights the quest button,
 * intercepting the button's click. That click finishes the topic and then replays the button's own
 * handlers. Every wait is a loop yielding one frame, so TutorialCommand.Routine can pause or
 * cancel between frames.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Next.Demos;
using Next.TheaterScript;
using Network;
using Bellero;
using static Bellero.Takamagahara;
using Bellero.Yatagarasu;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

#pragma warning disable 1591

namespace Next.Tutorial
{
    /// <summary>クエストを選択するタイミングを教えるチュートリアルコマンド。</summary>
    sealed class TownToQuestTutorial
        : TutorialCommand
    {
        [SerializeField]
        private Next.TownMap.TownMapController mapController;

        [SerializeField]
        private Next.TownMap.TownTimeSlotObserver timer;

        [SerializeField]
        private Town2 town;

        [SerializeField]
        private TownSimpleModeCamera townCamera;

        [SerializeField]
        [Tooltip("クエストボタン")]
        private UIButton questButton;

        [SerializeField]
        private TownSignboard tavernSignboard;

        [SerializeField]
        private TownDirectionMark townDirectionMark;

        [SerializeField]
        private Camera mainCamera;

        [SerializeField]
        [Tooltip("デモ表示中に隠すオブジェクト")]
        private GameObject[] hideInDemoMode;

        [SerializeField]
        private GameObject[] hideIn2DDemoMode;

        [SerializeField]
        [Tooltip("チュートリアル中に無効化するオブジェクト")]
        private GameObject[] disableInTutorialMode;

        [SerializeField]
        private Theater originalEngine;

        [SerializeField]
        private UISprite originalFilter;

        [SerializeField]
        private TextAsset mainScript;

        public override Constant.IntroductionTutorial.Topic Topic
        {
            get
            {
                // IsExecutable compares this value with IntroductionTutorial.CurrentTopic, so this
                // coroutine only starts during the TownToQuest step.
                return Constant.IntroductionTutorial.Topic.TownToQuest;
            }
        }

        protected override IEnumerator TutorialRoutine()
        {
            var system = TutorialSystem.Instance;

            // ポインターとエネミューズは、入場のタイミングとは関係なく生成しておく
            var pointer = system.InstantiatePrefab<UIPointer>();
            // Created hidden here and shown only once the quest button is active and no longer
            // animating.
            pointer.gameObject.SetActive(false);

            var enclosure = system.InstantiatePrefab<UIEnclosure>();
            enclosure.gameObject.SetActive(false);

            // The serialized engine is only a template; this copy is the one that compiles, runs
            // and is destroyed at the end.
            var engine = (Theater)Instantiate(originalEngine);

            var filter = Instantiate(originalFilter);

            // デモ演出の始まりを隠すフィルター演出時間
            var fadeDuration = 0.5f;

            var panel = system.GetForegroundPanel(LayerMask.NameToLayer("2DTutorial"));
            filter.transform.SetParent(panel.transform, false);
            // The filter starts opaque white on the foreground panel, covering the screen while
            // assets load, until the demo timeline starts and hides it.
            filter.color = Color.white;
            filter.gameObject.SetActive(true);
            filter.gameObject.RequireComponent<DestroyOnTransitionStarted>();

            // 町での周囲の人数が増えないように、TownTimeSlotObserver、昼にする
            timer.enabled = false;
            timer.OnTownTimeSlotChanged(LocalData.UserData.TownTimeType.Noon);

            // チュートリアル中に無効化する必要があるオブジェクトを無効化
            foreach (var disables in this.disableInTutorialMode)
            {
                disables.SetActive(false);
            }

            // スキップボタン
            var skipButton = system.ShowTutorialSkipButton();

            // Compiling and starting the asset bundle cache here lets the cache fill while the
            // demo plays. Its completion is awaited later through engine.IsCaching.
            var script = mainScript.text;

            // 全てのシナリオを先読みする
            engine.Compile(script);
            engine.CreateAssetBundleCache();

            // The main camera stays disabled through loading and the demo, and is re-enabled only
            // after the screen has faded to black.
            mainCamera.enabled = false;
            town.SetAnimalHideFlag(true);

            // Wait for loading assets.
            while (!this.mapController.IsInitialized)
            {
                yield return null;
            }

            // These objects stay hidden during the demo and are shown again behind the black
            // filter once the demo ends.
            foreach (var disables in this.hideInDemoMode)
            {
                disables.SetActive(false);
            }

            var userId = UniqueComponent<gv>.Instance.UserData.UserId;

            // The three waits run in order: real-time user data, then the player existing in the
            // town, then the player model. SelectPlayerId is called between the last two because
            // it needs the player to exist.
            while (Singleton<RealTimeDataControl,
                RealTimeDataControl.Traits>.Instance.GetUserData(userId) == null)
            {
                yield return null;
            }

            while (!town.ExistPlayer(UniqueComponent<gv>.Instance.UserData.UserId))
            {
                yield return null;
            }

            town.SelectPlayerId(userId);

            while (!town.ExistPlayerModel(UniqueComponent<gv>.Instance.UserData.UserId))
            {
                yield return null;
            }

            {
                var isFinished = false;

                UniqueComponent<TouchEffect>.Instance.EffectOff();

                // The handler is declared as null first so the lambda can refer to itself and
                // unsubscribe after its first call.
                UnityAction<DemoScene> handler = null;
                handler = current =>
                {
                    // When the timeline starts, the white filter that covered loading is removed
                    // and the flight sound effect plays.
                    current.StartTimeline += () =>
                    {
                        filter.gameObject.SetActive(false);

                        Sound.PlaySE("SE_Demo_Fly", null, 3f, 1f, 1f);
                    };

                    // Setting isFinished here is what releases the wait loop below, so the
                    // coroutine stays in this block until the demo timeline ends.
                    current.FinishTimeline += () =>
                    {
                        UniqueComponent<TouchEffect>.Instance.EffectOn();
                        mainCamera.gameObject.SetActive(true);
                        isFinished = true;
                    };

                    // The handler unsubscribes itself, so only the first CurrentChanged after
                    // subscription plays a demo.
                    mainCamera.gameObject.SetActive(false);
                    current.Play();
                    DemoScene.CurrentChanged -= handler;
                };

                // デモを再生する
                DemoScene.CurrentChanged += handler;
                // The handler is attached before the load begins, so it is already registered when
                // CurrentChanged is raised for the new scene.
                SceneManager.LoadSceneAsync("demo_002", LoadSceneMode.Additive);

                // デモ再生が終わるまで待機
                while (!isFinished)
                {
                    yield return null;
                }
            }

            {
                // The filter starts as fully transparent black and tweens to alpha 1 over
                // fadeDuration (0.5 seconds). This hides the switch from the demo back to the
                // town.
                var color = Color.black;
                color.a = 0.0f;
                filter.color = color;
            }
            filter.gameObject.SetActive(true);

            var tweener = TweenAlpha.Begin(filter.gameObject, fadeDuration, 1.0f);
            {
                var isFinished = false;

                // EventDelegate.Set replaces any callbacks already in onFinished, so only this
                // flag setter runs when the fade ends.
                EventDelegate.Set(
                        tweener.onFinished,
                        () => isFinished = true);

                while (!isFinished)
                {
                    yield return null;
                }
            }

            foreach (var shows in this.hideInDemoMode)
            {
                shows.SetActive(true);
            }

            mainCamera.enabled = true;

            // Objects in hideIn2DDemoMode stay hidden while the scenario runs and are shown again
            // behind the next fade to black.
            foreach (var hides in this.hideIn2DDemoMode)
            {
                hides.SetActive(false);
            }

            // The fade back in waits for the asset bundle cache started before the demo, so the
            // scenario does not begin with assets still loading.
            while (engine.IsCaching)
            {
                yield return null;
            }

            {
                var tweenerInner = TweenAlpha.Begin(filter.gameObject, fadeDuration, 0.0f);

                var isFinished = false;

                EventDelegate.Set(
                        tweenerInner.onFinished,
                        () => isFinished = true);

                while (!isFinished)
                {
                    yield return null;
                }
            }

            // The filter is deactivated once transparent, so it does not stay over the scenario.
            filter.gameObject.SetActive(false);

            // シナリオ再生
            engine.Run();

            // The scenario counts as finished when the engine's GameObject becomes inactive.
            while (engine.gameObject.activeSelf)
            {
                yield return null;
            }

            {
                var color = Color.black;
                color.a = 0.0f;
                filter.color = color;
            }
            filter.gameObject.SetActive(true);

            // This is a second fade to black, which covers the restore of the 2D objects and the
            // player reset.
            tweener = TweenAlpha.Begin(filter.gameObject, fadeDuration, 1.0f);
            {
                var isFinished = false;

                EventDelegate.Set(
                        tweener.onFinished,
                        () => isFinished = true);

                while (!isFinished)
                {
                    yield return null;
                }
            }

            // 連れ歩いている人のデフォルトスキルがダンジョン用のスキルになっているため、連れ歩いている人を削除してリセットする。
            foreach (var hides in this.hideIn2DDemoMode)
            {
                hides.SetActive(true);
            }
            town.ResetPlayerId();

            {
                // This last fade-out is not awaited. Its onFinished only deactivates the filter,
                // so the camera setup below runs while the screen clears.
                tweener = TweenAlpha.Begin(filter.gameObject, fadeDuration, 0.0f);

                EventDelegate.Set(
                        tweener.onFinished,
                        () => filter.gameObject.SetActive(false));
            }

            // Block is paired with the Unblock below, covering the wait for the town camera and
            // the signboard tweens.
            system.Block();

            while (!townCamera.ReadyFlag)
            {
                yield return null;
            }

            townDirectionMark.gameObject.SetActive(false);

            townCamera.TargetCameraEnable(false);
            // The target camera is turned off before the target point is moved to the tavern
            // signboard.
            townCamera.SetTargetPoint(tavernSignboard.Position);

            while (!questButton.isActiveAndEnabled)
            {
                yield return null;
            }

            // ビューポート拡大アニメーションが掛からなくなるまで待つ
            while ((from x in tavernSignboard.GetComponentsInChildren<UITweener>()
                    where x.style == UITweener.Style.Once
                    where x.enabled
                    select x).Any())
            {
                yield return null;
            }

            // Unblock comes only after the quest button is active and every enabled Once-style
            // tween under the signboard has stopped.
            system.Unblock();

            system.StartFocus(questButton.transform);

            // 指とエネミューズを有効化
            {
                var target = questButton.GetComponent<UIWidget>();

                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target, 1.2f);

                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }

            // The tap motion is switched on after Point, so it plays at the quest button.
            pointer.TapMotion.enabled = true;

            var waiting = true;
            {
                var target = questButton;
                // The button's own handlers are saved and replaced by a single one-shot delegate
                // (the true argument). The first tap therefore only ends the focus and releases
                // the wait, without opening the quest screen yet.
                var hooked = target.onClick;
                target.onClick = new List<EventDelegate>();
                EventDelegate.Add(target.onClick, () =>
                {
                    system.EndFocus();
                    waiting = false;
                }, true);

                while (waiting)
                {
                    yield return null;
                }

                // Once Finish resolves, the skip button is hidden and the saved handlers are
                // restored and executed, so the first tap reaches the quest button's normal
                // action. The result is passed through unchanged. The coroutine does not wait for
                // this and goes straight on to the cleanup below.
                IntroductionTutorial.Finish(this.Topic).Then(a =>
                {
                    skipButton.gameObject.SetActive(false);

                    target.onClick = hooked;
                    EventDelegate.Execute(target.onClick);
                    return a;
                });
            }

            Singleton<
                RealTimeDataControl,
                RealTimeDataControl.Traits>.Instance.
                SetTutorialModeFlag(false);

            // These null checks use Unity's overloaded comparison, so objects already destroyed
            // elsewhere are skipped.
            if (engine != null)
            {
                Destroy(engine.gameObject);
            }

            if (pointer != null)
            {
                Destroy(pointer.gameObject);
            }

            if (enclosure != null)
            {
                Destroy(enclosure.gameObject);
            }

            if (filter != null)
            {
                Destroy(filter.gameObject);
            }
        }
    }
}
