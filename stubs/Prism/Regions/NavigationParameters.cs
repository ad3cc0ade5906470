// Stand-in for Prism 6 (Prism.Wpf): Prism.Regions.NavigationParameters.
using System.Collections;
using System.Collections.Generic;

namespace Prism.Regions
{
    /// <summary>
    /// Named values passed along with a navigation request. The indexer returns null for a name
    /// that was not added.
    /// </summary>
    public class NavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> entries = new List<KeyValuePair<string, object>>();

        public object this[string key]
        {
            get
            {
                foreach (var entry in entries)
                {
                    if (entry.Key == key)
                    {
                        return entry.Value;
                    }
                }

                return null;
            }
        }

        public void Add(string key, object value)
        {
            entries.Add(new KeyValuePair<string, object>(key, value));
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
