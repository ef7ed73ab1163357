using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Bellero.Yatagarasu {
    /// <summary>
    /// Keeps one list of scene names and an index into it. Every move first asks the inspector,
    /// then updates history and position, then starts loading.
    /// </summary>
    public static class Navigator {
        public static event StartTransitionEventHandler StartTransition;
        public static event EndTransitionEventHandler   EndTransition;

        // Report whether the transition from one scene to another is accepted or not.
        private static bool Inspect(string from, string to) {
            // Read once, so the inspector that was checked is the same one that is called.
            IInspector inspector = Inspector;
            return inspector == null || inspector.Inspect(from, to);
        }

        // Weak reference to the inspector.
        private static WeakReference inspector = new WeakReference(null);

        // Inspector of scene transition.
        // If inspector has died or been null, any scene navigation will come true.
        public static IInspector Inspector {
            // Target is null once the inspector has been collected, so a dead inspector reads as
            // null and every move is accepted.
            private get { return inspector.IsAlive ? (IInspector)inspector.Target : null; }
            // Held weakly, so the caller must keep its own reference or the check quietly stops
            // applying.
            set { inspector.Target = value; }
        }

        private static readonly List<string> history = new List<string>();

        // Scene transition history.
        // Only can be enumerated.
        public static IEnumerable<string> History {
            // This is the live list. Enumerating it while a navigation method changes it throws.
            get { return history; }
        }

        // Current position of the scene in the history.
        // If no scene is in use, it becomes negative number.
        private static int position = -1;

        // Current position of the scene in the history.
        // If no scene is in use, it becomes negative number.
        public static int Position {
            get { return position; }
        }

        // Scene of origin
        public static string Requester { get; private set; }

        // Shift to the specified scene.
        private static void Transition(string from, string to) {
            // Set before StartTransition so its handlers can read it.
            Requester = from;
            if (StartTransition != null) { StartTransition(from, to); }
            // History and position are already updated here. Loading runs over later frames, so
            // EndTransition fires after this method returns.
            Takamagahara.belleroBehaviour.StartCoroutine(LoadScene(from, to, () => {
                if (EndTransition != null) { EndTransition(from, to); }
            }));
        }

        public delegate IEnumerator LoadingTask(string from, string to);

        // Task to do prior to moving scene.
        public static LoadingTask BeforeLoadingTask { get; set; }

        // Task to transition scene.
        public static LoadingTask LoadSceneFunc { get; set; }

        // Task to do after moving scene.
        public static LoadingTask AfterLoadingTask { get; set; }

        // Load scene in coroutine.
        private static IEnumerator LoadScene(string from, string to, Action loaded) {
            // Before Scene Loading
            if (BeforeLoadingTask != null) {
                IEnumerator task = BeforeLoadingTask(from, to);
                // Each value the task yields is passed on, so Unity waits on it as if LoadScene
                // had yielded it.
                while (task.MoveNext()) {
                    yield return task.Current;
                }
            }

            // Loading Scene
            if (LoadSceneFunc != null) {
                IEnumerator task = LoadSceneFunc(from, to);
                while (task.MoveNext()) {
                    yield return task.Current;
                }
            } else {
                // Used only when LoadSceneFunc is null. The coroutine resumes once the level has
                // loaded.
                yield return UnityEngine.Application.LoadLevelAsync(to);
            }

            // After Scene Loading
            if (AfterLoadingTask != null) {
                IEnumerator task = AfterLoadingTask(from, to);
                while (task.MoveNext()) {
                    yield return task.Current;
                }
            }

            // Reached only if all three stages finish. If a task throws, the coroutine stops and
            // EndTransition is never raised.
            if (loaded != null) {
                loaded();
            }
        }

        public delegate void EndTransitionEventHandler(string from, string to);

        public delegate void SceneTransitionRejectedCallback(string from, string to);

        private static void SceneTransitionRejected(SceneTransitionRejectedCallback sceneTransitionRejected, string from, string to) {
            // The callback is optional, so a refused move with none given makes no sound.
            if (sceneTransitionRejected != null) {
                sceneTransitionRejected(from, to);
            }
        }

        public delegate void StartTransitionEventHandler(string from, string to);

        public static bool IsNavigable {
            // RemoveFirst at position 0 leaves position at -1, which also makes this false.
            get { return 0 < history.Count && 0 <= position; }
        }

        // Register scene at the beginning of the history.
        public static void FirstStep(string firstScene) {
            // Allowed only while nothing is navigable; a second call throws.
            if (IsNavigable) {
                throw new InvalidOperationException();
            }

            history.Add(firstScene);
            position = 0;
        }

        // scene in current position

        public static string CurrentScene {
            // Throws while position is -1. Every move reads this first, so moves need FirstStep
            // beforehand.
            get { return history[position]; }
        }

        // Transition to the specified scene.
        public static void Navigate(string to, SceneTransitionRejectedCallback sceneTransitionRejected = null) {
            string from = CurrentScene;

            // Test.
            if (!Inspect(from, to)) {
                SceneTransitionRejected(sceneTransitionRejected, from, to);
                return;
            }

            // Update history.
            int removeFrom = position + 1, removeCount = history.Count - removeFrom;
            // Drops every entry ahead of the current one. With [A,B,C] at 0, Navigate(D) gives
            // [A,D] at 1.
            history.RemoveRange(removeFrom, removeCount);
            history.Add(to);
            position++;

            // Transition.
            Transition(from, to);
        }

        // Clear the history and transition to the specified scene.
        public static void Relocate(string to, SceneTransitionRejectedCallback sceneTransitionRejected = null) {
            string from = CurrentScene;

            // Test.
            if (!Inspect(from, to)) {
                SceneTransitionRejected(sceneTransitionRejected, from, to);
                return;
            }

            // Update history.
            history.Clear();
            // Only the new scene remains; the scene being left is not kept.
            history.Add(to);
            position = 0;

            // Transition.
            Transition(from, to);
        }

        // Replace the scene in current position with the specified scene.
        public static void Replace(string to, SceneTransitionRejectedCallback sceneTransitionRejected = null) {
            string from = CurrentScene;

            // Test.
            if (!Inspect(from, to)) {
                SceneTransitionRejected(sceneTransitionRejected, from, to);
                return;
            }

            // Update history.
            history.RemoveAt(position);
            // Position and length stay the same, and scenes ahead are kept. With [A,B,C] at 1,
            // Replace(D) gives [A,D,C].
            history.Insert(position, to);

            // Transition.
            Transition(from, to);
        }

        // positioned at the first scene in the history

        public static bool IsFirstScene {
            get { return position == 0; }
        }

        // positioned at the last scene in the history

        public static bool IsLastScene {
            // With an empty history and position -1, this is also true.
            get { return position == history.Count - 1; }
        }

        // scene in the position next to the current position

        public static string NextScene {
            // Throws at the last scene; check IsLastScene first.
            get { return history[position + 1]; }
        }

        // scene in the position previous to the current position

        public static string PreviousScene {
            // Throws at the first scene; check IsFirstScene first.
            get { return history[position - 1]; }
        }

        // scene at the beginning of the history

        public static string FirstScene {
            get { return history[0]; }
        }

        // scene at the end of the history

        public static string LastScene {
            get { return history[history.Count - 1]; }
        }

        // Transition to next scene.
        public static void GoToNext(SceneTransitionRejectedCallback sceneTransitionRejected = null) {
            // NextScene is read before the inspector, so at the last scene this throws without
            // consulting it.
            string from = CurrentScene, to = NextScene;

            // Test.
            if (!Inspect(from, to)) {
                SceneTransitionRejected(sceneTransitionRejected, from, to);
                return;
            }

            // History is unchanged; only the position moves.
            position++;
            Transition(from, to);
        }

        // Transition to previous scene.
        public static void GoToPrevious(SceneTransitionRejectedCallback sceneTransitionRejected = null) {
            string from = CurrentScene, to = PreviousScene;

            // Test.
            if (!Inspect(from, to)) {
                SceneTransitionRejected(sceneTransitionRejected, from, to);
                return;
            }

            position--;
            Transition(from, to);
        }

        // Transition to first scene.
        public static void GoToFirst(SceneTransitionRejectedCallback sceneTransitionRejected = null) {
            string from = CurrentScene, to = FirstScene;

            // Test.
            if (!Inspect(from, to)) {
                SceneTransitionRejected(sceneTransitionRejected, from, to);
                return;
            }

            // Already at the first scene, this still asks the inspector and loads the same scene
            // again.
            position = 0;
            Transition(from, to);
        }

        // Transition to last scene.
        public static void GoToLast(SceneTransitionRejectedCallback sceneTransitionRejected = null) {
            string from = CurrentScene, to = LastScene;

            // Test.
            if (!Inspect(from, to)) {
                SceneTransitionRejected(sceneTransitionRejected, from, to);
                return;
            }

            position = history.Count - 1;
            Transition(from, to);
        }

        // Insert the specified scene into the scene immediately after the current position.
        public static void Preregistration(string scene) {
            // Update history.
            history.Insert(position + 1, scene);
        }

        // Remove the scene immediately after the current position in the history.
        public static string RemoveNext() {
            // Update history.
            int index = position + 1;
            // Throws at the last scene. Position stays, since the removed entry lies after it.
            string removedScene = history[index];
            history.RemoveAt(index);
            return removedScene;
        }

        // Remove the scene immediatelyprevious the current position in the history.
        public static string RemovePrevious() {
            // Update history.
            int index = position - 1;
            string removedScene = history[index];
            history.RemoveAt(index);
            // The current scene shifts down one index, so position follows it. With [A,B,C] at 2,
            // the result is [A,C] at 1.
            position--;
            return removedScene;
        }

        // Remove the scene at the beginning of the history.
        public static string RemoveFirst() {
            // Update history.
            int index = 0;
            string removedScene = history[index];
            history.RemoveAt(index);
            // At position 0 this removes the current scene and leaves position at -1.
            position--;
            return removedScene;
        }

        // Remove the scene at the end of the history.
        public static string RemoveLast() {
            // Update history.
            int index = history.Count - 1;
            string removedScene = history[index];
            history.RemoveAt(index);
            // At the last position the current scene is removed, so position moves to the new end.
            if (position == index) {
                position--;
            }
            return removedScene;
        }

        /// <summary>
        /// Returning false refuses the move. History and position stay as they were, and the
        /// rejection callback is called.
        /// </summary>
        public interface IInspector {
            // Report whether the transition from one scene to another is accepted or not.
            bool Inspect(string from, string to);
        }
    }
}
