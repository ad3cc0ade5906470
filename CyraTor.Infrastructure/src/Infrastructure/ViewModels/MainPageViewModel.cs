/*
 * Coordinates the main page. It tracks which side view is selected, switches to the create-dialog
 * view when needed, and loads a chosen dialog into the header, content and footer regions. It
 * reacts to contact selection, dialog selection, view requests and dialog deletion through
 * subscriptions made in the constructor and removed in Dispose, and those two lists must stay in
 * step. Changing SelectedViewId publishes ShowViewEvent, and that event coming back through
 * ProcessShowViewEvent sets SelectedViewId. Navigating to the page also starts notification
 * listening off the UI thread.
 */
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Models;
using CommonServiceLocator;
using Microsoft.Win32;
using Prism.Logging;
using Prism.Regions;
using System;
using System.Threading.Tasks;

namespace CyraTor.Infrastructure.ViewModels
{
    public class MainPageViewModel : NavigationViewModel, IRegionMemberLifetime, IDisposable
    {
        private readonly IRegionManager _regionManager;

        private uint _selectedViewId;
        private bool _canSwitch;

        public uint SelectedViewId
        {
            get { return _selectedViewId; }
            set
            {
                // The check uses the old value, so leaving the selected-dialog view clears the
                // dialog regions first. Assigning the same dialog value again also clears them,
                // but publishes nothing.
                if (_selectedViewId == (uint)ViewTypes.SelectedDialogView)
                {
                    DeactivateDialogViews();
                }

                if (SetProperty(ref _selectedViewId, value))
                {
                    // The event is published only when the value really changed. SenderId lets
                    // handlers, including this class through IsProcess, tell where the request
                    // came from.
                    EventAggregator.GetEvent<ShowViewEvent>().Publish(new ShowViewEventArgs
                    {
                        SenderId = ViewId,
                        ViewType = (ViewTypes)_selectedViewId
                    });
                }
            }
        }

        /// <summary>
        /// This is false only while the create-dialog view is shown, as set in
        /// ProcessShowViewEvent.
        /// </summary>
        public bool CanSwitch
        {
            get { return _canSwitch; }
            private set { SetProperty(ref _canSwitch, value); }
        }

        /// <summary>
        /// Gets the value that indicates whether the object should be kept alive when it is deactivated.
        /// </summary>
        /// <value>
        /// <c>true</c> if the object should be kept alive when it is deactivated; otherwise, <c>false</c>.
        /// </value>
        public bool KeepAlive
        {
            get { return false; }
        }

        public MainPageViewModel(IRegionManager regionManager)
        {
            _regionManager = regionManager;
            CanSwitch = true;

            // All handlers run on the UI thread because they change bound properties and region
            // views.
            EventAggregator.GetEvent<ContactSelectedEvent>()
                .Subscribe(ProcessContactSelectedEvent, Prism.Events.ThreadOption.UIThread);
            EventAggregator.GetEvent<DialogSelectedEvent>()
                .Subscribe(ProcessDialogSelectedEvent, Prism.Events.ThreadOption.UIThread);
            EventAggregator.GetEvent<ShowViewEvent>()
                .Subscribe(ProcessShowViewEvent, Prism.Events.ThreadOption.UIThread);
            EventAggregator.GetEvent<DialogDeletedEvent>()
                .Subscribe(ProcessDialogDeletedEvent, Prism.Events.ThreadOption.UIThread);
        }

        private void DeactivateDialogViews()
        {
            // The three region names match the navigation targets in ProcessDialogSelectedEvent.
            // Their views are only deactivated here, not removed.
            foreach (var item in _regionManager.Regions["DialogHeaderRegion"].Views)
            {
                _regionManager.Regions["DialogHeaderRegion"].Deactivate(item);
            }
            foreach (var item in _regionManager.Regions["DialogContentRegion"].Views)
            {
                _regionManager.Regions["DialogContentRegion"].Deactivate(item);
            }
            foreach (var item in _regionManager.Regions["DialogFooterRegion"].Views)
            {
                _regionManager.Regions["DialogFooterRegion"].Deactivate(item);
            }
        }

        private void ProcessDialogDeletedEvent(DialogDeletedEventArgs args)
        {
            var shellContext = ServiceLocator.Current.GetInstance<IShellContext>();
            // The regions are cleared only when the deleted dialog is the one the shell currently
            // shows.
            if (shellContext.DialogId == args.DialogId)
            {
                DeactivateDialogViews();
            }
        }

        private void ProcessShowViewEvent(ShowViewEventArgs args)
        {
            if (args.IsProcess(ViewId))
            {
                SelectedViewId = (uint)args.ViewType;
                CanSwitch = (args.ViewType != ViewTypes.CreateDialog);
            }
        }

        public void ProcessContactSelectedEvent(ContactSelectedEventArgs args)
        {
            if (args.IsShowDialog)
            {
                // A contact opens as a dialog with the same id, and MessageId is left at its
                // default.
                ProcessDialogSelectedEvent(new DialogSelectedEventArgs { DialogId = args.Id });
            }
        }

        public void ProcessDialogSelectedEvent(DialogSelectedEventArgs args)
        {
            // A system-created dialog id switches to the create-dialog view, which also sets
            // CanSwitch to false. The call goes through the normal handler, so its IsProcess check
            // applies to args that have no SenderId set.
            if (args.DialogId.IsSystemCreated())
            {
                ProcessShowViewEvent(new ShowViewEventArgs { ViewType = ViewTypes.CreateDialog });
            }

            var regionParam = new NavigationParameters
            {
                { "DialogId", args.DialogId },
                { "MessageId", args.MessageId }
            };

            // The shell context receives the new DialogId before the regions navigate.
            EventAggregator.GetEvent<ShellUpdateContextEvent>().Publish(new ShellUpdateContextEventArgs { DialogId = args.DialogId, });

            // All three regions get the same DialogId and MessageId parameters.
            _regionManager.RequestNavigate("DialogHeaderRegion", new Uri(PageTokens.WithPage("DialogHeader"), UriKind.Relative), regionParam);
            _regionManager.RequestNavigate("DialogContentRegion", new Uri(PageTokens.WithPage("Dialog"), UriKind.Relative), regionParam);
            _regionManager.RequestNavigate("DialogFooterRegion", new Uri(PageTokens.WithPage("InputMessage"), UriKind.Relative), regionParam);
        }

        public override async void OnNavigatedTo(NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);

            EventAggregator.GetEvent<ShellUpdateContextEvent>().Publish(new ShellUpdateContextEventArgs
            {
                ProgressVisibility = false,
                IsMainMenuActive = true,
            });

            _regionManager.RequestNavigate("NavigationRegion", new Uri(PageTokens.WithPage("Navigation"), UriKind.Relative));
            // Listening starts on a worker thread so navigation does not wait for it.
            await Task.Run(() =>
            {
                var notificationCenter = ServiceLocator.Current.GetInstance<NotificationCenter>();
                notificationCenter.StartListenForNotifications();
            });
        }

        #region IDisposable Members

        public void Dispose()
        {
            EventAggregator.GetEvent<ContactSelectedEvent>().Unsubscribe(ProcessContactSelectedEvent);
            EventAggregator.GetEvent<DialogSelectedEvent>().Unsubscribe(ProcessDialogSelectedEvent);
            EventAggregator.GetEvent<ShowViewEvent>().Unsubscribe(ProcessShowViewEvent);
            EventAggregator.GetEvent<DialogDeletedEvent>().Unsubscribe(ProcessDialogDeletedEvent);
        }

        #endregion IDisposable Members
    }
}
