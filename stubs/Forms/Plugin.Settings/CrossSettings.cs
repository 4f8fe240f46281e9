// Stand-in for Plugin.Settings: the app's settings store, kept in a file in the user's local application-data folder.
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

        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "WelbeNia", "settings.json");

        public string GetValueOrDefault(string key, string defaultValue)
        {
            return Read().TryGetValue(key, out var value) ? value : defaultValue;
        }

        public DateTime GetValueOrDefault(string key, DateTime defaultValue)
        {
            return Read().TryGetValue(key, out var value) ? DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : defaultValue;
        }

        public bool AddOrUpdateValue(string key, string value)
        {
            lock (gate)
            {
                var values = Read();
                if (value == null)
                    values.Remove(key);
                else
                    values[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
            }
            return true;
        }

        public bool AddOrUpdateValue(string key, DateTime value)
        {
            return AddOrUpdateValue(key, value.ToString("o", CultureInfo.InvariantCulture));
        }

        static Dictionary<string, string> Read()
        {
            lock (gate)
            {
                return File.Exists(FilePath)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                    : new Dictionary<string, string>();
            }
        }
    }
}
