// Stand-in for Prism 6 (Prism.Wpf): Prism.Regions.IRegion and IRegionCollection.
using System;
using System.Collections.Generic;

namespace Prism.Regions
{
    /// <summary>
    /// A named place that holds views and shows its one active view.
    /// </summary>
    public interface IRegion
    {
        string Name { get; }

        /// <summary>
        /// The views held by the region (a copy, safe to enumerate while views are deactivated).
        /// </summary>
        IEnumerable<object> Views { get; }

        /// <summary>
        /// The active views (a copy; at most one view is active).
        /// </summary>
        IEnumerable<object> ActiveViews { get; }

        void Add(object view);

        void Activate(object view);

        void Deactivate(object view);

        void RequestNavigate(Uri source);

        void RequestNavigate(Uri source, NavigationParameters navigationParameters);
    }

    public interface IRegionCollection
    {
        /// <summary>
        /// The region of that name; it is created on first use.
        /// </summary>
        IRegion this[string regionName] { get; }
    }
}
