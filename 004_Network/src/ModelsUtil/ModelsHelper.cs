/*
 * Collects helpers for reading loosely typed response data. They include dictionary lookups that
 * return defaults instead of throwing, typed getters that only accept values already of the
 * requested type, and lenient string-to-number and string-to-date parsers. There are also
 * index-based getters for arrays, lists and sequences, and small list utilities. The model classes
 * call TryGetValue and pass its result to Convert, which is how their missing keys become 0 or
 * empty strings.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using UnityLibs;

namespace ModelsUtil
{
    public static class ModelsHelper
    {
        /// <summary>
        /// Because of [Conditional("DEBUG")], calls to this method are omitted from builds where
        /// the DEBUG symbol is not defined.
        /// </summary>
        [Conditional("DEBUG")]
        public static void DictionaryKeyCheck<T>(IDictionary<string, object> param, string key)
        {
            if (false == ErrorLogContainsKey(param, key)) return;
        }

        [Conditional("DEBUG")]
        public static void TypeCheckLog<T>(object obj, string name)
        {
            if (obj is T) return;
            string objType = "???";
            if (obj is double)
                objType = "double";
            else if (obj is long)
                objType = "long";
            else if (obj is DateTime)
                objType = "DateTime";
            else if (obj is bool)
                objType = "bool";
            else if (obj is string)
                objType = "string";

        }

        public static void AssertionContainsKey(IDictionary<string, object> param, string key)
        {
            return;
        }

        public static bool ErrorLogContainsKey(IDictionary<string, object> param, string key)
        {
            if (false == param.ContainsKey(key)) return false;

            return true;
        }

        /// <summary>
        /// Returns the value for key, or default(TValue) when the key is absent or dict is null.
        /// For object values that default is null, which Convert.ToInt64 turns into 0.
        /// </summary>
        public static TValue TryGetValue<TKey, TValue>(this IDictionary<TKey, TValue> dict, TKey key)
        {
            TValue targetValue;
            if (dict != null && dict.TryGetValue(key, out targetValue))
            {
                return targetValue;
            }
            return default(TValue);
        }

        /// <summary>
        /// Calls onGot only when the key exists and its value is already of type T, then returns
        /// dict so calls can be chained. No conversion is tried, so a boxed long does not match T =
        /// int.
        /// </summary>
        public static IDictionary<string, object> OptionallyGetValue<T>(
            this IDictionary<string, object> dict, string key, bool required, Action<T> onGot)
        {
            object targetValue;
            if (dict != null && dict.TryGetValue(key, out targetValue) && targetValue is T)
            {
                onGot((T)targetValue);
            }
            return dict;
        }
        /// <summary>
        /// getFailureValue runs only when the lookup fails, so the fallback is not built when the
        /// value is found.
        /// </summary>
        public static T OptionallyGetValue<T>(
    this IDictionary<string, object> dict, string key, Func<T> getFailureValue, bool required = false)
        {
            object targetValue;
            if (dict != null && dict.TryGetValue(key, out targetValue) && targetValue is T)
            {
                return (T)targetValue;
            }
            return getFailureValue();
        }
        public static T OptionallyGetValue<T>(
    this IDictionary<string, object> dict, string key, T failureValue, bool required = false)
        {
            // Wraps the fixed fallback in a lambda and defers to the Func overload, with the same
            // exact-type rule.
            return OptionallyGetValue<T>(dict, key, () => failureValue, required);
        }
        /// <summary>
        /// Returns null both when the key is missing and when the value is of another type, so a
        /// caller cannot tell the two cases apart.
        /// </summary>
        public static T? GetNullableValue<T>(this IDictionary<string, object> dict, string key) where T : struct
        {
            object targetValue;
            if (dict.TryGetValue(key, out targetValue) && targetValue is T)
                return (T)targetValue;
            else
                return null;
        }

        /// <summary>
        /// A failed TryParse leaves result at 0, so "abc", null and an empty string all give 0.
        /// </summary>
        public static Int64 ToInt64(this string value)
        {
            Int64 result;
            Int64.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// As with ToInt64, unparsable, null or empty text yields 0.
        /// </summary>
        public static double ToDouble(this string value)
        {
            double result;
            double.TryParse(value, out result);
            return result;
        }

        public static DateTime ToDateTime(this string value)
        {
            // Null or empty text gives the default DateTime, which is DateTime.MinValue.
            if (string.IsNullOrEmpty(value))
                return new DateTime();

            DateTime dt;
            // The fixed "yyyy-MM-dd HH:mm:ss" pattern is tried first, and other formats fall back
            // to culture-dependent TryParse. If both fail, dt is left at DateTime.MinValue.
            if (DateTime.TryParseExact(value, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out dt))
                return dt;
            if (DateTime.TryParse(value, out dt))
                return dt;

            return dt;
        }

        /** OptionallyGetValue for Array or IList **/

        public static T[] OptionallyGetValue<T>(
            this T[] dict, int index, bool required, Action<T> onGot)
        {
            // onGot runs only when index is below Length; otherwise the array is returned without
            // a call.
            if (dict != null)
            {
                if (dict.Length > index)
                {
                    onGot(dict[index]);
                }
            }
            return dict;
        }

        public static IList<T> OptionallyGetValue<T>(
            this IList<T> dict, int index, bool required, Action<T> onGot)
        {
            if (dict != null)
            {
                // Same rule as the array overload, using Count: onGot runs only for an index below
                // Count.
                if (dict.Count > index)
                {
                    onGot(dict[index]);
                }
            }
            return dict;
        }

        public static IEnumerable<T> OptionallyGetValue<T>(
            this IEnumerable<T> dict, int index, bool required, Action<T> onGot)
        {
            if (dict != null)
            {
                // Skips the first index items, passes the next one to onGot and stops. For {a, b,
                // c}, index 2 passes c, and index 3 never calls onGot.
                var i = 0;
                foreach (var item in dict)
                {
                    if (i < index) { ++i; continue; }

                    onGot(item);
                    break;
                }
            }
            return dict;
        }


        /// <summary>
        /// Returns the original object unchanged, calling onGot with it only when it is a T.
        /// </summary>
        public static object As<T>(this object dict, bool required, Action<T> onGot)
        {
            if (dict is T)
            {
                onGot((T)dict);
            }
            return dict;
        }

        /** miscellaneous **/
        public static IEnumerable<long> StringToInt64(this IEnumerable<string> self)
        {
            // Evaluated lazily; items that do not parse as long are skipped, so {"1", "x", "3"}
            // yields 1 and 3.
            if (self == null)
                yield break;

            foreach (var item in self)
            {
                long n;
                if (!long.TryParse(item, out n))
                    continue;

                yield return n;
            }
        }

        public static IEnumerable<long> StringToInt64List(this string self)
        {
            if (self == null)
                yield break;

            // Splits on commas and skips pieces that fail to parse. long.TryParse accepts
            // surrounding whitespace, so "1, 2,,x" yields 1 and 2.
            var ary = self.Split(',');
            foreach (var item in ary)
            {
                long n;
                if (!long.TryParse(item, out n))
                    continue;

                yield return n;
            }
        }

        /// <summary>
        /// Returns the same list instance when it has items, and null when it is null or empty.
        /// </summary>
        public static List<T> EmptyToNull<T>(this List<T> self)
        {
            if (self == null)
                return null;
            if (self.Count > 0)
                return self;

            return null;
        }

    }

}
