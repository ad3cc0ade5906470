// Stand-in for Prism 6 (Prism.Wpf): Prism.Regions.NavigationContext.
using System;

namespace Prism.Regions
{
    /// <summary>
    /// What one navigation request asked for: the target Uri and its parameters (never null).
    /// </summary>
    public class NavigationContext
    {
        public NavigationContext(Uri uri, NavigationParameters navigationParameters)
        {
            Uri = uri;
            Parameters = navigationParameters ?? new NavigationParameters();
        }

        public Uri Uri { get; private set; }

        public NavigationParameters Parameters { get; private set; }
    }
}
