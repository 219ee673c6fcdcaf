// Replacement for Easy Save 2 (ES2): a small file-backed key/value store. Every value is kept as text in
// one file, save.es2, in EngineHost.SaveFolder, so what is saved survives a restart of the program
// (EngineHost.Reset drops what is held in memory, as a restart does).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public static class ES2
{
    static Dictionary<string, string> values;
    static string loadedFrom;

    static ES2() { EngineHost.Resetting += () => values = null; }

    static string FilePath { get { return Path.Combine(EngineHost.SaveFolder, "save.es2"); } }

    static Dictionary<string, string> Values
    {
        get
        {
            if (values == null || loadedFrom != FilePath)
            {
                loadedFrom = FilePath;
                values = File.Exists(FilePath)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                    : new Dictionary<string, string>();
            }
            return values;
        }
    }

    public static bool Exists(string identifier) { return Values.ContainsKey(identifier); }

    public static void Save<T>(T param, string identifier)
    {
        Values[identifier] = param is System.Collections.IEnumerable list && !(param is string)
            ? JsonSerializer.Serialize(list.Cast<object>().Select(ToText).ToList())
            : ToText(param);
        Directory.CreateDirectory(EngineHost.SaveFolder);
        File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
    }

    public static T Load<T>(string identifier) { return (T)FromText(Text(identifier), typeof(T)); }

    public static List<T> LoadList<T>(string identifier)
    {
        return JsonSerializer.Deserialize<List<string>>(Text(identifier)).Select(s => (T)FromText(s, typeof(T))).ToList();
    }

    /// <summary>Removes the whole save folder.</summary>
    public static void DeleteDefaultFolder()
    {
        if (Directory.Exists(EngineHost.SaveFolder)) Directory.Delete(EngineHost.SaveFolder, true);
        values = null;
    }

    static string Text(string identifier)
    {
        if (!Values.TryGetValue(identifier, out string text)) throw new KeyNotFoundException("ES2: no data saved as \"" + identifier + "\"");
        return text;
    }

    static string ToText(object value)
    {
        return value is DateTime d ? d.ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    static object FromText(string text, Type type)
    {
        if (type == typeof(string)) return text;
        if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        if (type.IsEnum) return Enum.Parse(type, text);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}
