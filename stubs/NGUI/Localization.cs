// A small working replacement of the NGUI UI library for running the game's scripts headless.
// This file: Localization, the key -> text table. It is read from the text asset "Localization"
// (Resources.Load<TextAsset>), a plain file of `key=value` lines; "\n" in a value stands for a
// line break. A key that is not in the table answers the key itself.
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
    private static Dictionary<string, string> table;

    private static Dictionary<string, string> Table
    {
        get
        {
            if (table != null) return table;
            var asset = Resources.Load<TextAsset>("Localization");
            // Not found yet (no resource folder registered): read again on the next call.
            if (asset == null) return new Dictionary<string, string>();
            table = new Dictionary<string, string>();
            foreach (var line in asset.text.Split('\n'))
            {
                int separator = line.IndexOf('=');
                if (separator <= 0) continue;
                table[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).TrimEnd('\r').Replace("\\n", "\n");
            }
            return table;
        }
    }

    public static string Get(string key)
    {
        string value;
        return key != null && Table.TryGetValue(key, out value) ? value : key;
    }

    public static string Format(string key, params object[] parameters)
    {
        return string.Format(Get(key), parameters);
    }

    public static bool Exists(string key)
    {
        return key != null && Table.ContainsKey(key);
    }
}
