namespace CyraTor.Infrastructure.ViewModels
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    using CyraTor.Data.Providers;
    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Events;
    using CyraTor.Infrastructure.Services;
    using CyraTor.Protocol.Application;


    using CommonServiceLocator;

    using Prism.Commands;
    using Prism.Events;
    using Prism.Regions;

    /// <summary>
    /// The navigation page view model.
    /// </summary>
    public class NavigationPageViewModel : ViewModel
    {
        #region Fields

        /// <summary>
        /// The _is contacts sorted by name.
        /// </summary>
        private bool _isContactsSortedByName;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationPageViewModel"/> class.
        /// </summary>
        /// <param name="appInfo">
        /// The app info.
        /// </param>
        /// <param name="appShell">
        /// The app shell.
        /// </param>
        public NavigationPageViewModel(
            IApplicationInfoProvider appInfo,
            IDeviceInfoProvider deviceInfo,
            AppShellViewModel appShell)
        {
            this.Application = appInfo;
            this.Device = deviceInfo;
            this.Commands = appShell.Commands;

            // The user ids are read once from the stored profile when the view model is built, and
            // they do not follow later profile changes.
            var profile = Storage.SettingsRepository.GetSettings<PBProfile, PBProfile.Builder>();
            this.UserId = profile.Uid;
            this.UserPublicId = profile.PublicId;

            this.ShowAboutWindowCommand = new DelegateCommand(this.OnShowAboutWindowExecute);
            this.ShowProfileWindowCommand = new DelegateCommand(this.OnShowProfileWindowExecute);
            this.ShowSettingsWindowCommand = new DelegateCommand<string>(this.OnShowSettingsWindowExecute);
            this.LogoutCommand = new DelegateCommand(this.OnLogoutExecute);
            this.ExitCommand = new DelegateCommand(this.OnExitExecute);
            this.SortContactsCommand = new DelegateCommand<string>(this.OnSortContactsExecute);

            // This is first set to false and then overwritten to true further down, so the debug
            // menu always ends up visible.
            this.IsDebugActionMenuVisible = false;
            var settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();

            // With no stored sort order, contacts default to sorting by first name.
            if (settings != null && settings.HasContactSortOrder)
            {
                // This relies on ATContactSortOrder.firstName matching SortOrderType.FirstName
                // (0), just as the cast in OnSortContactsExecute does.
                this.IsContactsSortedByName = settings.ContactSortOrder == ATContactSortOrder.firstName;
            }
            else
            {
                this.IsContactsSortedByName = true;
            }

            this.IsDebugActionMenuVisible = true;
            this.ClearCookies = new DelegateCommand(this.OnClearCookies);
            this.ShowNotification = new DelegateCommand(this.OnShowNotification);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the user id.
        /// </summary>
        public ulong UserId { get; set; }

        /// <summary>
        /// Gets the user public id.
        /// </summary>
        public string UserPublicId { get; set; }

        /// <summary>
        /// Gets a value indicating whether is contacts sorted by name.
        /// </summary>
        public bool IsContactsSortedByName
        {
            get
            {
                return this._isContactsSortedByName;
            }

            set
            {
                this.SetProperty(ref this._isContactsSortedByName, value);
            }
        }

        /// <summary>
        /// Gets the app.
        /// </summary>
        public IApplicationInfoProvider Application { get; private set; }

        /// <summary>
        /// Gets the device.
        /// </summary>
        public IDeviceInfoProvider Device { get; private set; }

        /// <summary>
        /// Gets the show about window command.
        /// </summary>
        public ICommand ShowAboutWindowCommand { get; private set; }

        /// <summary>
        /// Gets the show profile command.
        /// </summary>
        public ICommand ShowProfileWindowCommand { get; private set; }

        /// <summary>
        /// Gets the show settings command.
        /// </summary>
        public ICommand ShowSettingsWindowCommand { get; private set; }

        /// <summary>
        /// Gets the logout command.
        /// </summary>
        public ICommand LogoutCommand { get; private set; }

        /// <summary>
        /// Gets the exit command.
        /// </summary>
        public ICommand ExitCommand { get; private set; }

        /// <summary>
        /// Gets the sort contacts command.
        /// </summary>
        public ICommand SortContactsCommand { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether is debug action menu visible.
        /// </summary>
        public bool IsDebugActionMenuVisible { get; set; }

        /// <summary>
        /// Gets the clear cookies.
        /// </summary>
        public ICommand ClearCookies { get; private set; }

        /// <summary>
        /// Gets the show notification.
        /// </summary>
        public ICommand ShowNotification { get; private set; }

        /// <summary>
        /// Gets the commands.
        /// </summary>
        public CommandProvider Commands { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// The on show about window execute.
        /// </summary>
        private void OnShowAboutWindowExecute()
        {
            var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            navigationService.Navigate("About", null);
        }

        /// <summary>
        /// The on show profile window execute.
        /// </summary>
        private void OnShowProfileWindowExecute()
        {
            // The current user's profile opens through the shared shell command, and only when
            // that command allows it.
            if (this.Commands.ShowUserProfileCommand.CanExecute(Storage.UserId))
            {
                this.Commands.ShowUserProfileCommand.Execute(Storage.UserId);
            }
        }

        /// <summary>
        /// The on show settings window execute.
        /// </summary>
        /// <param name="tab">
        /// The tab.
        /// </param>
        private void OnShowSettingsWindowExecute(string tab)
        {
            var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            navigationService.Navigate("Settings", new NavigationParameters { { "ActivePage", tab } });
        }

        /// <summary>
        /// The on logout execute.
        /// </summary>
        private async void OnLogoutExecute()
        {
            var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
            await actionManager.LogoutAsync();
        }

        /// <summary>
        /// The on exit execute.
        /// </summary>
        private void OnExitExecute()
        {
            System.Windows.Application.Current.Shutdown();
        }

        /// <summary>
        /// The on sort contacts execute.
        /// </summary>
        /// <param name="orderType">
        /// The order type.
        /// </param>
        private void OnSortContactsExecute(string orderType)
        {
            var settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();

            // orderType must be exactly "FirstName" or "LastName" (the parse is case-sensitive),
            // or Enum.Parse throws. A null value throws as well.
            var sortOrderType = (SortOrderType)Enum.Parse(typeof(SortOrderType), orderType);
            this.IsContactsSortedByName = sortOrderType == SortOrderType.FirstName;

            // The cast relies on SortOrderType and ATContactSortOrder having the same numeric
            // values.
            settings = settings.ToBuilder().SetContactSortOrder((ATContactSortOrder)sortOrderType).Build();
            // The setting is saved before the event is raised, so listeners that read settings see
            // the new order.
            Storage.SettingsRepository.SaveSettings(settings);

            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // The contact list reacts to this event. Only the IsContactsSortedByName flag is
            // updated here directly.
            eventAggregator.GetEvent<ContactsSortOrderChangedEvent>().Publish(sortOrderType);
        }

        /// <summary>
        /// The on clear cookies.
        /// </summary>
        private void OnClearCookies()
        {
            var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            navigationService.Navigate("Browser", null);
        }

        /// <summary>
        /// The on show notification.
        /// </summary>
        private void OnShowNotification()
        {
            var notificationService = ServiceLocator.Current.GetInstance<INotificationService>();
            notificationService.ShowNotification(NotificationSubType.Success, string.Format("[{0}]: Test notification with long, long, long, text message ...", System.DateTime.Now.ToString()));
        }

        #endregion
    }
}
