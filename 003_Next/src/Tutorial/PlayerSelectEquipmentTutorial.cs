/*
 * Walks the player through equipping their rarest item, in up to three tapped steps. First it
 * waits for the equipment manager to pick its most rare thumbnail, then spotlights it with a
 * pointer and an enclosure until the thumbnail calls its onTutorial callback. If a confirmation
 * box with a "YesButton" object then exists, it spotlights that button too, and lifts the focus
 * panel onto the box's layer so the box stays usable. It then spotlights the "Yes Button" object
 * until onYesTap fires the stored callback, and moves CharaTopTutorial.statCharaTopTutorial from 1
 * to 2. Each wait is a local flag polled once per frame and cleared by a callback.
 */
using UnityEngine;
using System.Collections;
using static Constant.OptionalTutorial;

namespace Next.Tutorial
{
    public sealed class PlayerSelectEquipmentTutorial : OptionalTutorial
    {
        /// <summary>
        /// Supplies thumbMostRare and both onTutorial hooks that end the first two steps.
        /// </summary>
        [SerializeField] EquipmentSelectManager mgr;
        /// <summary>
        /// Disabled for the whole sequence so the list cannot be scrolled under the spotlight, and
        /// re-enabled only after the final tap.
        /// </summary>
        [SerializeField] UIScrollView dsv;
        /// <summary>
        /// The pointer and enclosure are moved under this object once they have been placed on the
        /// first target.
        /// </summary>
        [SerializeField] GameObject Root;
        /// <summary>
        /// Used as the focus root only for the first step; the later StartFocus calls pass just the
        /// target.
        /// </summary>
        [SerializeField] GameObject Root2dMiddle;

        /// <summary>
        /// Static, so one completed run makes Start skip every later instance of this class in the
        /// same process.
        /// </summary>
        public static bool _IsDone = false;

        /// <summary>
        /// Filled by the last step of Running and invoked through onYesTap; it stays null until
        /// then, so earlier taps do nothing.
        /// </summary>
        System.Action onYesButton = null;

        public override Topic Topic { get { return Topic.SelectEquipment; } }

        /// <summary>
        /// Runs only once the introduction is finished and this tutorial has not completed;
        /// otherwise the component disables and hides itself.
        /// </summary>
        void Start()
        {
            if (!_IsDone && IntroductionTutorial.IsFinished)
            {
                Run();
            }
            else
            {
                enabled = false;
                gameObject.SetActive(false);
            }
        }

        void Done()
        {
            enabled = false;
            gameObject.SetActive(false);

            _IsDone = true;
        }

        protected override IEnumerator Running()
        {
            // The sequence runs only when the shared chara-top state is exactly 1, and it sets
            // that state to 2 at the end, so a repeat run exits here.
            if (CharaTopTutorial.statCharaTopTutorial != 1)
            {
                yield break;
            }

            var system = TutorialSystem.Instance;

            UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

            //指
            var pointer = system.InstantiatePrefab<UIPointer>();
            // The pointer sprite is turned -180 degrees once; the confirmation step rotates the
            // whole pointer a further 180 degrees.
            pointer.Sprite.transform.eulerAngles = new Vector3(0f, 0f, -180f);
            pointer.gameObject.SetActive(false);

            //囲い
            var enclosure = system.InstantiatePrefab<UIEnclosure>();
            enclosure.gameObject.SetActive(false);

            //操作ロック
            dsv.enabled = false;

            // Waits for getMostRareThumbnail to finish, because mgr.thumbMostRare is read right
            // after this.
            yield return base.StartCoroutine(mgr.getMostRareThumbnail());

            //チュートリアル中フラグを返却
            OrganizeDataHolder.bInTutorial = true;

            // The pointer and enclosure are shown only after the focus starts, and they are
            // positioned on the thumbnail's UIWidget.
            system.StartFocus(mgr.thumbMostRare.transform, Root2dMiddle.transform);
            {
                var target = mgr.thumbMostRare.gameObject.GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }
            pointer.TapMotion.enabled = true;

            // Reparented after Enclose and Point have placed them on the target.
            enclosure.transform.parent = Root.transform;
            pointer.transform.parent = Root.transform;

            //装備をタップする
            {
                // Captured by the callback below; the loop polls it each frame until the thumbnail
                // invokes onTutorial.
                bool waiting = true;
                {
                    System.Action EndTutorialEvent = delegate {
                        OrganizeDataHolder.bInTutorial = false;
                        system.EndFocus();
                        waiting = false;
                    };
                    mgr.thumbMostRare.onTutorial = EndTutorialEvent;
                }
                while (waiting) { yield return null; }

                //SetEquipment呼ぶと、MessageBox(装備中の装備を外してよいですか？)表示
                GameObject yesbutton = GameObject.Find("YesButton");
                // If no object named YesButton exists after the tap, the confirmation step is
                // skipped and control goes straight to the final step.
                if(yesbutton != null)
                {
                    Bellero.Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = false;
                    //チュートリアル中フラグを返却
                    OrganizeDataHolder.bInTutorial = true;

                    // Hold the focus panel's own depth and layer, which are read before the
                    // overrides below and written back only by the callback.
                    int defaultDepth = 0;
                    int defaultLayer = 0;

                    system.StartFocus(yesbutton.transform);

                    var target = yesbutton.GetComponent<UIWidget>();
                    enclosure.gameObject.SetActive(true);
                    enclosure.Enclose(target);
                    pointer.gameObject.SetActive(true);
                    pointer.Point(target);
                    pointer.TapMotion.enabled = true;

                    //位置を上下反転
                    pointer.transform.Rotate(0f,0f,180f);

                    //UIFocusPanelが有効になってるとMessageBoxを操作できないので一時的に無効とする
                    GameObject messageBox = GameObject.Find("UIMessageBox");
                    GameObject panel = GameObject.Find("UIFocusPanel(Clone)");
                    defaultDepth = panel.transform.GetComponent<UIPanel>().depth; //優先度戻すの忘れないように。
                    defaultLayer = panel.layer;
                    // Until the mgr.onTutorial callback runs, the focus panel keeps depth 5 and
                    // the message box's layer.
                    panel.transform.GetComponent<UIPanel>().depth = 5;
                    NGUITools.SetLayer(panel, messageBox.layer);
                    NGUITools.SetChildLayer(panel.transform, messageBox.layer);

                    waiting = true;
                    // Hides the guides, looks the focus panel up again by name to restore its
                    // saved depth and layer, then ends focus and releases the wait.
                    System.Action EndTutorialEvent = delegate {
                        enclosure.gameObject.SetActive(false);
                        pointer.gameObject.SetActive(false);

                        //チュートリアル中フラグを返却
                        OrganizeDataHolder.bInTutorial = false;

                        //UIFocusPanelを有効に戻す
                        GameObject p = GameObject.Find("UIFocusPanel(Clone)");
                        p.transform.GetComponent<UIPanel>().depth = defaultDepth;
                        NGUITools.SetLayer(p, defaultLayer);
                        NGUITools.SetChildLayer(p.transform, defaultLayer);

                        system.EndFocus();
                        waiting = false;
                    };
                    mgr.onTutorial = EndTutorialEvent;

                    while (waiting) { yield return null; }
                    // Cleared so that later manager events cannot re-run this finished step's
                    // cleanup.
                    mgr.onTutorial = null;
                }
            }

            // Cleared after both branches, so later thumbnail taps no longer end a step.
            mgr.thumbMostRare.onTutorial = null;

            ///次のチュートリアルの対象になる「はい」ボタンを強調して
            GameObject goYes = GameObject.Find("Yes Button");
            // This lookup uses a different name from the confirmation button's lookup above.
            system.StartFocus(goYes.transform);

            {
                var target = goYes.GetComponent<UIWidget>();
                enclosure.gameObject.SetActive(true);
                enclosure.Enclose(target);
                pointer.gameObject.SetActive(true);
                pointer.Point(target);
            }

            pointer.TapMotion.enabled = true;
            //元の位置に戻す
            pointer.transform.Rotate(0f,0f,0f);

            //プレイヤーに「はい」をタップさせる
            {
                bool waiting = true;
                {
                        System.Action EndTutorialEvent = delegate {
                        enclosure.gameObject.SetActive(false);
                        pointer.gameObject.SetActive(false);
                        system.EndFocus();

                        //チュートリアル中フラグを返却
                        OrganizeDataHolder.bInTutorial = false;
                        waiting = false;
                    };
                    // Stored in a field rather than hooked, because this tap arrives through the
                    // public onYesTap method.
                    onYesButton = EndTutorialEvent;
                }
                while (waiting) { yield return null; }
            }
            CharaTopTutorial.statCharaTopTutorial = 2;
            dsv.enabled = true;
        }

        /// <summary>
        /// Does nothing once _IsDone is true, or before the final step has stored its callback.
        /// </summary>
        public void onYesTap()
        {
            if (_IsDone == false)
            {
                if (onYesButton != null)
                {
                    onYesButton();
                }
            }
        }
    }
}
