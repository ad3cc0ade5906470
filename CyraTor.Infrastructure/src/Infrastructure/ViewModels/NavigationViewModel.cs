/*
 * Base view model for Prism region navigation. It implements INavigationAware with empty hooks for
 * subclasses to override. NavigateTo resolves the region manager and requests navigation to a
 * relative page URI built from a view name.
 */
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CommonServiceLocator;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;
using CyraTor.Data.Entities;
using CyraTor.Data.Providers;
using System;
using Prism.Logging;

namespace CyraTor.Infrastructure.ViewModels
{
    public class NavigationViewModel : ViewModel, INavigationAware
    {
        public NavigationViewModel()
        {
        }
        
        public void NavigateTo(string regionName, string viewName, NavigationParameters parameters = null)
        {
            var regionManager = ServiceLocator.Current.GetInstance<IRegionManager>();
            // The URI is built relative from PageTokens.WithPage, and parameters may be null.
            regionManager.RequestNavigate(regionName, new Uri(PageTokens.WithPage(viewName), UriKind.Relative), parameters);
        }

        public virtual bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse an existing instance for every navigation request to
            // this view.
            return true;
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
        }
    }
}
