/*
 * Shared helpers that apply profile and group updates to items already held in observable
 * collection views. Each one finds the matching item by id, copies the new data onto that same
 * object with AutoMapper, calls Rebind and refreshes the view, so filtering and sorting run again.
 * An update with no matching item leaves its collection unchanged.
 */
namespace CyraTor.Infrastructure.ViewModels {
    using System.Collections.Generic;
    using System.Linq;

    using CyraTor.Extensions;

    using AutoMapper;

    using Events;
    using Extensions;

    using CommonServiceLocator;

    using Models;

    using MyToolkit.Collections;

    using Protocol.Application;


    public abstract class ListBaseViewModel : ViewModel {
        protected void ProcessProfileUpdatedEvent(ProfileUpdatedEventArgs args, ObservableCollectionView<UserProfileModel> contacts) {
            UserProfileModel contact = contacts.Items.Where(c => c.ContactId == args.Profile.Uid)
                .FirstOrDefault();

            if (contact != null) {
                // Maps onto the existing instance rather than creating a new one, so the object
                // already in the collection is updated in place.
                Mapper.Map<PBProfile, ContactModel>(args.Profile, contact);

                contact.Rebind();

                contacts.Refresh();
            }
        }

        protected void ProcessProfileUpdatedEvent(ProfileUpdatedEventArgs args, ObservableCollectionView<DialogModel> dialogs) {
            DialogModel chatDialog = dialogs.Items.Where(d => d.DialogId == args.Profile.Uid)
                .FirstOrDefault();

            if (chatDialog != null) {
                Mapper.Map(args.Profile, chatDialog);

                chatDialog.Rebind();

                dialogs.Refresh();
            }

            // Non-private dialogs whose Contacts include the updated user; among these, only
            // dialogs whose stored record has no title get their name recomputed below.
            List<DialogModel> chatDialogs = dialogs.Items.Where(
                    d => !d.IsPrivate
                        && d.Contacts.Keys.Contains(args.Profile.Uid))
                .ToList();

            if (chatDialogs.Count > 0) {
                List<ulong> dialogIds = chatDialogs.Select(d => d.DialogId)
                    .ToList();

                // Titled groups are skipped, and the GroupNameResolver is fetched only when at
                // least one group needs a new name.
                List<PBGroup> groups = Storage.DialogRepository.GetDialogList()
                    .Where(d => dialogIds.Contains(d.Did) && !d.HasTitle())
                    .Select(d => d.Group)
                    .ToList();

                if (groups.Count > 0) {
                    var resolver = ServiceLocator.Current.GetInstance<Data.Mapping.Resolvers.GroupNameResolver>();

                    // Each stored group is matched to its shown dialog by Gid before the resolved
                    // name is assigned.
                    foreach (var group in groups) {
                        chatDialog = chatDialogs.Where(d => d.DialogId == group.Gid)
                            .FirstOrDefault();

                        chatDialog.DialogName = resolver.Resolve(group);
                    }

                    // A single refresh runs after all renames, not one per group.
                    dialogs.Refresh();
                }
            }
        }

        protected void ProcessGroupProfileUpdatedEvent(GroupProfileUpdatedEventArgs args, ObservableCollectionView<DialogModel> dialogs) {
            DialogModel chatDialog = dialogs.Items.Where(d => d.DialogId == args.Group.Gid)
                .FirstOrDefault();

            if (chatDialog != null) {
                Mapper.Map(args.Group, chatDialog);

                chatDialog.Rebind();

                dialogs.Refresh();
            }
        }
    }
}
