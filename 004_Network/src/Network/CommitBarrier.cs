/*
 * Runs a list of committers and fires a callback once every one of them reports Completed. execute
 * builds a private instance and queues two coroutines on CoroutinesProcessor. The first calls
 * commit on each committer, yielding between them, and the second polls Completed on each step,
 * then clears the list and calls the callback. Static counters track how many of each coroutine
 * are running.
 */
using System.Collections;
using System.Collections.Generic;
using Utils;
using Bellero.Kuzuryu.Disposables;

namespace Network
{

    /// <summary>
    /// 複数のCommiterの終了を待ち受けるクラス
    /// </summary>
    public class CommitBarrier
    {
        private CompleteCallback Callback;
        private List<ICommitter> Committers;

        private CommitBarrier()
        {
            // NOP
        }

        public static void execute(List<ICommitter> committers, CompleteCallback callback)
        {
            var manager = new CommitBarrier();
            manager.Callback = callback;
            manager.Committers = committers;
            manager.execute();
        }

        private void execute()
        {
            CoroutinesProcessor.Add(this.commitSequence());
            CoroutinesProcessor.Add(this.waitAllComeplete());
        }

        private bool isAllComplete()
        {
            // An empty list counts as complete, so the callback runs without any waiting.
            for (int i = 0; i < Committers.Count; ++i)
            {
                if (!Committers[i].Completed)
                {
                    return false;
                }
            }
            return true;
        }

        private static long countOfCommitSequence;

        public static long CountOfCommitSequence
        {
            get
            {
                return countOfCommitSequence;
            }
        }

        private IEnumerator commitSequence()
        {
            ++countOfCommitSequence;
            // Leaving the using block, by finishing or by early disposal of the iterator, runs the
            // decrement, so the count drops either way.
            using (Bellero.Kuzuryu.Disposables.Disposable.Create(() => { --countOfCommitSequence; }))
            {
                for (int i = 0; i < Committers.Count; ++i)
                {
                    Committers[i].commit();
                    yield return null;
                }
            }
        }

        private static long countOfWaitAllComeplete;

        public static long CountOfWaitAllComeplete
        {
            get
            {
                return countOfWaitAllComeplete;
            }
        }

        private IEnumerator waitAllComeplete()
        {
            ++countOfWaitAllComeplete;
            using (Bellero.Kuzuryu.Disposables.Disposable.Create(() => { --countOfWaitAllComeplete; }))
            {
                while (!this.isAllComplete())
                {
                    yield return null;
                }

                // The stored list is the caller's own object, so clearing it also empties it for
                // the caller.
                Committers.Clear();
                Callback();
            }
        }

        public delegate void CompleteCallback();
    }

}
