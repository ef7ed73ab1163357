/*
 * Marks the player-unit selection tutorial as finished without showing anything. It fetches the
 * tutorial record for its topic, and if the record is not yet finished it calls Finish and waits
 * for that to answer. Either way it then disables and hides itself, and it sets the static done
 * flag so later instances skip it.
 */
using Bellero;
using UnityEngine;
using System.Collections;
using static Constant.OptionalTutorial;

namespace Next.Tutorial
{
    public class SelectPlayerUnitTutorial : OptionalTutorial
    {
        /// <summary>
        /// Static and set only by Done, so once it is set, Start hides every later instance of this
        /// class in the process.
        /// </summary>
        public static bool _IsDone = false;

        public override Topic Topic { get { return Topic.SelectPlayerUnit; } }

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
            // Null until Fetch answers; the loop below polls it each frame.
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

            var waiting = true;
            // No popup is opened; the record is only reported finished, and Done waits for the
            // Then callback.
            OptionalTutorial.Finish(tutorial).Then(_ => waiting = false);
            while (waiting) { yield return null; }

            Done();
        }
    }
}
