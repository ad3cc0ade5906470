/*
 * Tests for the signed-in client's main menu, contact list, add-contact page and add-phone and
 * add-e-mail pages, run against the StandInServer shared by the "Client" collection. Each test
 * creates users on the server and signs a ClientHarness in, passing some of those users as
 * contacts. It then runs a command or sets a property on a view model resolved from the harness.
 * ClientHarness.PumpUntil pumps until the asynchronous result shows up. The assertions then check
 * view-model flags, the settings the client stored, the Prism events it published and the server's
 * own records, which are read under the server state's Sync lock. Every test signs in with its own
 * phone number, so users left on the shared server by other tests stay apart.
 */
using System.Collections.Generic;
using System.Linq;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Protocol.Application;
using CyraTor.Server;
using Prism.Events;
using Prism.Regions;
using Prism.Unity;
using Xunit;

namespace CyraTor.Tests
{
    /// <summary>Jobs 3 to 6: the main menu, the contact list, adding a contact, adding a phone or e-mail.</summary>
    [Collection("Client")]
    public class MenuAndContactsTests
    {
        /// <summary>
        /// Comes from the collection fixture, so users, lists and pins created here stay on the
        /// server for every other test in the "Client" collection.
        /// </summary>
        private readonly StandInServer _server;

        public MenuAndContactsTests(ServerFixture fixture)
        {
            _server = fixture.Server;
        }

        /// <summary>
        /// Reads the user settings back through the storage provider's settings repository.
        /// Assertions therefore see what the client persisted, not only what a view model holds.
        /// </summary>
        private static ATUserSettings UserSettings(ClientHarness harness)
        {
            return harness.Resolve<IStorageProvider>().SettingsRepository.GetSettings<ATUserSettings, ATUserSettings.Builder>();
        }

        /// <summary>
        /// Looks the user up while holding State.Sync, the same lock every server-state read in
        /// these tests takes.
        /// </summary>
        private User ServerUser(ulong uid)
        {
            lock (_server.State.Sync)
            {
                return _server.State.FindUser(uid);
            }
        }

        [Fact]
        public void SortByLastNameIsSavedAndReordersTheContactList()
        {
            // CreateUser returns the new user's id. The two ids are passed to SignedIn as the
            // signed-in user's contacts, and with the Support entry they make the three rows
            // checked below.
            var anna = _server.CreateUser("+16502531101", "Anna", "Zorn");
            var boris = _server.CreateUser("+16502531102", "Boris", "Adler");
            using (var harness = ClientHarness.SignedIn(_server, "+16502531100", anna, boris))
            {
                var contacts = harness.Resolve<ContactsPageViewModel>();
                var menu = harness.Resolve<NavigationPageViewModel>();
                var published = new List<SortOrderType>();
                harness.Resolve<IEventAggregator>().GetEvent<ContactsSortOrderChangedEvent>().Subscribe(published.Add);
                Assert.Equal(ServerUser(harness.UserId).PublicId, menu.UserPublicId);
                // The default order is by first name, so the rows run alphabetically: Anna, Boris,
                // Support.
                Assert.Equal(new[] { "Anna", "Boris", "Support" }, contacts.Contacts.Select(c => c.ContactFirstName));

                // Sorting by last name puts Boris (Adler) before Anna (Zorn). The Support row is
                // expected first in this order.
                menu.SortContactsCommand.Execute("LastName");
                // The re-sort arrives asynchronously. Pumping continues until the contacts page
                // clears its by-name flag.
                ClientHarness.PumpUntil(() => !contacts.IsSortedByName);

                Assert.Equal(ATContactSortOrder.lastName, UserSettings(harness).ContactSortOrder);
                // Exactly one ContactsSortOrderChangedEvent must be published for a single change,
                // carrying LastName.
                Assert.Equal(SortOrderType.LastName, published.Single());
                Assert.False(menu.IsContactsSortedByName);
                Assert.Equal(new[] { "Support", "Boris", "Anna" }, contacts.Contacts.Select(c => c.ContactFirstName));
                // A second resolution of the menu view model must also report last-name sorting,
                // whether it returns the same instance or a new one that reads the stored setting.
                Assert.False(harness.Resolve<NavigationPageViewModel>().IsContactsSortedByName);
            }
        }

        [Fact]
        public void LogoutAsksAndReturnsToRegistration()
        {
            using (var harness = ClientHarness.SignedIn(_server, "+16502531110"))
            {
                // Registers the registration page for navigation so that the logout has a target
                // in the main region.
                harness.Container.RegisterTypeForNavigation<Views.RegistrationPage>();
                var regions = harness.Resolve<IRegionManager>();
                // The application whose dispatcher (this thread's) runs the navigation back.
                new System.Windows.Application();

                // The logout asks first. The assertions below expect exactly one shown
                // notification and still expect the navigation to the registration page to happen.
                harness.Resolve<NavigationPageViewModel>().LogoutCommand.Execute(null);
                ClientHarness.PumpUntil(() => ActiveView(regions) is RegistrationPageViewModel);

                Assert.IsType<RegistrationPageViewModel>(ActiveView(regions));
                Assert.Single(harness.Notifications.Shown);
                // The Authorize flag is cleared in the stored settings, but the client connection
                // to the server stays open.
                Assert.False(UserSettings(harness).Authorize);
                Assert.True(harness.Resolve<CyraTorClient>().IsConnected);
            }
        }

        /// <summary>
        /// Returns the DataContext of the first active view in "MainRegion". It returns null when
        /// the region has no active view or the view is not a FrameworkElement.
        /// </summary>
        private static object ActiveView(IRegionManager regions)
        {
            var view = regions.Regions["MainRegion"].ActiveViews.FirstOrDefault() as System.Windows.FrameworkElement;
            return view == null ? null : view.DataContext;
        }

        [Fact]
        public void TabSwitchPublishesShowViewAndTheMainPageFollows()
        {
            using (var harness = ClientHarness.SignedIn(_server, "+16502531120"))
            {
                var main = harness.Resolve<MainPageViewModel>();
                var shown = new List<ViewTypes>();
                // Records the view type of every ShowViewEvent, in the order they are published.
                harness.Resolve<IEventAggregator>().GetEvent<ShowViewEvent>().Subscribe(e => shown.Add(e.ViewType));
                var commands = harness.Resolve<NavigationPageViewModel>().Commands;

                // The command argument is the ViewTypes member name as a string.
                commands.ShowViewCommand.Execute("Dialogs");
                ClientHarness.PumpUntil(() => main.SelectedViewId == (uint)ViewTypes.Dialogs);

                Assert.Equal((uint)ViewTypes.Dialogs, main.SelectedViewId);
                Assert.False(commands.IsContactsViewActive);
                Assert.Equal(ViewTypes.Dialogs, shown.First());

                // No pumping follows this line. Setting SelectedViewId on the main page must
                // therefore publish ShowViewEvent synchronously for the last recorded type to be
                // Contacts.
                main.SelectedViewId = (uint)ViewTypes.Contacts;
                Assert.Equal(ViewTypes.Contacts, shown.Last());
            }
        }

        [Fact]
        public void SupportChatOpensWithTheSupportUsersName()
        {
            using (var harness = ClientHarness.SignedIn(_server, "+16502531125"))
            {
                var selected = new List<ContactSelectedEventArgs>();
                harness.Resolve<IEventAggregator>().GetEvent<ContactSelectedEvent>().Subscribe(selected.Add);

                // The support command must publish exactly one ContactSelectedEvent. Its id is
                // then used to open the dialog header through DialogTests.Open.
                harness.Resolve<NavigationPageViewModel>().Commands.ShowSupportDialogCommand.Execute(null);
                var header = harness.Resolve<DialogHeaderPageViewModel>();
                DialogTests.Open(header, Assert.Single(selected).Id);

                Assert.Equal(ServerState.SupportUid, selected.Single().Id);
                Assert.Equal("Support", header.Model.DialogName);
            }
        }

        [Fact]
        public void ContactListShowsStoredContactsFiltersAndOpensTheChosenOne()
        {
            var carla = _server.CreateUser("+16502531131", "Carla", "Berg");
            var dmitri = _server.CreateUser("+16502531132", "Dmitri", "Olsen");
            var stranger = _server.CreateUser("+16502531133", "Eve", "Stranger");
            using (var harness = ClientHarness.SignedIn(_server, "+16502531130", carla, dmitri))
            {
                // A chat partner outside the contact list is stored as a dialog but not listed.
                Assert.True(harness.Resolve<ActionCenter>().UpdateDialogProfileAsync(
                    harness.Resolve<ActionCenter>().GetUserProfileAsync(stranger).Result, false).Wait(10000));
                var contacts = harness.Resolve<ContactsPageViewModel>();
                // Selects the source view named "All" before the list contents are checked.
                contacts.SelectedView = new ExternalContactSourceViewModel { Provider = "All" };
                var selected = new List<ContactSelectedEventArgs>();
                harness.Resolve<IEventAggregator>().GetEvent<ContactSelectedEvent>().Subscribe(selected.Add);
                // The ids are sorted before comparing, so the check is independent of display
                // order. The stranger stored only as a dialog must be absent.
                Assert.Equal(new[] { ServerState.SupportUid, carla, dmitri }, contacts.Contacts.Select(c => c.ContactId).OrderBy(id => id));

                // "olS" matches only Dmitri, whose last name is Olsen, so the filter ignores
                // letter case.
                contacts.ContactFilter = "olS";
                Assert.Equal(new[] { dmitri }, contacts.Contacts.Select(c => c.ContactId));
                // An empty filter brings back all three rows.
                contacts.ContactFilter = "";
                Assert.Equal(3, contacts.Contacts.Count);

                // Selecting a row publishes one ContactSelectedEvent for that contact with
                // IsShowDialog set.
                contacts.SelectedContact = contacts.Contacts.First(c => c.ContactId == carla);
                Assert.Equal(carla, selected.Single().Id);
                Assert.True(selected.Single().IsShowDialog);
            }
        }

        [Fact]
        public void AddContactByPublicIdFindsTheUserAndOpensTheProfile()
        {
            var frank = _server.CreateUser("+16502531141", "Frank", "Meyer");
            using (var harness = ClientHarness.SignedIn(_server, "+16502531140"))
            {
                var page = harness.Resolve<AddContactPageViewModel>();
                // The public id is read from the server's own record of the user.
                page.CyraTorId = ServerUser(frank).PublicId;
                Assert.True(page.InviteAppContactCommand.CanExecute(null));

                page.InviteAppContactCommand.Execute(null);
                // A successful search ends in exactly one navigation request for "Profile". Its
                // parameters hold the found PBProfile under the "Profile" key.
                ClientHarness.PumpUntil(() => harness.Navigation.Requests.Any());

                var request = harness.Navigation.Requests.Single();
                Assert.Equal("Profile", request.Key);
                Assert.Equal(frank, ((PBProfile)request.Value["Profile"]).Uid);
                Assert.False(page.HasError);
            }
        }

        [Fact]
        public void AddContactReportsAnUnknownPublicId()
        {
            using (var harness = ClientHarness.SignedIn(_server, "+16502531150"))
            {
                var page = harness.Resolve<AddContactPageViewModel>();
                // The test relies on no created user holding this public id.
                page.CyraTorId = "000000000";

                page.InviteAppContactCommand.Execute(null);
                // HasError stays null until the search has answered. Pumping waits for any answer,
                // and then the answer must be true.
                ClientHarness.PumpUntil(() => page.HasError != null);

                Assert.True(page.HasError);
                Assert.Equal(Infrastructure.Resources.AppResources.ErrorUserNotFound, page.ErrorText);
                // A failed search must not navigate anywhere.
                Assert.Empty(harness.Navigation.Requests);
            }
        }

        [Fact]
        public void AddPhoneSendsAPinAndConfirmsTheNumber()
        {
            using (var harness = ClientHarness.SignedIn(_server, "+16502531160"))
            {
                var updates = new List<UserContactsUpdatedEventArgs>();
                harness.Resolve<IEventAggregator>().GetEvent<UserContactsUpdatedEvent>().Subscribe(updates.Add);
                var page = harness.Resolve<AddPhonePageViewModel>();
                // The country code and the local digits are combined into the full international
                // number, +1 followed by 6502531161, which the server keys the pin by.
                page.Model.CountryCode = "US";
                page.Model.PhoneNumber = "650 253 1161";
                Assert.True(page.SendSmsCommand.CanExecute(null));

                page.SendSmsCommand.Execute(null);
                // Pins on the server are keyed as the numeric contact type, a colon, then the
                // contact.
                var key = (uint)PBContactType.Phone_ + ":+16502531161";
                ClientHarness.PumpUntil(() => updates.Any());
                // The first update reports the number as added but not yet confirmed.
                Assert.False(updates.Single().IsConfirmed);

                // Assigning the pin is enough to send the confirmation, with no command run. The
                // second update then carries the confirmed number.
                page.Model.Pin = _server.State.Pins[key];
                ClientHarness.PumpUntil(() => updates.Count == 2);

                Assert.True(updates.Last().IsConfirmed);
                Assert.Equal("+16502531161", updates.Last().Contact);
                Assert.Contains(ServerUser(harness.UserId).Contacts, c => c.Contact == "+16502531161");
            }
        }

        [Fact]
        public void AddEmailRefusesAWrongPinAndConfirmsTheRightOne()
        {
            using (var harness = ClientHarness.SignedIn(_server, "+16502531170"))
            {
                var updates = new List<UserContactsUpdatedEventArgs>();
                harness.Resolve<IEventAggregator>().GetEvent<UserContactsUpdatedEvent>().Subscribe(updates.Add);
                var page = harness.Resolve<AddEmailPageViewModel>();
                page.Model.Email = "own.user@example.org";

                page.SendEmailCommand.Execute(null);
                var key = (uint)PBContactType.Email + ":own.user@example.org";
                ClientHarness.PumpUntil(() => updates.Any());
                var pin = _server.State.Pins[key];

                // This always picks a pin that differs from the server's: "1111" if the server's
                // pin is "0000", otherwise "0000".
                page.Model.Pin = pin == "0000" ? "1111" : "0000";
                ClientHarness.PumpUntil(() => page.Model.IsError);
                Assert.True(page.Model.IsError);
                Assert.Equal(Infrastructure.Resources.AppResources.RegistrationErrorIncorrectPin, page.Model.ErrorText);
                // A refused pin publishes no further contacts update; only the first, unconfirmed
                // one exists.
                Assert.Single(updates);

                // The right pin still confirms after a wrong one, so a single failure does not
                // block the contact.
                page.Model.Pin = pin;
                ClientHarness.PumpUntil(() => updates.Count == 2);
                Assert.True(updates.Last().IsConfirmed);
                Assert.Contains(ServerUser(harness.UserId).Contacts, c => c.Type == (uint)PBContactType.Email && c.Contact == "own.user@example.org");
            }
        }

        [Fact]
        public void ThreeWrongPinsStartTheBanCountdownAndTheServerRefusesEvenTheRightPin()
        {
            using (var harness = ClientHarness.SignedIn(_server, "+16502531190"))
            {
                var page = harness.Resolve<AddEmailPageViewModel>();
                page.Model.Email = "banned.user@example.org";
                page.SendEmailCommand.Execute(null);
                var key = (uint)PBContactType.Email + ":banned.user@example.org";
                // This waits on the server's pin table directly, because the test does not
                // subscribe to any update event.
                ClientHarness.PumpUntil(() => _server.State.Pins.ContainsKey(key));
                var pin = _server.State.Pins[key];

                // Two wrong pins set the error but not the limit. Resetting the pin to empty after
                // each one means the next wrong pin is assigned as a new value.
                for (var i = 0; i < 2; i++)
                {
                    page.Model.Pin = pin == "0000" ? "1111" : "0000";
                    ClientHarness.PumpUntil(() => page.Model.IsError);
                    Assert.False(page.Model.IsLimit);
                    page.Model.Pin = string.Empty;
                }
                // The third wrong pin sets IsLimit and starts PinBanTimer.
                page.Model.Pin = pin == "0000" ? "1111" : "0000";
                ClientHarness.PumpUntil(() => page.Model.IsLimit);

                Assert.True(page.Model.IsError);
                Assert.True(page.Model.PinBanTimer.IsEnabled);
                Assert.Equal(string.Format(Infrastructure.Resources.AppResources.RegistrationErrorMinutesTimeout, 1, 0), page.Model.ErrorText);
                // After a timer tick, the text switches from the minutes format with arguments 1
                // and 0 to the plain timeout format with 59.
                ClientHarness.PumpUntil(() => page.Model.ErrorText != string.Format(Infrastructure.Resources.AppResources.RegistrationErrorMinutesTimeout, 1, 0));
                Assert.Equal(string.Format(Infrastructure.Resources.AppResources.RegistrationErrorTimeout, 59), page.Model.ErrorText);
                // Sent straight through ActionCenter with the correct pin. The server answers
                // PinBan, so the ban holds on the server and not only in the page.
                var confirm = harness.Resolve<ActionCenter>().ConfirmContactAsync(new ConfirmContactRequest { Type = PBContactType.Email, Contact = "banned.user@example.org", Pin = pin }).Result;
                Assert.Equal(ErrorTypes.PinBan, confirm.Error);
            }
        }
    }
}
