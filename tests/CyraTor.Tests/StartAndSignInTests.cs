using System.Linq;
using System.Net;
using System.Net.Sockets;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Protocol;
using CyraTor.Server;
using Prism.Regions;
using Prism.Unity;
using Xunit;

namespace CyraTor.Tests
{
    /// <summary>
    /// Being in the "Client" collection keeps these tests from running in parallel with the other
    /// client tests and gives them the ServerFixture, whose server they share.
    /// </summary>
    [Collection("Client")]
    public class StartAndSignInTests
    {
        private readonly StandInServer _server;

        public StartAndSignInTests(ServerFixture fixture)
        {
            _server = fixture.Server;
        }

        /// <summary>
        /// Both views must be registered for navigation before the region manager can navigate to
        /// "Main" or "Registration".
        /// </summary>
        private static IRegionManager RegisterPages(ClientHarness harness)
        {
            harness.Container.RegisterTypeForNavigation<Views.RegistrationPage>();
            harness.Container.RegisterTypeForNavigation<Views.MainPage>();
            return harness.Resolve<IRegionManager>();
        }

        private static object ActiveView(IRegionManager regions)
        {
            // Returns the view model of the first active view in MainRegion. It returns null when
            // the region has no active view or the view is not a FrameworkElement.
            var view = regions.Regions["MainRegion"].ActiveViews.FirstOrDefault() as System.Windows.FrameworkElement;
            return view == null ? null : view.DataContext;
        }

        [Fact]
        public void StartConnectsAndOpensRegistrationForANewInstallAndMainOnceSignedIn()
        {
            // KeepData leaves the data folder in place after dispose, so the next harness can read
            // the stored session.
            var first = new ClientHarness { KeepData = true };
            using (first)
            {
                Assert.True(first.ConnectAsync().Result.Success);
                Assert.False(first.Resolve<CyraTorClient>().IsAuthorized);
                first.SignIn(_server, "+16502530001");
            }

            // The same install started again signs in from its stored session.
            using (var again = new ClientHarness(first.Device, first.Folder))
            {
                var regions = RegisterPages(again);
                Assert.True(again.ConnectAsync().Result.Success);
                var client = again.Resolve<CyraTorClient>();
                Assert.True(client.IsAuthorized);
                regions.RequestNavigateEx("MainRegion", client.IsAuthorized ? "Main" : "Registration");
                // Navigation completes asynchronously, so the method pumps until the main view
                // model is active before asserting.
                ClientHarness.PumpUntil(() => ActiveView(regions) is MainPageViewModel);
                Assert.IsType<MainPageViewModel>(ActiveView(regions));
            }
        }

        [Fact]
        public void FirstStartWithNoMuxAnsweringReturnsDisconnectedAndInitializesNothing()
        {
            // Binding to port 0 lets the system choose a free port. Stopping the listener at once
            // leaves a port where nothing answers.
            var listener = new TcpListener(IPAddress.Parse(ServerFixture.Host), 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var harness = new ClientHarness())
            {
                var client = harness.Resolve<CyraTorClient>();
                var result = client.InitializeAsync(new MuxEndPoint { Host = ServerFixture.Host, Port = port }).Result;

                Assert.Equal(ErrorTypes.Disconnected, result.Error);
                // The failed InitializeAsync leaves the client uninitialized.
                Assert.False(client.IsInitialized);
            }
        }

        [Fact]
        public void RegistrationSignsInWithThePinAndRefusesAWrongOne()
        {
            using (var harness = new ClientHarness())
            {
                var regions = RegisterPages(harness);
                Assert.True(harness.ConnectAsync().Result.Success);
                regions.RequestNavigateEx("MainRegion", "Registration");
                // The page is active before OnNavigatedTo, which runs on the navigating thread, ends
                // by enabling the call button.
                ClientHarness.PumpUntil(() => (ActiveView(regions) as RegistrationPageViewModel)?.Model.CanCall == true);
                var page = (RegistrationPageViewModel)ActiveView(regions);

                page.Model.CountryCode = "US";
                page.Model.PhoneNumber = "650 253 0002";
                page.GetPinCommand.Execute(null);
                // GetPinCommand runs asynchronously. The server stores the pin under the full
                // number built from the country code and the local number: US with "650 253 0002"
                // gives "+16502530002".
                ClientHarness.PumpUntil(() => _server.State.Pins.ContainsKey("+16502530002"));
                var pin = _server.State.Pins["+16502530002"];

                // The wrong pin always differs from the real one: "1111" when the server issued
                // "0000", otherwise "0000". Setting Pin alone starts the check; no command is
                // executed.
                page.Model.Pin = pin == "0000" ? "1111" : "0000";
                ClientHarness.PumpUntil(() => page.Model.IsError);
                Assert.True(page.Model.IsError);
                Assert.False(harness.Resolve<CyraTorClient>().IsAuthorized);

                page.Model.Pin = pin;
                ClientHarness.PumpUntil(() => ActiveView(regions) is MainPageViewModel);
                // The failure messages include IsValidPin and the harness log for diagnosis.
                Assert.True(harness.Resolve<CyraTorClient>().IsAuthorized, "unauthorized " + page.Model.IsValidPin + " " + harness.LogText);
                Assert.True(ActiveView(regions) is MainPageViewModel, "no main " + page.Model.IsValidPin + " " + harness.LogText);
            }
        }
    }
}
