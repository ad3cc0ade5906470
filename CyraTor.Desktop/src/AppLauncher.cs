/*
 * Starts the client and sends the main region to its first page. The public Launch resolves
 * CyraTorClient and the logger and passes them to a private async void Launch. That method
 * initializes and connects the client, then navigates to Main or Registration. On failure it asks
 * the user through NotificationCenter, then shuts down, does nothing, or calls Launch again.
 * Retries are new calls that are not awaited, and unknown errors retry after a delay that grows by
 * one second each time.
 */
using CyraTor.Data.Providers;
using CyraTor.Extensions;
using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Extensions;
using CyraTor.Infrastructure.ViewModels;
using CyraTor.Protocol;
using CyraTor.Repository.FileSystem;
using CyraTor.Views;
using CyraTor.Views.Controls;
using CommonServiceLocator;
using Unity;
using Prism.Logging;
using Prism.Regions;
using Prism.Unity;
using Repository.FileSystem;
using System;
using System.Windows;

namespace CyraTor
{
    public static class AppLauncher
    {
        /// <summary>
        /// reconnectTimeout is the first wait, in seconds, and is used only when the connection
        /// fails with an unrecognized error. Because the inner Launch is async void, this method
        /// returns at its first await and callers cannot wait for the outcome.
        /// </summary>
        public static void Launch(IUnityContainer container, MuxEndPoint endPoint, int reconnectTimeout)
        {
            var client = container.Resolve<CyraTorClient>();
            var logger = container.Resolve<ILoggerFacade>();
            Launch(container, logger, client, endPoint, reconnectTimeout);
        }

        private static async void Launch(IUnityContainer container, ILoggerFacade logger, CyraTorClient client, MuxEndPoint endPoint, int reconnectTimeout = 0, bool ignoreError = false)
        {
            var result = await TaskExt.Run(async () =>
            {
                var execResult = new ExecutionResult();
                // InitializeAsync runs only while the client is not initialized. On a retry with
                // an initialized client, the connect step depends on the Success value of a newly
                // constructed ExecutionResult.
                if (!client.IsInitialized)
                {
                    execResult = await client.InitializeAsync(endPoint);
                }

                if (execResult.Success)
                {
                    execResult = await client.ConnectAsync(ignoreError);
                }

                return execResult;
            });

            if (result.Success)
            { 
                var pageUri = string.Empty;
                if (client.IsAuthorized)
                {
                    pageUri = "Main";
                }
                else
                {
                    pageUri = "Registration";
                }

                // Both pages are registered only after a successful connection, so either one can
                // be the target of the RequestNavigateEx below.
                container.RegisterTypeForNavigation<RegistrationPage>();
                container.RegisterTypeForNavigation<MainPage>();
                var regionManager = container.Resolve<IRegionManager>();
                regionManager.RequestNavigateEx("MainRegion", pageUri);
            }
            else
            {
                var notificationResult = NotificationResult.No;
                if (result.Error == ErrorTypes.InvalidCertificate)
                {
                    notificationResult = NotificationCenter.Notify(NotificationTypes.BadServerConnection);
                    if (notificationResult == NotificationResult.Cancel)
                    {
                        Application.Current.Shutdown();
                    }
                    else
                    {
                        // Any answer other than Cancel retries at once, with reconnectTimeout back
                        // at 0 and ignoreError false.
                        Launch(container, logger, client, endPoint);
                    }
                }
                else if (result.Error == ErrorTypes.Disconnected)
                {
                        notificationResult = NotificationCenter.Notify(NotificationTypes.ConfirmReconnectAction);
                        if (notificationResult == NotificationResult.Yes)
                        {
                            notificationResult = NotificationCenter.Notify(NotificationTypes.BadServerConnectionDetails);
                        }

                        // This switch gets the first answer if it was not Yes, and otherwise the
                        // answer from the details prompt. Yes retries at once with ignoreError
                        // set, No shuts down, and Cancel or any other value leaves the application
                        // running without navigating.
                        switch (notificationResult)
                        {
                            case NotificationResult.Yes:
                                Launch(container, logger, client, endPoint, ignoreError: true);
                                break;
                            case NotificationResult.No:
                                Application.Current.Shutdown();
                                break;
                            case NotificationResult.Cancel:
                            default:
                                break;
                        }

                }
                else if (result.Error == ErrorTypes.UpdateReqired)
                {
                    notificationResult = NotificationCenter.Notify(NotificationTypes.MigrationFailedAction);
                    if (notificationResult == NotificationResult.Cancel)
                    {
                        Application.Current.Shutdown();
                    }
                    else
                    {
                        // ClearData(true) wipes the stored client data before the retry.
                        // UpdateReqired and MigrationFailed show the same prompt and take the same
                        // path.
                        client.Storage.ClearData(true);
                        Launch(container, logger, client, endPoint);
                    }
                }
                else if (result.Error == ErrorTypes.MigrationFailed)
                {
                    notificationResult = NotificationCenter.Notify(NotificationTypes.MigrationFailedAction);
                    if (notificationResult == NotificationResult.Cancel)
                    {
                        Application.Current.Shutdown();
                    }
                    else
                    {
                        client.Storage.ClearData(true);
                        Launch(container, logger, client, endPoint);
                    }
                }
                else
                {
                    // Unrecognized errors back off linearly with no retry limit. For example, a
                    // start value of 2 waits 2, 3, then 4 seconds, and a start value of 0 retries
                    // the first time with no wait.
                    logger.Error("Unable to connect. Next try in {0} seconds", reconnectTimeout);
                    await TaskExt.Delay(reconnectTimeout * 1000);
                    Launch(container, logger, client, endPoint, reconnectTimeout + 1);
                }
            }
        }
    }
}
