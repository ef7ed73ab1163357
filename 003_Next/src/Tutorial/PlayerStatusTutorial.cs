/*
 * Shows the player-status tutorial popup, at most once per process. The Fetch result decides the
 * path: if the server-side tutorial record is already finished, the component just shuts itself
 * off. Otherwise it opens the topic popup, waits for it to close, then reports the tutorial
 * finished and shuts off. Fetch and Finish answer through Then callbacks, so the coroutine polls
 * local variables each frame.
 */
using Bellero;
using UnityEngine;
using System.Collections;

namespace Next.Tutorial
{
    public class PlayerStatusTutorial : OptionalTutorial
    {
        /// <summary>
        /// Set only by Done, and static, so every later instance in the process skips straight to
        /// disabling itself.
        /// </summary>
        public static bool _IsDone = false;


        public override Constant.OptionalTutorial.Topic Topic { get { return Constant.OptionalTutorial.Topic.PlayerStatus; } }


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
            // Null means the fetch has not answered yet; the loop below polls it once per frame.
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
            // The handler attached here is empty; the close is detected by polling IsOpen instead.
            popup.ClosedCompletely += () => { };

            while (popup.IsOpen()) { yield return null; }

            var waiting = true;
            // Done runs only after the Finish callback clears the flag.
            OptionalTutorial.Finish(tutorial).Then(_ => waiting = false);
            while (waiting) { yield return null; }

            Done();
        }
    }
}
