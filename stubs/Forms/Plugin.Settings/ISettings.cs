// Stand-in for Plugin.Settings.Abstractions: the settings store's interface.
using System;

namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// Plugin.Settings also declares int, bool and other overloads, plus Remove and Clear.
    /// </summary>
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue);
        DateTime GetValueOrDefault(string key, DateTime defaultValue);
        bool AddOrUpdateValue(string key, string value);
        bool AddOrUpdateValue(string key, DateTime value);
    }
}
