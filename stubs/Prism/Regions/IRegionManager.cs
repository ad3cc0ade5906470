// Stand-in for Prism 6 (Prism.Wpf): Prism.Regions.IRegionManager.
using System;

namespace Prism.Regions
{
    /// <summary>
    /// Prism's interface also has CreateRegionManager, AddToRegion, RegisterViewWithRegion and
    /// navigation-callback overloads.
    /// </summary>
    public interface IRegionManager
    {
        IRegionCollection Regions { get; }

        void RequestNavigate(string regionName, Uri source);

        void RequestNavigate(string regionName, Uri source, NavigationParameters navigationParameters);

        void RequestNavigate(string regionName, string source);

        void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters);
    }
}
