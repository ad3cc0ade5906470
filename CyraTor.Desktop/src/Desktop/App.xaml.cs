/*
 * Starts the desktop client as a single instance, hands startup to the Bootstrapper and routes
 * unhandled UI-thread exceptions into the event aggregator. Main runs the WPF application only
 * when no other instance holds the Unique name. A later launch instead reaches
 * SignalExternalCommandLineArgs in the process that is already running. OnExit resolves services
 * from ServiceLocator, so it depends on the bootstrapper having run during OnStartup.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

using CommonServiceLocator;
using Microsoft.Shell;

using Prism.Events;
using Prism.Logging;

using CyraTor.Extensions;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Events;

namespace CyraTor.Desktop
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application, ISingleInstanceApp
    {
        #region  Private

        /// <summary>
        /// Key that every launch uses to find an instance that is already running.
        /// </summary>
        private const string Unique = "CyraTor.Desktop.App";
        
        #endregion


        #region  Program routes

        /// <summary>
        /// Application entry point.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // A second launch gets false here and returns at once, so its Run never starts.
            if (SingleInstance<App>.InitializeAsFirstInstance(Unique))
            {
                App application = new App();
                application.InitializeComponent();
                application.Run();

                // Runs only after Run returns, once the application has shut down, and releases
                // the single-instance registration.
                SingleInstance<App>.Cleanup();
            }
        }

        public App()
        {
        }

        #endregion


        #region  ISingleInstanceApp members

        /// <summary>
        /// Called in the running instance when another launch starts. The arguments are ignored;
        /// the main window is restored and brought forward.
        /// </summary>
        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            this.MainWindow.WindowState = WindowState.Normal;
            this.MainWindow.Activate();

            return true;
        }

        #endregion


        #region  Application overrides

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            DispatcherUnhandledException += OnUnhandledException;

            // show main window
            Bootstrapper bootstrapper = new Bootstrapper();
            bootstrapper.Run();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            DispatcherUnhandledException -= OnUnhandledException;

            NotificationCenter notificationCenter = ServiceLocator.Current.GetInstance<NotificationCenter>();
            notificationCenter.StopListenForNotifications();

            ILoggerFacade log = ServiceLocator.Current.GetInstance<ILoggerFacade>();
            log.Info("------- STOP APPLICATION -------");
        }

        #endregion



        /// <summary>
        /// Handle an unhandled exception.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            IEventAggregator eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            eventAggregator.GetEvent<UnhandledExceptionEvent>().Publish(e.Exception);

            // Marking the exception handled keeps the dispatcher running, so the app carries on
            // after the exception is published instead of closing.
            e.Handled = true;
        }
    }
}
