// Stand-in for Plugin.Settings: the app's settings store, read once from a file in the user's local application-data folder and written through to it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();
    }

    class FileSettings : ISettings
    {
        static readonly object gate = new object();
        static Dictionary<string, string> values;

        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "WelbeNia", "settings.json");

        public string GetValueOrDefault(string key, string defaultValue)
        {
            return TryGet(key, out var value) ? value : defaultValue;
        }

        public DateTime GetValueOrDefault(string key, DateTime defaultValue)
        {
            return TryGet(key, out var value) ? DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : defaultValue;
        }

        public bool AddOrUpdateValue(string key, string value)
        {
            lock (gate)
            {
                var stored = Values();
                if (value == null)
                    stored.Remove(key);
                else
                    stored[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonSerializer.Serialize(stored));
            }
            return true;
        }

        public bool AddOrUpdateValue(string key, DateTime value)
        {
            return AddOrUpdateValue(key, value.ToString("o", CultureInfo.InvariantCulture));
        }

        static bool TryGet(string key, out string value)
        {
            lock (gate)
                return Values().TryGetValue(key, out value);
        }

        static Dictionary<string, string> Values()
        {
            return values ??= File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                : new Dictionary<string, string>();
        }
    }
}
