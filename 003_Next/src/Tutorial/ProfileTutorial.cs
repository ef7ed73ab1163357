/*
 * Shows the profile tutorial popup, at most once per process. If the fetched tutorial record is
 * already finished, the component just shuts itself off. Otherwise it opens the topic popup and
 * waits for it to close, then reports the tutorial finished through Finish and waits for that
 * callback before shutting off. Both server calls answer through Then callbacks, which the
 * coroutine polls each frame.
 */
using Bellero;
using UnityEngine;
using System.Collections;

namespace Next.Tutorial
{
    public class ProfileTutorial : OptionalTutorial
    {
        /// <summary>
        /// Static and set only by Done, so later instances in the process disable themselves in
        /// Start.
        /// </summary>
        public static bool _IsDone = false;


        public override Constant.OptionalTutorial.Topic Topic { get { return Constant.OptionalTutorial.Topic.Profile; } }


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
            Model.Master.ParsedTutorial tutorial = null;
            // Stays null until Fetch answers; the loop below polls it once per frame.
            bool? isFinished = null;
            Fetch(Topic).Then(result =>
            {
                tutorial   = result;
                isFinished = OptionalTutorial.IsFinished(tutorial);
            });

            while (isFinished == null) { yield return null; }
            if (isFinished.Value)
            {
                Done();
                yield break;
            }

            var system = TutorialSystem.Instance;

            //Close logic
            var popup = system.OpenTutorialPopup(Topic);
            // The handler is empty; closing is detected by polling IsOpen.
            popup.ClosedCompletely += () => { };

            while (popup.IsOpen()) { yield return null; }

            var waiting = true;
            OptionalTutorial.Finish(tutorial).Then(_ => waiting = false);
            while (waiting) { yield return null; }

            Done();
        }
    }
}
