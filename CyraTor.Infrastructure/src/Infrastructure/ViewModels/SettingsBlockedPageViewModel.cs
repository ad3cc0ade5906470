/*
 * Keeps a bound list of blocked users for a settings page and lets the user add them back to
 * contacts, delete, unblock or open each one. The list is filled from local contacts whose Uid is
 * in the stored Blocked user list. Two event handlers then keep it current: profile updates copy
 * new data onto a matching row, and user-list updates add or remove rows or change their contact
 * flag. Three of the commands call ActionCenter with this view's ID and then change the row or the
 * collection directly.
 */
using CyraTor.Data.Providers.Social;
using CyraTor.Extensions;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol.Application;
using AutoMapper;
using CommonServiceLocator;
using Prism.Commands;
using Prism.Events;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace CyraTor.Infrastructure.ViewModels
{
    /// <summary>
    /// Settings page listing blocked users, kept in sync through profile and user-list events.
    /// </summary>
    public class SettingsBlockedPageViewModel : SettingsViewModel, IDisposable
    {
        /// <summary>
        /// Rows are keyed by ContactId; every handler below finds rows by comparing that field to a
        /// user ID.
        /// </summary>
        public ObservableCollection<UserProfileModel> BlockedContacts { get; private set; }

        public ICommand AddUserCommand { get; private set; }
        public ICommand DeleteUserCommand { get; private set; }
        public ICommand UnblockUserCommand { get; private set; }
        public ICommand OpenProfileCommand { get; private set; }

        public SettingsBlockedPageViewModel()
        {
            this.BlockedContacts = new ObservableCollection<UserProfileModel>();
            // Each command receives the row it acts on as its parameter.
            this.AddUserCommand = new DelegateCommand<UserProfileModel>(this.OnAddUserExecute);
            this.DeleteUserCommand = new DelegateCommand<UserProfileModel>(this.OnDeleteUserExecute);
            this.UnblockUserCommand = new DelegateCommand<UserProfileModel>(this.OnUnblockUserExecute);
            this.OpenProfileCommand = new DelegateCommand<UserProfileModel>(this.OnOpenProfileExecute);

            // Handlers run on the UI thread because they change a bound collection; Dispose
            // removes both subscriptions.
            this.EventAggregator.GetEvent<ProfileUpdatedEvent>().Subscribe(this.ProcessProfileUpdateEvent, ThreadOption.UIThread);
            this.EventAggregator.GetEvent<UserListUpdatedEvent>().Subscribe(this.ProcessUserListUpdatedEvent, ThreadOption.UIThread);
        }

        protected override void PerformInitialize()
        {
            // Only blocked users who are also in the local contact list are shown.
            var contacts = Mapper.Map<IEnumerable<Protocol.Application.PBProfile>, IEnumerable<UserProfileModel>>(Storage.DialogRepository.GetContactList()
                .Where(c => Storage.GetUserList(PBUserListId.Blocked).Contains(c.Uid)));
            this.BlockedContacts.AddRange(contacts);
        }

        /// <summary>
        /// Nothing is reloaded here; the two event handlers keep the list current after
        /// initialization.
        /// </summary>
        protected override void PerformRefresh()
        {
        }

        /// <summary>
        /// The full profile is fetched by ContactId and saved as the dialog profile without its
        /// avatar before the Contacts request. Only a successful result sets IsInContactList, and
        /// the row stays in the list.
        /// </summary>
        private async void OnAddUserExecute(UserProfileModel contact)
        {
            var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
            var profile = await actionManager.GetUserProfileAsync(contact.ContactId);

            // The dialog profile is updated before the user is added to Contacts.
            await actionManager.UpdateDialogProfileAsync(profile, loadAvatar: false);
            var actionResult = await actionManager.AddUserToListAsync(PBUserListId.Contacts, contact.ContactId, ViewId);
            if (actionResult.Success)
            {
                contact.IsInContactList = true;
            }
        }

        private async void OnDeleteUserExecute(UserProfileModel contact)
        {
            // Nothing happens unless the user confirms with Yes.
            var result = NotificationCenter.Notify(NotificationTypes.ConfirmUserContactDeleteAction);
            if (result == NotificationResult.Yes)
            {
                var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
                // The result of this call is not checked; the row is updated either way.
                await actionManager.AddUserToListAsync(PBUserListId.Deleted, contact.ContactId, ViewId);
                // A deleted user stays listed while still blocked; only the contact flag is
                // cleared.
                if (contact.IsBlocked)
                {
                    contact.IsInContactList = false;
                }
                else
                {
                    this.BlockedContacts.Remove(contact);
                }
            }
        }

        private async void OnUnblockUserExecute(UserProfileModel contact)
        {
            var actionManager = ServiceLocator.Current.GetInstance<ActionCenter>();
            await actionManager.DeleteUserFromListAsync(PBUserListId.Blocked, contact.ContactId, ViewId);
            // The row is removed after the server call whatever its result.
            this.BlockedContacts.Remove(contact);
        }

        private void OnOpenProfileExecute(UserProfileModel contact)
        {
            var navigationService = ServiceLocator.Current.GetInstance<INavigationService>();
            // Only the ContactId is passed, under the ProfileId key, not the row itself.
            navigationService.Navigate("Profile", new NavigationParameters { { "ProfileId", contact.ContactId } });
        }

        private void ProcessProfileUpdateEvent(ProfileUpdatedEventArgs args)
        {
            // An update for a user who is not listed is ignored. For a listed user, Mapper copies
            // the new fields onto the existing row, so bindings update in place.
            var profile = this.BlockedContacts.Where(c => c.ContactId == args.Profile.Uid).FirstOrDefault();
            if (profile != null)
            {
                Mapper.Map(args.Profile, profile);
            }
        }

        private void ProcessUserListUpdatedEvent(UserListUpdatedEventArgs args)
        {
            // IsProcess on the event args decides, using this view's ID, whether this view handles
            // the update.
            if (args.IsProcess(this.ViewId))
            {
                var blockedUserList = this.BlockedContacts.Select(c => c.ContactId).ToList();
                // The difference is computed against the current rows so users already listed are
                // not added twice.
                var usersToAdd = args.List.Except(blockedUserList).ToList();
                // Example: with rows {1,2,3}, a Blocked event with list {2,3,4} adds 4 and removes
                // 1. The same list for Contacts only sets IsInContactList on rows 2 and 3. Events
                // for any other list ID change nothing.
                if (args.ListId == PBUserListId.Blocked)
                {
                    // For the blocked list, args.List is the full set: rows missing from it are
                    // removed.
                    var usersToRemove = blockedUserList.Except(args.List).ToList();
                    if (usersToAdd.Count > 0)
                    {
                        // A newly blocked user appears only if they are in the local contact list,
                        // the same filter PerformInitialize uses.
                        var users = Mapper.Map<IEnumerable<Protocol.Application.PBProfile>, IEnumerable<UserProfileModel>>(Storage.DialogRepository.GetContactList()
                            .Where(c => usersToAdd.Contains(c.Uid)));
                        this.BlockedContacts.AddRange(users);
                    }
                    if (usersToRemove.Count > 0)
                    {
                        // The matching rows are copied into a separate list first, because
                        // removing items from BlockedContacts while enumerating it would throw.
                        var users = this.BlockedContacts.Where(c => usersToRemove.Contains(c.ContactId)).ToList();
                        foreach (var user in users)
                        {
                            this.BlockedContacts.Remove(user);
                        }
                    }
                }
                else if (args.ListId == PBUserListId.Contacts || args.ListId == PBUserListId.Deleted)
                {
                    // Rows whose ID is in args.List get IsInContactList set to true for Contacts
                    // and false for Deleted. No rows are added or removed for these lists.
                    var users = this.BlockedContacts.Where(c => args.List.Contains(c.ContactId)).ToList();
                    foreach (var user in users)
                    {
                        user.IsInContactList = args.ListId == PBUserListId.Contacts;
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribe matches on the handler, so the same methods that were passed to Subscribe in
        /// the constructor are passed here.
        /// </summary>
        public void Dispose()
        {
            this.EventAggregator.GetEvent<ProfileUpdatedEvent>().Unsubscribe(this.ProcessProfileUpdateEvent);
            this.EventAggregator.GetEvent<UserListUpdatedEvent>().Unsubscribe(this.ProcessUserListUpdatedEvent);
        }
    }
}
