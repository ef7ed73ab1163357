using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// Reads optional values of a MiniJSON object: a missing key, or a value of another JSON type,
    /// gives the default.
    /// </summary>
    public static class MiniJSONHelper
    {
        public static object OptionallyGetValue(Dictionary<string, object> json, string key)
        {
            object value;
            return json != null && json.TryGetValue(key, out value) ? value : null;
        }

        public static string OptionallyGetString(Dictionary<string, object> json, string key, string defaultValue)
        {
            return OptionallyGetValue(json, key) as string ?? defaultValue;
        }

        /// <summary>MiniJSON gives a JSON integer as long.</summary>
        public static long OptionallyGetLong(Dictionary<string, object> json, string key, long defaultValue)
        {
            object value = OptionallyGetValue(json, key);
            return value is long ? (long)value : defaultValue;
        }
    }
}
