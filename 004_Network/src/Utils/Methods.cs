using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace Utils
{
    /// <summary>
    /// Helpers shared by the API client and the screens. Partial, so the game's screens can add the
    /// helpers they call here.
    /// </summary>
    public static partial class Methods
    {
        /// <summary>
        /// True when target is a Unity object that has been destroyed (Unity's == then says null);
        /// a plain object, or null, is not a destroyed object.
        /// </summary>
        public static bool IsDestroyedObject(this object target)
        {
            var unityObject = target as UnityEngine.Object;
            return !ReferenceEquals(unityObject, null) && unityObject == null;
        }

        /// <summary>
        /// A coroutine that runs background on a worker thread, waits for it frame by frame, then
        /// runs main on the frame loop. An exception of background is thrown again on the frame
        /// loop, and main is not run.
        /// </summary>
        public static IEnumerator AsyncCoroutine(Action background, Action main)
        {
            var task = Task.Run(background);
            while (!task.IsCompleted)
            {
                yield return null;
            }
            if (task.Exception != null)
            {
                ExceptionDispatchInfo.Capture(task.Exception.InnerException).Throw();
            }
            main();
        }
    }
}
