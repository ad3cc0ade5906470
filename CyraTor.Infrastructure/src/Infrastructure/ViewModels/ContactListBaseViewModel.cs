/*
 * Keeps a filterable view of user profiles in step with a text filter and with list updates from
 * the server. Setting ContactFilter installs a predicate on the Contacts view. List-update events
 * add new contacts, toggle blocked flags or remove deleted ones, and profile updates go to the
 * base-class helper together with Contacts.
 */
namespace CyraTor.Infrastructure.ViewModels {
    using System.Linq;

    using AutoMapper;

    using Events;

    using Extensions;

    using Models;

    using MyToolkit.Collections;

    using Protocol.Application;

	using System.Collections.Generic;
	using System;

	public abstract class ContactListBaseViewModel : ListBaseViewModel {
        protected string _contactFilter;

        public virtual string ContactFilter {
            get {
                return this._contactFilter;
            }
            set {
                // The bool result is discarded here, so overrides of ContactFilter that need to
                // know whether the value changed must call IsContactFilterUpdated themselves.
                this.IsContactFilterUpdated(value);
            }
        }

        public ObservableCollectionView<UserProfileModel> Contacts { get; private set; }

        public ContactListBaseViewModel() {
            this.Contacts = new ObservableCollectionView<UserProfileModel>();
        }

        /// <summary>
        /// Returns true and replaces the view's filter only when SetProperty reports a change; the
        /// predicate reads _contactFilter each time it runs.
        /// </summary>
        protected bool IsContactFilterUpdated(string value) {
            if (this.SetProperty(ref this._contactFilter, value, "ContactFilter")) {
                // An entry matches if the filter is null or empty, if its full name contains the
                // filter ignoring case, or if any of its contact values does; for example, the
                // filter "ann" matches "Joanna".
                this.Contacts.Filter = entry => (string.IsNullOrEmpty(this._contactFilter) || entry.ContactFullName.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0) ||
                    entry.Contacts.Where(c => c.Value.IndexOf(this._contactFilter, StringComparison.OrdinalIgnoreCase) >= 0).Any();

                return true;
            }

            return false;
        }

        protected virtual void ProcessProfileUpdatedEvent(ProfileUpdatedEventArgs args) {
            ProcessProfileUpdatedEvent(args, Contacts);
        }

        protected void ProcessUserListUpdatedEvent(UserListUpdatedEventArgs args) {
            if (args.ListId == PBUserListId.Contacts) {
                // Ids in the update that Contacts does not yet hold; for example, list {1,2,3}
                // with contact 1 shown gives 2 and 3, whose profiles are then taken from the
                // stored contact list.
                IEnumerable<ulong> contactIds = args.List
                .Where(id => !this.Contacts.Select(c => c.ContactId).Contains(id));

                var newContacts = Mapper.Map<IEnumerable<PBProfile>, IEnumerable<UserProfileModel>>(Storage.DialogRepository.GetContactList().Where(c => contactIds.Contains(c.Uid)));

                if (newContacts.Count() > 0) {
                    this.Contacts.AddRange(newContacts);
                }
            } else if (args.ListId == PBUserListId.Blocked) {
                // Both lists are materialized before any flag changes, so neither query sees
                // contacts already modified; newlyUnblocked also excludes those just blocked.
                var newlyBlocked = this.Contacts.Where(c => args.List.Contains(c.ContactId) && !c.IsBlocked).ToList();
                var newlyUnblocked = this.Contacts.Except(newlyBlocked).Where(c => c.IsBlocked && !args.List.Contains(c.ContactId)).ToList();

                foreach (var contact in newlyBlocked) {
                    contact.IsBlocked = true;
                }

                foreach (var contact in newlyUnblocked) {
                    contact.IsBlocked = false;
                }
            } else if (args.ListId == PBUserListId.Deleted) {
                // Copied to a list first, so removing from Items does not change the sequence
                // being enumerated.
                var removedContacts = this.Contacts.Where(c => args.List.Contains(c.ContactId)).ToList();

                foreach (var contact in removedContacts) {
                    this.Contacts.Items.Remove(contact);
                }
            }
        }
    }
}
