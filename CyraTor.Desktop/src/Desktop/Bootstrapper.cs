/*
 * Prism Unity bootstrapper that builds the logger, the container registrations and the shell
 * window, then checks for an update before starting the connection. ConfigureContainer registers
 * the app's service implementations as singletons and lets ConfigurationService add its own
 * registrations, view-model mapping and mapper setup. Run first lets the base class create and
 * show the shell. It then either installs a downloaded update or launches with the mux endpoint
 * from settings.
 */
using System;
using System.Resources;
using System.Windows;

using Prism.Logging;

using CyraTor.Data.Providers;
using CyraTor.Extensions;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;
using CyraTor.Infrastructure.Services;
using CyraTor.Repository;
using CyraTor.Repository.FileSystem;

using Prism.Unity;
using Unity;
using CyraTor.Desktop.Providers;
using CyraTor.Protocol;

namespace CyraTor.Desktop
{
    class Bootstrapper : UnityBootstrapper
    {
        #region  UnityBootstrapper overrides

        protected override ILoggerFacade CreateLogger()
        {
            return new CyraTorLogger();
        }

        protected override DependencyObject CreateShell()
        {
            return Container.Resolve<AppShell>();

        }
        protected override void InitializeShell()
        {
            Application.Current.MainWindow.Show();
        }

        protected override void ConfigureContainer()
        {
            base.ConfigureContainer();
            
            // The final true registers each type as a singleton. A type that is already
            // registered, for example by base.ConfigureContainer, keeps its earlier mapping.
            RegisterTypeIfMissing(typeof(IUpdateService), typeof(UpdateService), true);

            RegisterTypeIfMissing(typeof(INavigationService), typeof(NavigationService), true);
            RegisterTypeIfMissing(typeof(INotificationService), typeof(NotificationService), true);

            RegisterTypeIfMissing(typeof(IApplicationInfoProvider), typeof(ApplicationInfoProvider), true);
            RegisterTypeIfMissing(typeof(IDeviceInfoProvider), typeof(DeviceInfoProvider), true);
            RegisterTypeIfMissing(typeof(IEmojiInfoProvider), typeof(EmojiInfoProvider), true);
            RegisterTypeIfMissing(typeof(IConfigurationService), typeof(ConfigurationService), true);
            RegisterTypeIfMissing(typeof(IStorageProvider), typeof(FileSystemStorageProvider), true);

            var configurationService = Container.Resolve<ConfigurationService>();
            configurationService.ConfigureContainer(RegisterTypeIfMissing);
            configurationService.ConfigureViewModelLocationProvider();
            configurationService.ConfigureMapper();
        }


        /// <summary>
        /// Because this method is async void, an exception after the await is raised on the
        /// dispatcher, where App's unhandled-exception handler publishes it.
        /// </summary>
        public override async void Run(bool runWithDefaultConfiguration)
        {
            base.Run(runWithDefaultConfiguration);

            var updateService = Container.Resolve<IUpdateService>();

            var hasUpdate = await updateService.CheckForUpdatesAsync();
            // AppLauncher runs only when no downloaded update is installed. An update that is
            // found but not yet downloaded (IsDownloaded null or false) still launches normally.
            if (hasUpdate && updateService.IsDownloaded.HasValue && updateService.IsDownloaded.Value)
            {
                updateService.InstallUpdate();
            }
            else
            {
                var endPoint = new MuxEndPoint { Host = Properties.Settings.Default.MuxHost, Port = Properties.Settings.Default.MuxPort };
                AppLauncher.Launch(Container, endPoint, Properties.Settings.Default.ReconnectTimeout);
            }
        }

        #endregion
    }
}
