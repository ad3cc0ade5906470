using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using CyraTor.Data.Providers;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Models;
using CyraTor.Infrastructure.Services;
using CyraTor.Protocol;
using CyraTor.Repository.FileSystem;
using CyraTor.Server;
using Prism.Logging;
using Prism.Regions;
using Prism.Unity;
using Unity;
using Xunit;

namespace CyraTor.Tests
{
    /// <summary>
    /// The server stand-in, started once for the tests that drive the client: mux on port 80 of
    /// this machine (MuxLoadBalancer speaks plain HTTP only there), talk and upload on free ports.
    /// CYRATOR_TEST_HOST picks another loopback address, so that two test runs can share the machine.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public static readonly string Host = Environment.GetEnvironmentVariable("CYRATOR_TEST_HOST") ?? "127.0.0.1";

        public ServerFixture()
        {
            Log = new System.IO.StringWriter();
            Server = new StandInServer(Host, 80, 0, 0, Log);
            Server.Start();
        }

        public StandInServer Server { get; private set; }

        public System.IO.StringWriter Log { get; private set; }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("Client")]
    public class ClientCollection : ICollectionFixture<ServerFixture>
    {
    }

    /// <summary>
    /// The client as the Bootstrapper and ConfigurationService join it, with the WPF edge replaced:
    /// no shell, a device double, and navigation and notifications recorded instead of shown.
    /// </summary>
    public class ClientHarness : UnityBootstrapper, IDisposable
    {
        private readonly string _folder;

        /// <summary>
        /// A fresh install; pass the device and folder of an earlier harness to start the same
        /// install again.
        /// </summary>
        public ClientHarness(TestDevice device = null, string folder = null)
        {
            _folder = folder ?? Path.Combine(Path.GetTempPath(), "CyraTorTests", Guid.NewGuid().ToString("N"));
            Device = device ?? new TestDevice();
            Notifications = new TestNotifications();
            Navigation = new TestNavigation();
            Run(true);
        }

        public TestDevice Device { get; private set; }

        public TestNotifications Notifications { get; private set; }

        public TestNavigation Navigation { get; private set; }

        public string Folder
        {
            get { return _folder; }
        }

        public bool KeepData { get; set; }

        public T Resolve<T>()
        {
            return Container.Resolve<T>();
        }

        protected override ILoggerFacade CreateLogger()
        {
            return new TestLogger();
        }

        protected override System.Windows.DependencyObject CreateShell()
        {
            return null;
        }

        protected override void ConfigureContainer()
        {
            base.ConfigureContainer();
            Container.RegisterInstance<INavigationService>(Navigation);
            Container.RegisterInstance<INotificationService>(Notifications);
            Container.RegisterInstance<IDeviceInfoProvider>(Device);
            Container.RegisterInstance<IApplicationInfoProvider>(new TestApplication(_folder));
            RegisterTypeIfMissing(typeof(IEmojiInfoProvider), typeof(EmojiInfoProvider), true);
            RegisterTypeIfMissing(typeof(IConfigurationService), typeof(ConfigurationService), true);
            RegisterTypeIfMissing(typeof(IStorageProvider), typeof(FileSystemStorageProvider), true);

            // One program runs per process; the tests start several in turn.
            AutoMapper.Mapper.Reset();
            var configurationService = Container.Resolve<ConfigurationService>();
            configurationService.ConfigureContainer(RegisterTypeIfMissing);
            configurationService.ConfigureViewModelLocationProvider();
            configurationService.ConfigureMapper();
        }

        /// <summary>Initializes and connects the client as AppLauncher does.</summary>
        public async Task<ExecutionResult> ConnectAsync()
        {
            var client = Resolve<CyraTorClient>();
            var result = await client.InitializeAsync(new MuxEndPoint { Host = ServerFixture.Host, Port = 80 });
            return result.Success ? await client.ConnectAsync() : result;
        }

        /// <summary>
        /// Connects and signs in with the PIN the server printed, then synchronizes as the
        /// navigation to the main page does. The user ("Own User") is made on the server first,
        /// with the contacts given in its contact list, so the synchronization brings them.
        /// </summary>
        public void SignIn(StandInServer server, string phone, params ulong[] contacts)
        {
            lock (server.State.Sync)
            {
                var user = server.State.UserByPhone(phone) ?? server.State.NewUser(phone);
                user.FullName = Protocol.Application.PBUserFullName.CreateBuilder().SetFirstName("Own").SetLastName("User").SetCompanyName("").Build();
                user.List(Protocol.Application.PBUserListId.Contacts).AddRange(contacts);
            }
            Assert.True(ConnectAsync().Wait(20000));
            var client = Resolve<CyraTorClient>();
            Assert.True(client.GetPinToAuthorizeAsync(new Protocol.Application.GetPinToAuthorizeRequest { PhoneNumber = phone, Locale = "en" }).Result.Success);
            string pin;
            lock (server.State.Sync)
            {
                pin = server.State.Pins[phone];
            }
            Assert.True(client.AuthorizeAsync(new Protocol.Application.AuthorizeRequest(Device) { PhoneNumber = phone, Pin = pin }).Result.Success);
            Assert.True(Resolve<ActionCenter>().SynchronizeAsync().Result);
        }

        /// <summary>A fresh install, signed in as SignIn does.</summary>
        public static ClientHarness SignedIn(StandInServer server, string phone, params ulong[] contacts)
        {
            var harness = new ClientHarness();
            harness.SignIn(server, phone, contacts);
            return harness;
        }

        public string LogText
        {
            get
            {
                var logger = (TestLogger)Resolve<ILoggerFacade>();
                lock (logger.Lines)
                {
                    return string.Join("\n", logger.Lines);
                }
            }
        }

        public ulong UserId
        {
            get { return Resolve<IStorageProvider>().UserId; }
        }

        /// <summary>Runs the dispatcher of this thread until the condition holds or ten seconds pass.</summary>
        public static void PumpUntil(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (!condition() && DateTime.UtcNow < deadline)
            {
                var frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
                Dispatcher.PushFrame(frame);
                System.Threading.Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            var client = Resolve<CyraTorClient>();
            if (client.IsInitialized)
            {
                client.DisconnectAsync().Wait(5000);
            }
            if (!KeepData && Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }
    }

    public class TestLogger : ILoggerFacade
    {
        public readonly List<string> Lines = new List<string>();

        public void Log(string message, Category category, Priority priority)
        {
            lock (Lines)
            {
                Lines.Add(category + ": " + message);
            }
        }
    }

    public class TestNavigation : INavigationService
    {
        private readonly List<KeyValuePair<string, NavigationParameters>> _requests = new List<KeyValuePair<string, NavigationParameters>>();

        /// <summary>The navigations so far; the program may navigate from any thread.</summary>
        public List<KeyValuePair<string, NavigationParameters>> Requests
        {
            get { lock (_requests) { return _requests.ToList(); } }
        }

        public void Navigate(string pageToken, NavigationParameters parameters = null)
        {
            lock (_requests)
            {
                _requests.Add(new KeyValuePair<string, NavigationParameters>(pageToken, parameters));
            }
        }

        public void Navigate(string regionName, string pageToken, NavigationParameters parameters = null)
        {
            Navigate(pageToken, parameters);
        }

        public void NavigateBack()
        {
        }
    }

    public class TestNotifications : INotificationService
    {
        private readonly List<string> _shown = new List<string>();

        public NotificationResult Answer = NotificationResult.Yes;

        /// <summary>The notifications so far; the program may show them from any thread.</summary>
        public List<string> Shown
        {
            get { lock (_shown) { return _shown.ToList(); } }
        }

        public void ShowNotification(NotificationSubType type, string message)
        {
            lock (_shown)
            {
                _shown.Add(message);
            }
        }

        public NotificationResult ShowNotification(string message, NotificationButtons buttons = NotificationButtons.OK, string caption = null, string style = null)
        {
            ShowNotification(NotificationSubType.Information, message);
            return Answer;
        }
    }

    public class TestDevice : IDeviceInfoProvider
    {
        public TestDevice()
        {
            DeviceName = "test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            DeviceId = DeviceName.CalculateMD5Hash();
        }

        public string SystemFamily { get { return "Windows.Desktop"; } }
        public string SystemVersion { get { return "10.0"; } }
        public string SystemArchitecture { get { return "X64"; } }
        public string DeviceManufacturer { get { return "Test"; } }
        public string DeviceModel { get { return "Test"; } }
        public string DeviceName { get; private set; }
        public string DeviceId { get; private set; }
        public double DeviceWidth { get { return 1024; } }
        public double DeviceHeight { get { return 768; } }
        public string PickedFile;

        public string PickSingleFolderAsync(string path) { return path; }
        public string PickSingleFileAsync(FileTypes fileType) { return PickedFile; }
        public IList<HardwareModel> GetHardware(HardwareTypes type) { return new List<HardwareModel>(); }
    }

    public class TestApplication : IApplicationInfoProvider
    {
        public TestApplication(string folder)
        {
            LocalFolder = LocalCacheFolder = folder;
            TemporaryFolder = Path.GetTempPath();
        }

        public string Name { get { return "CyraTor"; } }
        public string Version { get { return "1.0.0.0"; } }
        public AppEnvironment Environment { get { return AppEnvironment.DEV; } }
        public string UserFolder { get { return LocalFolder; } }
        public string LocalFolder { get; private set; }
        public string LocalCacheFolder { get; private set; }
        public string TemporaryFolder { get; private set; }
        public string DownloadsFolder { get { return LocalFolder; } }
        public List<LanguageModel> SupportedLanguages { get { return new List<LanguageModel>(); } }
        public void PerformFirstRunInitialization() { }
        public void SetAutoRun(bool isEnable) { }
    }
}

namespace CyraTor.Tests.Views
{
    using System.Windows;
    using Prism.Mvvm;

    /// <summary>
    /// Stand-ins for the WPF pages: elements named as the pages, whose view model the program's
    /// locator finds by that name, as AutoWireViewModel does in the pages' XAML.
    /// </summary>
    public abstract class TestPage : FrameworkElement
    {
        protected TestPage()
        {
            ViewModelLocationProvider.AutoWireViewModelChanged(this, (view, viewModel) => ((FrameworkElement)view).DataContext = viewModel);
        }
    }

    public class RegistrationPage : TestPage
    {
    }

    public class MainPage : TestPage
    {
    }
}
