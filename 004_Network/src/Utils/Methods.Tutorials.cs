using System;
using System.Collections;

namespace Utils
{
    public static partial class Methods
    {
        /// <summary>A coroutine that waits while condition holds, checking once a frame (and at once).</summary>
        public static IEnumerator WaitUntilFalse(Func<bool> condition)
        {
            while (condition())
            {
                yield return null;
            }
        }
    }
}
