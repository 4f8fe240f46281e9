// Stand-in for Android's Bundle: string values by key.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle
    {
        /// <summary>
        /// Holds strings only; Android's Bundle stores values of many types.
        /// </summary>
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void PutString(string key, string value)
        {
            values[key] = value;
        }

        public string GetString(string key)
        {
            return values.TryGetValue(key, out var value) ? value : null;
        }

        public ICollection<string> KeySet()
        {
            return values.Keys;
        }
    }
}
