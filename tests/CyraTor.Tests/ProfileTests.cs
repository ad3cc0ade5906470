/*
 * These tests drive the client's profile page view models against an in-process server through a
 * signed-in ClientHarness. Each action is followed by ClientHarness.PumpUntil, which waits for the
 * asynchronous round trip before anything is asserted. The tests then check both the server's user
 * state and the client's local storage or settings. Server state is only read under State.Sync.
 * Each test creates its users with its own phone numbers, so the tests can share one server
 * instance.
 */
using System.Collections.Generic;
using System.Linq;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Protocol.Application;
using CyraTor.Server;
using Google.ProtocolBuffers;
using Prism.Events;
using Xunit;

namespace CyraTor.Tests
{
    /// <summary>Job 13: the user profile page, for the own profile and for another user.</summary>
    [Collection("Client")]
    public class ProfileTests
    {
        /// <summary>
        /// The server comes from the shared fixture, so users created by one test stay on it for
        /// later tests.
        /// </summary>
        private readonly StandInServer _server;

        public ProfileTests(ServerFixture fixture)
        {
            _server = fixture.Server;
        }

        /// <summary>
        /// ToList runs inside the lock and returns a snapshot, so later assertions never enumerate
        /// the server's live list outside Sync.
        /// </summary>
        private List<ulong> ServerList(ulong uid, PBUserListId list)
        {
            lock (_server.State.Sync)
            {
                return _server.State.FindUser(uid).List(list).ToList();
            }
        }

        [Fact]
        public void OwnProfileSavesEditedNameAndStatus()
        {
            var ivy = _server.CreateUser("+16502531301", "Ivy", "Moss");
            // The avatar URLs point at a file name that was never uploaded, so the contact gets an
            // avatar that has no image stored locally.
            lock (_server.State.Sync)
            {
                _server.State.FindUser(ivy).Avatar = PBAvatar.CreateBuilder()
                    .SetAvatarUrl(_server.State.FileBaseUrl + "none").SetThumbAvatarUrl(_server.State.FileBaseUrl + "none")
                    .SetEncryptionKey(ByteString.Empty).Build();
            }
            // The ids passed after the phone number start out in the signed-in user's contact
            // list; the block test's IsInContactList check relies on this.
            using (var harness = ClientHarness.SignedIn(_server, "+16502531300", ivy))
            {
                var page = harness.Resolve<ProfilePageViewModel>();
                // Initializing with the user's own id puts the page in own-profile mode.
                page.Initialize(harness.UserId);
                Assert.True(page.IsUserProfile);

                page.EditCommand.Execute(null);
                page.Model.ContactFirstName = "Renamed";
                page.Model.ContactStatus = "Out for lunch";
                // Saving is asynchronous, so the test waits for the edited status to reach the
                // local settings before it checks the other fields.
                page.SaveCommand.Execute(true);
                var settings = harness.Resolve<IStorageProvider>().SettingsRepository;
                ClientHarness.PumpUntil(() => settings.GetSettings<PBProfile, PBProfile.Builder>().Status == "Out for lunch");

                var stored = settings.GetSettings<PBProfile, PBProfile.Builder>();
                Assert.Equal("Renamed", stored.GlobalFullName.FirstName);
                Assert.Equal("Out for lunch", stored.Status);
                var user = _server.State.FindUser(harness.UserId);
                Assert.Equal("Renamed", user.FullName.FirstName);
                // Only the first name was edited, so the last name the harness gave the account
                // must come through unchanged.
                Assert.Equal("User", user.FullName.LastName);
                Assert.Equal("Out for lunch", user.Status);
                Assert.False(page.IsInEditMode);

                // A contact whose avatar image was never stored locally is saved too.
                var contact = harness.Resolve<ProfilePageViewModel>();
                contact.Initialize(ivy);
                Assert.True(contact.Model.HasAvatar);
                contact.EditCommand.Execute(null);
                contact.Model.ContactFirstName = "Ivy Rose";
                contact.SaveCommand.Execute(true);
                var storage = harness.Resolve<IStorageProvider>();
                // Renaming a contact is stored as that contact's friend full name in local
                // storage, not in the contact's own profile.
                ClientHarness.PumpUntil(() => storage.GetProfile(ivy).HasFriendFullName);
                Assert.Equal("Ivy Rose", storage.GetProfile(ivy).FriendFullName.FirstName);
            }
        }

        [Fact]
        public void AConfirmedNewPhoneGoesToTheOwnProfileOnlyWithAContactsProfileOpenToo()
        {
            var ivy = _server.CreateUser("+16502531331", "Ivy", "Lind");
            using (var harness = ClientHarness.SignedIn(_server, "+16502531330", ivy))
            {
                var own = harness.Resolve<ProfilePageViewModel>();
                own.Initialize(harness.UserId);
                var contact = harness.Resolve<ProfilePageViewModel>();
                contact.Initialize(ivy);
                // The contact page's rows are copied before the phone is added, so the test can
                // show later that they did not change.
                var contactRows = contact.Contacts.Select(c => c.Value).ToList();

                var page = harness.Resolve<AddPhonePageViewModel>();
                page.Model.CountryCode = "US";
                page.Model.PhoneNumber = "650 253 1332";
                page.SendSmsCommand.Execute(null);
                // The server records each pin under the numeric contact type, a colon and the
                // E.164 number; country US with "650 253 1332" gives the number +16502531332.
                var key = (uint)PBContactType.Phone_ + ":+16502531332";
                ClientHarness.PumpUntil(() => _server.State.Pins.ContainsKey(key));
                // No command runs after this, so assigning the pin alone must complete the
                // confirmation that the wait below expects.
                page.Model.Pin = _server.State.Pins[key];
                var settings = harness.Resolve<IStorageProvider>().SettingsRepository;
                ClientHarness.PumpUntil(() => own.Contacts.Any(c => c.Value == "+16502531332" && c.IsConfirmed));

                // The confirmed phone must appear only on the own profile page, never on the
                // contact's page.
                Assert.Equal(contactRows, contact.Contacts.Select(c => c.Value));
                var stored = settings.GetSettings<PBProfile, PBProfile.Builder>();
                Assert.Equal(harness.UserId, stored.Uid);
                Assert.Contains(stored.Contacts.ContactList, c => c.Contact == "+16502531332");
            }
        }

        [Fact]
        public void AppUserIsAddedToContactsAndDeletedAgain()
        {
            var gina = _server.CreateUser("+16502531311", "Gina", "Hart");
            using (var harness = ClientHarness.SignedIn(_server, "+16502531310"))
            {
                var deleted = new List<ulong>();
                // Deleted dialog ids are collected so the test can later show that exactly one
                // delete event was published.
                harness.Resolve<IEventAggregator>().GetEvent<DialogDeletedEvent>().Subscribe(e => deleted.Add(e.DialogId));
                // Blocking on Result is acceptable in a test; the id that the search finds is used
                // to open the profile.
                var found = harness.Resolve<ActionCenter>().SearchUserAsync(_server.State.FindUser(gina).PublicId).Result;
                var page = harness.Resolve<ProfilePageViewModel>();
                page.Initialize(found.Result);
                Assert.True(page.IsAppUser);
                Assert.True(page.OpenDialogCommand.CanExecute(null));
                var social = harness.Resolve<ProfilePageViewModel>();
                // An external contact from another network has no app account, so no dialog can be
                // opened with it.
                social.Initialize(new ExternalContactModel { SourceType = ContactTypes.Vk, ExternalContactId = "42" });
                Assert.False(social.OpenDialogCommand.CanExecute(null));

                page.AddUserContactCommand.Execute(null);
                ClientHarness.PumpUntil(() => page.IsInContactList);
                Assert.True(page.IsInContactList);
                Assert.Contains(gina, ServerList(harness.UserId, PBUserListId.Contacts));
                Assert.Contains(gina, harness.Resolve<IStorageProvider>().GetUserList(PBUserListId.Contacts));

                page.DeleteUserContactCommand.Execute(null);
                // Deleting publishes a DialogDeletedEvent whose dialog id equals the contact's
                // user id. On the server, the user moves from Contacts to the Deleted list.
                ClientHarness.PumpUntil(() => deleted.Any());
                Assert.Equal(new[] { gina }, deleted);
                Assert.False(page.IsInContactList);
                Assert.DoesNotContain(gina, ServerList(harness.UserId, PBUserListId.Contacts));
                Assert.Contains(gina, ServerList(harness.UserId, PBUserListId.Deleted));
            }
        }

        [Fact]
        public void ContactIsBlockedAfterConfirmationAndUnblocked()
        {
            var hank = _server.CreateUser("+16502531321", "Hank", "Ito");
            var ivy = _server.CreateUser("+16502531322", "Ivy", "Ito");
            using (var harness = ClientHarness.SignedIn(_server, "+16502531320", hank, ivy))
            {
                var contacts = harness.Resolve<ContactsPageViewModel>();
                var page = harness.Resolve<ProfilePageViewModel>();
                page.Initialize(hank);
                Assert.True(page.IsInContactList);
                Assert.False(page.Model.IsBlocked);

                page.BlockUserContactCommand.Execute(null);
                ClientHarness.PumpUntil(() => page.Model.IsBlocked);
                // Exactly one notification must be shown while the block completes.
                Assert.Single(harness.Notifications.Shown);
                Assert.Contains(hank, ServerList(harness.UserId, PBUserListId.Blocked));
                Assert.Contains(hank, harness.Resolve<IStorageProvider>().GetUserList(PBUserListId.Blocked));
                // Once the user is blocked, the same button offers unblocking.
                Assert.Equal(Infrastructure.Resources.AppResources.ProfileButtonUnblockUser, page.BlockUserButtonText);

                // Blocking a second contact leaves the first one blocked in the contact list.
                page.Initialize(ivy);
                page.BlockUserContactCommand.Execute(null);
                ClientHarness.PumpUntil(() => contacts.Contacts.Items.Single(c => c.ContactId == ivy).IsBlocked);
                // The first contact's blocked flag in the contacts page must survive the second
                // block.
                Assert.True(contacts.Contacts.Items.Single(c => c.ContactId == hank).IsBlocked);

                page.Initialize(hank);
                // The block command toggles, so running it on an already blocked user unblocks
                // them on the server and in local storage.
                page.BlockUserContactCommand.Execute(null);
                ClientHarness.PumpUntil(() => !page.Model.IsBlocked);
                Assert.DoesNotContain(hank, ServerList(harness.UserId, PBUserListId.Blocked));
                Assert.DoesNotContain(hank, harness.Resolve<IStorageProvider>().GetUserList(PBUserListId.Blocked));
            }
        }
    }
}
