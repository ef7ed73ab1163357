/*
 * Base for introduction tutorial steps. On Start a command executes only while the introduction is
 * unfinished and its Topic is the current one; otherwise it deactivates its GameObject. Routine
 * steps the subclass's TutorialRoutine frame by frame and forwards each yielded value. Cancel,
 * Pause and Unpause only set flags, which Routine checks between steps.
 */
using System.Collections;
using Next.Automation.CommandSystems;

namespace Next.Tutorial
{
    abstract class TutorialCommand : Command, ICancelable, IPausable
    {
        public abstract Constant.IntroductionTutorial.Topic Topic { get; }

        protected abstract IEnumerator TutorialRoutine();

        protected void Start()
        {
            if (IsExecutable)
            {
                Execute();
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        public bool IsExecutable
        {
            get
            {
                return !IntroductionTutorial.IsFinished
                     && (IntroductionTutorial.CurrentTopic == this.Topic);
            }
        }

        /// <summary>
        /// Pause is checked after MoveNext, so a step already run holds its yielded value until
        /// unpaused. For example, if Pause comes during a one-frame wait, Routine yields null every
        /// frame and then yields that value after Unpause. Cancel while paused clears the pause and
        /// ends the routine. The using block disposes the inner enumerator when it is IDisposable.
        /// </summary>
        protected override IEnumerator Routine()
        {
            IsCanceled = false;
            IsPaused = false;

            var routine = TutorialRoutine();

            using (routine as System.IDisposable)
            {
                while (!IsCanceled && routine.MoveNext())
                {
                    while (IsPaused)
                    {
                        if (IsCanceled)
                        {
                            IsPaused = false;
                            yield break;
                        }
                        yield return null;
                    }
                    yield return routine.Current;
                }
            }
        }

        public bool IsCanceled { get; private set; }

        public void Cancel()
        {
            IsCanceled = true;
        }

        public bool IsPaused { get; private set; }

        public void Pause()
        {
            IsPaused = true;
        }

        public void Unpause()
        {
            IsPaused = false;
        }
    }
}
