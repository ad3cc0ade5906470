using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CyraTor.Infrastructure
{
    public static class ObservableCollectionExtensions
    {
        /// <summary>
        /// Adds the items one by one, so a change is raised for each.
        /// </summary>
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
