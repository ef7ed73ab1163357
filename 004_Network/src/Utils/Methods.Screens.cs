using System;
using System.Collections;

namespace Utils
{
    public static partial class Methods
    {
        /// <summary>
        /// A coroutine that waits while condition holds, checking once a frame (and at once), then
        /// runs callback.
        /// </summary>
        public static IEnumerator WaitUntilFalseBeforeCallback(Func<bool> condition, Action callback)
        {
            while (condition())
            {
                yield return null;
            }
            callback();
        }

        /// <summary>A server date ("yyyy-MM-dd HH:mm:ss") as a DateTime; DateTime.MinValue when unreadable.</summary>
        public static DateTime ParseToDateTime(this string date)
        {
            return ModelsUtil.ModelsHelper.ToDateTime(date);
        }

        /// <summary>A coroutine that lets count frames pass, then runs callback.</summary>
        public static IEnumerator DelayByCount(this int count, Action callback)
        {
            for (int i = 0; i < count; i++)
            {
                yield return null;
            }
            callback();
        }
    }
}
