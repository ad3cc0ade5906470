// Stand-in for Prism 6 (Prism.Wpf): Prism.Regions.INavigationAware and IRegionMemberLifetime.
namespace Prism.Regions
{
    /// <summary>
    /// Implemented by a view or its DataContext to take part in region navigation.
    /// </summary>
    public interface INavigationAware
    {
        /// <summary>
        /// Whether this existing instance may serve the navigation instead of a new one.
        /// </summary>
        bool IsNavigationTarget(NavigationContext navigationContext);

        void OnNavigatedTo(NavigationContext navigationContext);

        void OnNavigatedFrom(NavigationContext navigationContext);
    }

    /// <summary>
    /// Implemented by a view or its DataContext; KeepAlive false removes it from its region once
    /// it is deactivated.
    /// </summary>
    public interface IRegionMemberLifetime
    {
        bool KeepAlive { get; }
    }
}
