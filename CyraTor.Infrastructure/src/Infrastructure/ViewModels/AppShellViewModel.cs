/*
 * Holds the shell window's state (title, progress flag, main-menu flag, current user and dialog)
 * and reacts to application-wide events from the aggregator. The constructor builds the command
 * provider, formats the title from app info, restores the user id from stored settings, and
 * subscribes handlers that run on the publisher's thread. Other components change shell state by
 * publishing a context-update event instead of setting these properties. Update prompting is a
 * chain: subscribe to the about-window close, then to the update-downloaded event only if that
 * window closed with a false flag.
 */
using System;
using System.Linq;
using CyraTor.Data.Providers;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Resources;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Application;
using CommonServiceLocator;
using Prism.Events;
using Prism.Regions;

namespace CyraTor.Infrastructure.ViewModels
{
    public class AppShellViewModel : ViewModel, IShellContext
    {
        private string _title;

        public string Title { get { return _title; } set { SetProperty(ref _title, value); } }

        private bool _progressVisibility;
        public bool ProgressVisibility { get { return _progressVisibility; } set { SetProperty(ref _progressVisibility, value); } }

        /// <summary>
        /// No backing field: reads and writes go straight to Commands, which the constructor
        /// creates before anything else for this reason.
        /// </summary>
        public bool IsMainMenuActive { get { return Commands.IsMainMenuActive; } private set { Commands.IsMainMenuActive = value; } }

        private ulong _userId;
        public ulong UserId
        {
            get { return _userId; }
            // The equality check keeps storage from being touched when nothing changes. Because
            // the field starts at 0, assigning 0 before any other id is a no-op.
            private set
            {
                if (_userId == value) return;
                _userId = value;
                IStorageProvider storage = ServiceLocator.Current.GetInstance<IStorageProvider>();
                storage.UserId = _userId;
            }
        }

        public ulong DialogId { get; private set; }

        public CommandProvider Commands { get; private set; }

        public AppShellViewModel(IApplicationInfoProvider appInfo, IStorageProvider storage)
        {
            Commands = new CommandProvider();
            ProgressVisibility = true;
            Title = string.Format("{0} Windows Client v.{1} [{2}]", AppResources.AppName, appInfo.Version, appInfo.Environment);
            // With no stored settings the call yields null and UserId stays 0.
            ATUserSettings oldSettings = storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
            if (oldSettings != null)
            {
                UserId = oldSettings.Uid;
            }
            EventAggregator.GetEvent<ShowViewEvent>().Subscribe(ProcessShowViewEvent, ThreadOption.PublisherThread);
            EventAggregator.GetEvent<DisconnectEvent>().Subscribe(ProcessDisconnectEvent, ThreadOption.PublisherThread);
            EventAggregator.GetEvent<ShellUpdateContextEvent>().Subscribe(UpdateContext, ThreadOption.PublisherThread);
            EventAggregator.GetEvent<OpenBrowserUriEvent>().Subscribe(ProcessOpenBrowserUriEvent, ThreadOption.PublisherThread);
            EventAggregator.GetEvent<UnhandledExceptionEvent>().Subscribe(HandleException, ThreadOption.PublisherThread);
        }

        public void SubscribeToAboutWindowClosedEvent()
        {
            // Drops any update-downloaded handler from an earlier cycle while the about window is
            // open, so the prompt cannot fire then.
            if (EventAggregator.GetEvent<UpdateDownloadedEvent>().Contains(ProcessUpdateDownloadedEvent))
                EventAggregator.GetEvent<UpdateDownloadedEvent>().Unsubscribe(ProcessUpdateDownloadedEvent);

            EventAggregator.GetEvent<AboutWindowClosedEvent>().Subscribe(ProcessAboutWindowClosedEvent, ThreadOption.PublisherThread);
        }

        private void ProcessAboutWindowClosedEvent(bool? isDownload)
        {
            // Only an explicit false subscribes; null or true leave no update handler. The close
            // handler then unsubscribes itself, so it runs once per call to
            // SubscribeToAboutWindowClosedEvent.
            if (isDownload.HasValue && !isDownload.Value)
                EventAggregator.GetEvent<UpdateDownloadedEvent>().Subscribe(ProcessUpdateDownloadedEvent, ThreadOption.PublisherThread);

            EventAggregator.GetEvent<AboutWindowClosedEvent>().Unsubscribe(ProcessAboutWindowClosedEvent);
        }

        private void ProcessUpdateDownloadedEvent()
        {
            // Unsubscribing before prompting means one downloaded event yields at most one
            // confirmation, whatever the answer.
            EventAggregator.GetEvent<UpdateDownloadedEvent>().Unsubscribe(ProcessUpdateDownloadedEvent);
            var result = NotificationCenter.Notify(NotificationTypes.ConfirmPerformUpdateAction);
            if (result == NotificationResult.Yes)
            {
                IUpdateService updater = ServiceLocator.Current.GetInstance<IUpdateService>();
                updater.InstallUpdate();
            }
        }

        /// <summary>
        /// Zero ids, blank titles and null flags mean "leave unchanged". For example, args with
        /// Title " " and UserId 0 but DialogId 5 change only DialogId, so neither id can be reset
        /// to 0 through this event.
        /// </summary>
        private void UpdateContext(ShellUpdateContextEventArgs args)
        {
            if (!string.IsNullOrWhiteSpace(args.Title)) Title = args.Title;
            if (args.ProgressVisibility.HasValue) ProgressVisibility = args.ProgressVisibility.Value;
            if (args.IsMainMenuActive.HasValue) IsMainMenuActive = args.IsMainMenuActive.Value;
            if (args.UserId != 0) UserId = args.UserId;
            if (args.DialogId != 0) DialogId = args.DialogId;
        }

        private void ProcessShowViewEvent(ShowViewEventArgs args)
        {
            Commands.IsContactsViewActive = (args.ViewType == ViewTypes.Contacts);
        }

        /// <summary>
        /// The handler returns to the publisher at the first await, while the disconnect continues.
        /// </summary>
        private async void ProcessDisconnectEvent(bool isCleanup)
        {
            var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
            await actionManager.DisconnectAsync(isCleanup);
        }

        private void ProcessOpenBrowserUriEvent(OpenBrowserUriEventArgs args)
        {
            INavigationService navigationSvc = ServiceLocator.Current.GetInstance<INavigationService>();
            // Passes the document type and URI under the keys "Document" and "Uri" for the
            // "Browser" target to read.
            navigationSvc.Navigate("Browser", new NavigationParameters { { "Document", args.DocumentType }, { "Uri", args.Uri } });
        }

        private void HandleException(Exception ex)
        {
            // The exception is only logged, not rethrown.
            Logger.Error(ex, "Exception handled: {0}", ex.Message);
        }
    }
}
