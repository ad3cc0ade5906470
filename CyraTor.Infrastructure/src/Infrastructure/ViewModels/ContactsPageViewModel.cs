/*
 * Runs the contacts page: it keeps the user's stored contacts in Contacts and a filtered, ordered
 * view of external contacts from social sources in PotentialContacts. The constructor reads the
 * saved sort order, loads the stored contacts that belong to the Contacts user list, creates the
 * commands and subscribes nine event handlers on the UI thread. Dispose undoes those same nine
 * subscriptions. The filter text, the selected source view and the sort order all work by
 * replacing the Filter and Order delegates on PotentialContacts. Selecting the view of a connected
 * source starts an async refresh, which replaces that source's entries with freshly fetched ones,
 * leaving out ids already linked to stored contacts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CyraTor.Data.Entities;
using CyraTor.Data.Providers;
using CyraTor.Data.Providers.Social;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Application;
using AutoMapper;
using MyToolkit.Collections;
using Prism.Commands;
using Prism.Events;
using Prism.Regions;
using CommonServiceLocator;

namespace CyraTor.Infrastructure.ViewModels
{
    public class ContactsPageViewModel : ContactListBaseViewModel, IDisposable
    {
        private ContactModel _selectedContact;
        private ExternalContactSourceViewModel _selectedView;
        private uint _selectedViewId;
        private bool _isSortedByName;

        /// <summary>
        /// Source types reported through SocialSourceConnectedEvent and not yet disconnected. The
        /// SelectedView setter checks this list to decide whether to fetch contacts for the chosen
        /// source.
        /// </summary>
        private List<ContactTypes> ConnectedSocialSources { get; set; }

        /// <summary>
        /// External contacts that are not yet stored contacts. RefreshPotentialContactsFilter sets
        /// its Filter, ProcessContactsSortOrderChangedEvent sets its Order, and
        /// RefreshSocialContactsAsync changes its Items.
        /// </summary>
        public ObservableCollectionView<ExternalContactModel> PotentialContacts { get; set; }

        public CommandProvider Commands { get; private set; }

        /// <summary>
        /// A non-empty filter resets SelectedViewId to 0 before the filter is updated. That reset
        /// runs while _contactFilter still holds the old value, so the guarded SelectedViewId
        /// setter only accepts it when the previous filter was empty.
        /// </summary>
        public override string ContactFilter
        {
            get
            {
                return this._contactFilter;
            }
            set
            {
                if (!string.IsNullOrEmpty(value) && this.SelectedViewId != 0)
                {
                    this.SelectedViewId = 0;
                }
                if (this.IsContactFilterUpdated(value))
                {
                    this.RefreshPotentialContactsFilter();
                }
            }
        }

        /// <summary>
        /// Writes are ignored while a filter is active. A ContactSelectedEvent with IsShowDialog
        /// true is published only when the value actually changes to a non-null contact.
        /// </summary>
        public ContactModel SelectedContact
        {
            get
            {
                return this._selectedContact;
            }
            set
            {
                if (string.IsNullOrEmpty(this._contactFilter))
                {
                    if (this.SetProperty(ref this._selectedContact, value, "SelectedContact"))
                    {
                        if (this._selectedContact != null)
                        {
                            this.EventAggregator.GetEvent<ContactSelectedEvent>().Publish(new ContactSelectedEventArgs { Id = this._selectedContact.ContactId, IsShowDialog = true });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes are ignored while a filter is active. The value must be non-null, because both
        /// the filter rebuild and the connected-source check read its Type. If the new view's
        /// source is connected, a refresh of its contacts starts without being awaited.
        /// </summary>
        public ExternalContactSourceViewModel SelectedView
        {
            get
            {
                return this._selectedView;
            }
            set
            {
                if (string.IsNullOrEmpty(this._contactFilter))
                {
                    if (this.SetProperty(ref this._selectedView, value, "SelectedView"))
                    {
                        this.RefreshPotentialContactsFilter();
                        if (this.ConnectedSocialSources.Contains(this._selectedView.Type))
                        {
                            this.OnSocialConnectExecuted();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes are ignored while a filter is active. Set from ShowContactSourceViewEvent and
        /// reset to 0 by ContactFilter.
        /// </summary>
        public uint SelectedViewId
        {
            get
            {
                return this._selectedViewId;
            }
            set
            {
                if (string.IsNullOrEmpty(this._contactFilter))
                {
                    this.SetProperty(ref this._selectedViewId, value, "SelectedViewId");
                }
            }
        }

        /// <summary>
        /// Write-only. A negative value, such as -1 when the list selection is cleared, does
        /// nothing. Any other value opens the profile page for PotentialContacts at that index.
        /// </summary>
        public int SelectedIndex
        {
            set
            {
                if (value >= 0)
                {
                    this.OpenUserProfile(this.PotentialContacts[value]);
                }
            }
        }

        /// <summary>
        /// True when sorting by first name and false when sorting by last name, as set by
        /// ProcessContactsSortOrderChangedEvent.
        /// </summary>
        public bool IsSortedByName
        {
            get
            {
                return this._isSortedByName;
            }
            private set
            {
                this.SetProperty(ref this._isSortedByName, value, "IsSortedByName");
            }
        }

        public ICommand ShowProfileCommand { get; private set; }

        public ICommand SocialConnectCommand { get; private set; }

        public ICommand SocialInviteCommand { get; private set; }

        public ICommand SocialInviteContactCommand { get; private set; }

        public ContactsPageViewModel(AppShellViewModel appShell)
        {
            this.Commands = appShell.Commands;
            // Defaults to first-name order unless the stored settings carry a sort order, which is
            // cast straight to SortOrderType.
            var selectedSortType = SortOrderType.FirstName;
            ATUserSettings settings = Storage.SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
            if (settings != null && settings.HasContactSortOrder)
            {
                selectedSortType = (SortOrderType)settings.ContactSortOrder;
            }

            // PotentialContacts must exist before the sort handler runs, because that handler
            // assigns Order on both collections.
            this.PotentialContacts = new ObservableCollectionView<ExternalContactModel>();
            this.ProcessContactsSortOrderChangedEvent(selectedSortType);
            this.ConnectedSocialSources = new List<ContactTypes>();


            // Keeps only the stored profiles whose Uid is in the Contacts user list. GetUserList
            // is called inside the lambda, so it runs once per profile.
            IEnumerable<UserProfileModel> contactList = Mapper.Map<
                IEnumerable<PBProfile>,
                IEnumerable<UserProfileModel>>(
                    Storage.DialogRepository.GetContactList().Where(c => Storage.GetUserList(PBUserListId.Contacts).Contains(c.Uid)));
            this.Contacts.AddRange(contactList);


            this.ShowProfileCommand = new DelegateCommand<ContactModel>(this.OnShowProfileExecute);
            this.SocialConnectCommand = new DelegateCommand(this.OnSocialConnectExecuted);
            this.SocialInviteCommand = new DelegateCommand(this.OnSocialInviteExecuted);
            this.SocialInviteContactCommand = new DelegateCommand<ExternalContactModel>(this.OnSocialInviteContactExecuted);
            // All handlers run on the UI thread. Every subscription here has a matching
            // Unsubscribe in Dispose, so a new subscription needs one there too.
            this.EventAggregator.GetEvent<DialogSelectedEvent>().Subscribe(this.ProcessDialogSelectedEvent, ThreadOption.UIThread);
            this.EventAggregator.GetEvent<DialogDeletedEvent>().Subscribe(this.ProcessDialogDeletedEvent, ThreadOption.UIThread);
            this.EventAggregator.GetEvent<ProfileUpdatedEvent>().Subscribe(this.ProcessProfileUpdatedEvent, ThreadOption.UIThread);
            this.EventAggregator.GetEvent<UserListUpdatedEvent>().Subscribe(this.ProcessUserListUpdatedEvent, ThreadOption.UIThread);
            this.EventAggregator.GetEvent<ShowContactSourceViewEvent>().Subscribe(this.ProcessShowContactSourceViewEvent, ThreadOption.UIThread);
            this.EventAggregator.GetEvent<SocialSourceConnectedEvent>().Subscribe(this.ProcessSocialSourceConnectedEvent, ThreadOption.UIThread);
            this.EventAggregator.GetEvent<SocialSourceDisconnectedEvent>().Subscribe(this.ProcessSocialSourceDisconnectedEvent, ThreadOption.UIThread);
            this.EventAggregator.GetEvent<ContactsSortOrderChangedEvent>().Subscribe(this.ProcessContactsSortOrderChangedEvent, ThreadOption.UIThread);
            this.EventAggregator.GetEvent<InviteSendEvent>().Subscribe(this.ProcessInviteSendEvent, ThreadOption.UIThread);
        }

        /// <summary>
        /// Builds the predicate for PotentialContacts. The All view accepts any source, and other
        /// views also require SourceType to equal the view's Type. The text test is a
        /// case-insensitive substring match on the full name or external id, or on the company,
        /// email, phone or status when those are not blank. An empty filter matches every entry.
        /// For example, the filter "ann" matches the full name "Joanne Smith". The lambdas read
        /// _contactFilter and _selectedView each time they are evaluated, not when they are built.
        /// </summary>
        private void RefreshPotentialContactsFilter()
        {
            if (this._selectedView.Type == ContactTypes.All)
            {
                this.PotentialContacts.Filter = entry =>
                    (string.IsNullOrEmpty(this._contactFilter) || entry.ContactFullName.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0 || entry.ExternalContactId.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0
                        || (!string.IsNullOrWhiteSpace(entry.ContactCompanyName) && entry.ContactCompanyName.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                        || (!string.IsNullOrWhiteSpace(entry.ContactEmail) && entry.ContactEmail.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                        || (!string.IsNullOrWhiteSpace(entry.ContactPhone) && entry.ContactPhone.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                        || (!string.IsNullOrWhiteSpace(entry.ContactStatus) && entry.ContactStatus.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0));
            }
            else
            {
                this.PotentialContacts.Filter = entry =>
                    (entry.SourceType == this._selectedView.Type) &&
                    (string.IsNullOrEmpty(this._contactFilter) || entry.ContactFullName.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0 || entry.ExternalContactId.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0
                        || (!string.IsNullOrWhiteSpace(entry.ContactCompanyName) && entry.ContactCompanyName.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                        || (!string.IsNullOrWhiteSpace(entry.ContactEmail) && entry.ContactEmail.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                        || (!string.IsNullOrWhiteSpace(entry.ContactPhone) && entry.ContactPhone.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                        || (!string.IsNullOrWhiteSpace(entry.ContactStatus) && entry.ContactStatus.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0));
            }
        }

        /// <summary>
        /// Does nothing for the All view. If the provider returns no result, the list stays as it
        /// was.
        /// </summary>
        private async Task RefreshSocialContactsAsync()
        {
            if (this.SelectedView.Type != ContactTypes.All)
            {
                ISocialInfoProvider socialProvider = ServiceLocator.Current.GetInstance<ISocialInfoProvider>();
                ExecutionResult<IList<SocialContact>> result = await socialProvider.GetContactsAsync(this.SelectedView.Type);
                if (result.HasResult)
                {
                    IList<ExternalContactModel> contacts = Mapper.Map<IList<SocialContact>, IList<ExternalContactModel>>(result.Result);
                    // For each stored profile that has a contact entry of the selected source
                    // type, takes the Contact value of its first such entry. The result is the
                    // list of external ids already tied to a stored contact.
                    List<string> knownContactList =
                        Storage.DialogRepository.GetContactList().Where(c => c.HasContacts &&
                                c.Contacts.ContactList.Where(cl => cl.Type == (uint)this.SelectedView.Type).Any()).Select(
                                    c => c.Contacts.ContactList.Where(cl => cl.Type == (uint)this.SelectedView.Type).Select(cl => cl.Contact).FirstOrDefault()).ToList();

                    // Leaves out fetched contacts whose ExternalContactId is already linked to a
                    // stored contact.
                    List<ExternalContactModel> contactsToAdd = contacts.Where(c => !knownContactList.Contains(c.ExternalContactId)).ToList();
                    // Takes every current entry from this source so it can be removed. A repeated
                    // refresh therefore replaces the source's entries instead of duplicating them.
                    List<ExternalContactModel> contactsToRemove = this.PotentialContacts.Items.Where(c => c.SourceType == this.SelectedView.Type).ToList();

                    // Tracking is paused during the bulk remove and add and turned back on
                    // afterwards.
                    this.PotentialContacts.IsTracking = false;
                    foreach (ExternalContactModel contact in contactsToRemove)
                    {
                        this.PotentialContacts.Items.Remove(contact);
                    }
                    this.PotentialContacts.AddRange(contactsToAdd);
                    this.PotentialContacts.IsTracking = true;
                }
            }
        }

        /// <summary>
        /// Navigates to the "Profile" page and passes the external contact under the "Contact" key.
        /// </summary>
        private void OpenUserProfile(ExternalContactModel contact)
        {
            INavigationService navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            navigationService.Navigate("Profile", new NavigationParameters { { "Contact", contact } });
        }

        /// <summary>
        /// Hands the stored contact's ContactId to the shared ShowUserProfileCommand, and only when
        /// that command can execute for it.
        /// </summary>
        private void OnShowProfileExecute(ContactModel contact)
        {
            if (this.Commands.ShowUserProfileCommand.CanExecute(contact.ContactId))
            {
                this.Commands.ShowUserProfileCommand.Execute(contact.ContactId);
            }
        }

        /// <summary>
        /// Declared async void so the command and the SelectedView setter can start the refresh
        /// without awaiting it.
        /// </summary>
        private async void OnSocialConnectExecuted()
        {
            await this.RefreshSocialContactsAsync();
        }

        /// <summary>
        /// Sends an invite request with no fields set to the Facebook source and ignores the
        /// returned value.
        /// </summary>
        private async void OnSocialInviteExecuted()
        {
            ISocialInfoProvider socialProvider = ServiceLocator.Current.GetInstance<ISocialInfoProvider>();
            await socialProvider.InviteContactAsync(new ATInviteRequest(), ContactTypes.Facebook);
        }

        /// <summary>
        /// Builds the request from the contact's id and names and routes it by the contact's
        /// SourceType. IsInviteSent takes the returned bool, so a failed invite sets it to false.
        /// </summary>
        private async void OnSocialInviteContactExecuted(ExternalContactModel contact)
        {
            ISocialInfoProvider socialProvider = ServiceLocator.Current.GetInstance<ISocialInfoProvider>();
            bool result = await socialProvider.InviteContactAsync(new ATInviteRequest { ContactId = contact.ExternalContactId, ContactFirstName = contact.ContactFirstName, ContactLastName = contact.ContactLastName, ContactFullName = contact.ContactFullName }, contact.SourceType);
            contact.IsInviteSent = result;
        }

        #region EventProcessors

        /// <summary>
        /// When a stored contact matches the dialog id, only the backing field is set, through
        /// SetProperty. This skips the setter, so no ContactSelectedEvent is published again and
        /// the filter guard does not apply. Otherwise the selection is cleared through the setter,
        /// which ignores the write while a filter is active.
        /// </summary>
        private void ProcessDialogSelectedEvent(DialogSelectedEventArgs args)
        {
            UserProfileModel contact = this.Contacts.Where(c => c.ContactId == args.DialogId).FirstOrDefault();
            if (contact != null)
            {
                this.SetProperty(ref this._selectedContact, contact, "SelectedContact");
            }
            else
            {
                this.SelectedContact = null;
            }
        }

        /// <summary>
        /// Clears the selection only when the deleted dialog is the selected contact. This is still
        /// subject to the setter's filter guard.
        /// </summary>
        private void ProcessDialogDeletedEvent(DialogDeletedEventArgs args)
        {
            if (this.SelectedContact != null && this.SelectedContact.ContactId == args.DialogId)
            {
                this.SelectedContact = null;
            }
        }

        /// <summary>
        /// Converts the view type to its numeric id. Ignored while a filter is active.
        /// </summary>
        private void ProcessShowContactSourceViewEvent(ContactSourceViewTypes viewId)
        {
            this.SelectedViewId = (uint)viewId;
        }

        private void ProcessSocialSourceConnectedEvent(ContactTypes type)
        {
            this.ConnectedSocialSources.Add(type);
        }

        /// <summary>
        /// Also removes that source's entries from PotentialContacts so they no longer appear.
        /// </summary>
        private void ProcessSocialSourceDisconnectedEvent(ContactTypes type)
        {
            this.ConnectedSocialSources.Remove(type);
            this.PotentialContacts.RemoveRange(this.PotentialContacts.Items.Where(c => c.SourceType == type).ToList());
        }

        /// <summary>
        /// Any value other than FirstName or LastName leaves the current order unchanged.
        /// </summary>
        private void ProcessContactsSortOrderChangedEvent(SortOrderType type)
        {
            switch (type)
            {
                case SortOrderType.FirstName:
                    this.Contacts.Order = entry => entry.ContactFirstName;
                    this.PotentialContacts.Order = entry => entry.ContactFirstName;
                    this.IsSortedByName = true;
                    break;
                case SortOrderType.LastName:
                    this.Contacts.Order = entry => entry.ContactLastName;
                    this.PotentialContacts.Order = entry => entry.ContactLastName;
                    this.IsSortedByName = false;
                    break;
            }
        }

        /// <summary>
        /// Finds the potential contact by both source and external id. When there is no match,
        /// nothing happens.
        /// </summary>
        private void ProcessInviteSendEvent(InviteSendEventArgs args)
        {
            ExternalContactModel contact = this.PotentialContacts.Items.Where(c => c.SourceType == args.ContactSource && c.ExternalContactId == args.ContactId).FirstOrDefault();

            if (contact != null)
            {
                contact.IsInviteSent = true;
            }
        }
        #endregion

        /// <summary>
        /// Unsubscribes the same nine handlers the constructor subscribed, then clears and disposes
        /// Contacts.
        /// </summary>
        public void Dispose()
        {
            EventAggregator.GetEvent<DialogSelectedEvent>().Unsubscribe(ProcessDialogSelectedEvent);
            EventAggregator.GetEvent<DialogDeletedEvent>().Unsubscribe(ProcessDialogDeletedEvent);
            EventAggregator.GetEvent<ProfileUpdatedEvent>().Unsubscribe(ProcessProfileUpdatedEvent);
            EventAggregator.GetEvent<UserListUpdatedEvent>().Unsubscribe(ProcessUserListUpdatedEvent);
            EventAggregator.GetEvent<ShowContactSourceViewEvent>().Unsubscribe(ProcessShowContactSourceViewEvent);
            EventAggregator.GetEvent<SocialSourceConnectedEvent>().Unsubscribe(ProcessSocialSourceConnectedEvent);
            EventAggregator.GetEvent<SocialSourceDisconnectedEvent>().Unsubscribe(ProcessSocialSourceDisconnectedEvent);
            EventAggregator.GetEvent<ContactsSortOrderChangedEvent>().Unsubscribe(ProcessContactsSortOrderChangedEvent);
            EventAggregator.GetEvent<InviteSendEvent>().Unsubscribe(ProcessInviteSendEvent);
            this.Contacts.Items.Clear();
            this.Contacts.Dispose();
        }
    }
}
