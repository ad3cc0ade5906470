namespace CyraTor.Infrastructure.ViewModels
{
    using System;
    using System.Windows.Input;

    using CyraTor.Data.Providers;
    using CyraTor.Extensions;
    using CyraTor.Infrastructure.Events;
    using CyraTor.Infrastructure.Resources;
    using CyraTor.Infrastructure.Services;

    using CommonServiceLocator;

    using Prism.Commands;

    /// <summary>
    /// The about window view model.
    /// </summary>
    public class AboutWindowViewModel : ViewModel
    {
        #region Fields

        /// <summary>
        /// The _update service.
        /// </summary>
        private readonly IUpdateService _updateService;

        /// <summary>
        /// The _has update.
        /// </summary>
        private bool? _hasUpdate;

        /// <summary>
        /// The _version.
        /// </summary>
        private string _version;

        /// <summary>
        /// The _new version.
        /// </summary>
        private string _newVersion;

        /// <summary>
        /// The _button text.
        /// </summary>
        private string _buttonText;

        /// <summary>
        /// The _is download.
        /// </summary>
        private bool? _isDownload;

        /// <summary>
        /// The _update progress.
        /// </summary>
        private double _updateProgress;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AboutWindowViewModel"/> class.
        /// </summary>
        public AboutWindowViewModel(IApplicationInfoProvider appInfo, IUpdateService updateService)
        {
            // The update check starts from the constructor as fire-and-forget, after the event
            // subscriptions are set up.
            this._updateService = updateService;
            this.Version = appInfo.Version;

            this.UpdateCommand = new DelegateCommand(this.OnUpdateExecute);
            this.ButtonText = AppResources.SettingsUpdateButtonDownload;

            // Both events are delivered on the UI thread, because their handlers set properties
            // that are bound to the UI.
            this.EventAggregator.GetEvent<UpdateDownloadedEvent>().Subscribe(this.ProcessUpdateDownloadedEvent, Prism.Events.ThreadOption.UIThread);
            this.EventAggregator.GetEvent<AboutWindowClosedEvent>().Subscribe(this.ProcessAboutWindowClosedEvent, Prism.Events.ThreadOption.UIThread);

            this.CheckForUpdate();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether has update.
        /// </summary>
        public bool? HasUpdate
        {
            get
            {
                return this._hasUpdate;
            }

            private set
            {
                this.SetProperty(ref this._hasUpdate, value);
            }
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        public string Version
        {
            get
            {
                return this._version;
            }

            private set
            {
                this.SetProperty(ref this._version, value);
            }
        }

        /// <summary>
        /// Gets the new version.
        /// </summary>
        public string NewVersion
        {
            get
            {
                return this._newVersion;
            }

            private set
            {
                this.SetProperty(ref this._newVersion, value);
            }
        }

        /// <summary>
        /// Gets the button text.
        /// </summary>
        public string ButtonText
        {
            get
            {
                return this._buttonText;
            }

            private set
            {
                // Button text is always stored in upper case. Assigning null would throw here.
                this.SetProperty(ref this._buttonText, value.ToUpper());
            }
        }

        /// <summary>
        /// Gets a value indicating whether is downloaded.
        /// </summary>
        public bool? IsDownloaded
        {
            get
            {
                return this._isDownload;
            }

            private set
            {
                this.SetProperty(ref this._isDownload, value);
            }
        }

        /// <summary>
        /// Gets the update progress.
        /// </summary>
        public double UpdateProgress
        {
            get
            {
                return this._updateProgress;
            }

            private set
            {
                this.SetProperty(ref this._updateProgress, value);
            }
        }

        /// <summary>
        /// Gets the update command.
        /// </summary>
        public ICommand UpdateCommand { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// The check for update.
        /// </summary>
        private async void CheckForUpdate()
        {
            // The result is null when the check gives no answer. Only true shows the new version.
            this.HasUpdate = await this._updateService.CheckForUpdatesAsync();
            if (this.HasUpdate.HasValue && this.HasUpdate.Value)
            {
                this.NewVersion = this._updateService.LatestVersion.Version;
                this.Logger.Info("New update available!");

                // IsDownloaded with a value means a download was already started or finished.
                // Either way the button says Setup, and a download still in progress is
                // re-attached to the progress bar.
                if (this._updateService.IsDownloaded.HasValue)
                {
                    var isDownloaded = this._updateService.IsDownloaded;
                    this.ButtonText = AppResources.SettingsUpdateButtonSetup;
                    if (!isDownloaded.Value)
                    {
                        this._updateService.TrackProgress(this.OnProgress);
                    }

                    this.IsDownloaded = isDownloaded;
                }
            }
        }

        /// <summary>
        /// The on update execute.
        /// </summary>
        private async void OnUpdateExecute()
        {
            // A null IsDownloaded means no download has started yet, so the first press downloads.
            // Any later press installs, even while IsDownloaded is still false during a download.
            if (!this.IsDownloaded.HasValue)
            {
                // Setting this to false before awaiting means a second click goes to the install
                // branch, not to a second download.
                this.IsDownloaded = false;

                // Download new version
                this.Logger.Info("Downloading new version: v.{0}", this.NewVersion);
                this._updateService.TrackProgress(this.OnProgress);
                await this._updateService.DownloadUpdateAsync();
            }
            else
            {
                // Setup new version
                this.Logger.Info("Installing update ...");
                this._updateService.InstallUpdate();
            }
        }

        /// <summary>
        /// The on progress.
        /// </summary>
        /// <param name="progress">
        /// The progress.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool OnProgress(DownloadProgressInformation progress)
        {
            // The reported percentage is scaled down by ten for the progress bar. For example, 50
            // becomes 5, and integer division applies if ProgressPercentage is an integer.
            this.UpdateProgress = progress.ProgressPercentage / 10;
            // Returning false here is what the update service's callback expects back.
            return false;
        }

        /// <summary>
        /// The process update downloaded event.
        /// </summary>
        private async void ProcessUpdateDownloadedEvent()
        {
            // The handler unsubscribes before its delay so it runs only once per download.
            this.EventAggregator.GetEvent<UpdateDownloadedEvent>().Unsubscribe(this.ProcessUpdateDownloadedEvent);
            // The short delay lets the last progress update appear before the button switches to
            // Setup.
            await TaskExt.Delay(1000);
            this._updateService.TrackProgress(null);
            this.ButtonText = AppResources.SettingsUpdateButtonSetup;
            this.IsDownloaded = true;
        }

        /// <summary>
        /// The process about window closed event.
        /// </summary>
        /// <param name="isDownloaded">
        /// The is downloaded.
        /// </param>
        private void ProcessAboutWindowClosedEvent(bool? isDownloaded)
        {
            // On close, the progress callback is detached and both subscriptions are released, so
            // the service stops calling back into a closed window.
            this._updateService.TrackProgress(null);
            this.EventAggregator.GetEvent<AboutWindowClosedEvent>().Unsubscribe(this.ProcessAboutWindowClosedEvent);
            this.EventAggregator.GetEvent<UpdateDownloadedEvent>().Unsubscribe(this.ProcessUpdateDownloadedEvent);
        }

        #endregion
    }
}
