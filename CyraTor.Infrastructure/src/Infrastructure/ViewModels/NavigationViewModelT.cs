/*
 * Generic view model that joins a typed Model with Prism region navigation. NavigateTo turns a
 * view name into a relative page URI for the region manager, and the INavigationAware members
 * accept every request and do nothing unless overridden.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using CommonServiceLocator;
    using Prism.Regions;

    public class NavigationViewModelT<TModel> : ViewModelT<TModel>, INavigationAware
        where TModel : Prism.Mvvm.BindableBase, new()
    {
        public NavigationViewModelT() : base() { }

        public void NavigateTo(string regionName, string viewName, NavigationParameters parameters = null)
        {
            var regionManager = ServiceLocator.Current.GetInstance<IRegionManager>();
            // parameters may stay null when the target needs no parameters.
            regionManager.RequestNavigate(regionName, new System.Uri(PageTokens.WithPage(viewName), System.UriKind.Relative), parameters);
        }

        #region INavigationAware implementation
        /// <summary>
        /// Returning true makes Prism reuse an existing instance of this view instead of creating a
        /// new one.
        /// </summary>
        public virtual bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext) { }

        public virtual void OnNavigatedTo(NavigationContext navigationContext) { }
        #endregion
    }
}
