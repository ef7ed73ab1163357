/*
 * Tutorial command for the QuestChoice step. It holds inspector-assigned references to the solo
 * quest button, a scroll view, a blackout panel, a facility guide, a scenario engine template and
 * a script asset. When the component is disabled, it releases the global menu button lock.
 */
using Next.TheaterScript;
using Bellero;
using static Bellero.Takamagahara;
using Bellero.Yatagarasu;
using UnityEngine;

#pragma warning disable 1591

namespace Next.Tutorial
{
    /// <summary>クエストを選択するタイミングを教えるチュートリアルコマンド。</summary>
    sealed partial class QuestChoiceTutorial
        : TutorialCommand
    {
        [SerializeField]
        [Tooltip("ひとりでクエストボタン")]
        private UIButton singleQuestButton;

        [SerializeField]
        private UIScrollView targetScrollView;

        [SerializeField]
        [Tooltip("スクロールビュー以外の場所を暗転するためのパネル")]
        private UIPanel panelForBlackout;

        [SerializeField]
        private FacilityGuide guide;

        [SerializeField]
        private Theater originalEngine;

        [SerializeField]
        private TextAsset mainScript;

        public override Constant.IntroductionTutorial.Topic Topic
        {
            get
            {
                // Matched against the current introduction topic by TutorialCommand.IsExecutable
                // to decide whether this command runs or deactivates itself.
                return Constant.IntroductionTutorial.Topic.QuestChoice;
            }
        }

        /// <summary>
        /// OnDisable also runs when Start deactivates a non-executable command, so the global menu
        /// lock is cleared in that case too.
        /// </summary>
        private void OnDisable()
        {
            UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;
        }
    }
}
