/*
 * Remembers the last date string and its parsed DateTime, and calls ModelsHelper.ToDateTime again
 * only when a different string is passed.
 */
using System;
using ModelsUtil;

namespace Utils
{
    /// <summary>
    /// Mutable struct: the cache lives in whichever copy Parse is called on, so a fresh copy starts
    /// empty.
    /// </summary>
    public struct CachedDateTimeParser
    {
        private Nullable<DateTime> dateTime;
        private string cacheBeforeValue;
        public DateTime Parse(string DateTime)
        {
            if (!this.dateTime.HasValue || this.cacheBeforeValue != DateTime)
            {
                this.dateTime = ModelsHelper.ToDateTime(DateTime);
                this.cacheBeforeValue = DateTime;
            }
            return this.dateTime.Value;
        }
    }
}
