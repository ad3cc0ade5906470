/*
 * Base view model whose window title is always made from the application name, version and
 * environment, with an optional page title added at the end. On navigation it sends that title to
 * the shell through ShellUpdateContextEvent with progress hidden.
 */
namespace CyraTor.Infrastructure.ViewModels
{
    using CyraTor.Data.Providers;
    using CyraTor.Infrastructure.Events;
    using CyraTor.Infrastructure.Resources;
    using CommonServiceLocator;
    using Prism.Regions;
    using System.Windows;   

    public class TitledViewModel : ViewModel, INavigationAware
    {
        public IApplicationInfoProvider AppInfo { get; private set; }

        private string title;
        public string Title
        {
            get 
            {
                // An empty title gives "AppName Windows Client v.Version [Environment]"; a set
                // title adds " - " and the title after that.
                if (string.IsNullOrWhiteSpace(title))
                {
                    return string.Format("{0} Windows Client v.{1} [{2}]", AppResources.AppName, AppInfo.Version, AppInfo.Environment);
                }
                else
                {
                    return string.Format("{0} Windows Client v.{1} [{2}] - {3}", AppResources.AppName, AppInfo.Version, AppInfo.Environment, title);
                }           
            }
            set
            {
                // CallerMemberName makes the notification use the name "Title", so bindings read
                // the composed text again.
                SetProperty<string>(ref title, value);
            }
        }

        public TitledViewModel() : base() 
        {
            // The Title getter dereferences AppInfo, so it is resolved here before any binding can
            // read Title.
            AppInfo = ServiceLocator.Current.GetInstance<IApplicationInfoProvider>();
        }

        #region INavigationAware implementation
        /// <summary>
        /// True lets Prism reuse this instance for every navigation to its view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
       
        }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
            this.EventAggregator.GetEvent<ShellUpdateContextEvent>().Publish(new ShellUpdateContextEventArgs()
            {
                Title = this.Title,
                ProgressVisibility = false
            });
        }
        #endregion
    }
}
