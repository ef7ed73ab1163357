/*
 * Wraps Unity's logging for the sound code, adding a "[SND]" prefix and a rich-text color for each
 * level. The log calls exist only when SD_ENABLE_DEBUG_LOG is defined, and the asserts only in
 * DEBUG builds, where a false condition throws a plain System.Exception.
 */
namespace BRASALIO.Sound
{

    public static class Debug
    {

        /// <summary>
        /// Without the symbol, calls to these methods are removed at compile time, and their
        /// arguments are not evaluated.
        /// </summary>
        [System.Diagnostics.Conditional("SD_ENABLE_DEBUG_LOG")]
        public static void Log(object message)
        {
            UnityEngine.Debug.Log("<color=cyan>[SND] " + message + "</color>");
        }

        [System.Diagnostics.Conditional("SD_ENABLE_DEBUG_LOG")]
        public static void LogWarning(object message)
        {
            UnityEngine.Debug.LogWarning("<color=magenta>[SND] " + message + "</color>");
        }

        [System.Diagnostics.Conditional("SD_ENABLE_DEBUG_LOG")]
        public static void LogError(object message)
        {
            UnityEngine.Debug.LogError("<color=red>[SND] " + message + "</color>");
        }

        /// <summary>
        /// A failed assert throws, so the calling code stops unless something catches the
        /// exception.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void Assert(bool condition)
        {
            if (condition == false)
            {
                throw new System.Exception();
            }
        }

        [System.Diagnostics.Conditional("DEBUG")]
        public static void Assert(bool condition, string message)
        {
            if (condition == false)
            {
                throw new System.Exception(message);
            }
        }

    } // class Debug

} // namespace BRASALIO.Sound
