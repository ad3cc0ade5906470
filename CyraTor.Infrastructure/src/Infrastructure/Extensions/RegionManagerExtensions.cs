/*
 * Navigates a Prism region with preparation steps. First it tears down the region's active views,
 * then publishes a shell update that hides the main menu and shows progress. For two target views
 * it runs extra work before navigating: for "Main" it awaits a synchronization through
 * ActionCenter and navigates only if that returns true, and for "Registration" it looks up a
 * two-letter country code and passes it as the "CountryCode" parameter. DeactivateAll is the
 * teardown step and can also be called on its own. RequestNavigateEx is async void, so callers
 * cannot await it or observe when navigation happens.
 */
namespace CyraTor.Infrastructure.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Windows;

    using CyraTor.Infrastructure.Events;
    using CyraTor.Infrastructure.Resources;

    using CommonServiceLocator;

    using Newtonsoft.Json;

    using Prism.Events;
    using Prism.Regions;

    /// <summary>
    /// The region manager extensions.
    /// </summary>
    public static class RegionManagerExtensions
    {
        #region Public Methods and Operators

        /// <summary>
        /// The request navigate ex.
        /// </summary>
        /// <param name="regionManager">
        /// The region manager.
        /// </param>
        /// <param name="regionName">
        /// The region name.
        /// </param>
        /// <param name="viewName">
        /// The view name.
        /// </param>
        public static async void RequestNavigateEx(this IRegionManager regionManager, string regionName, string viewName)
        {
            // Starts true so every view other than "Main" is navigated to without any
            // precondition.
            var success = true;
            var parameters = new NavigationParameters();

            // Deactivate current view
            regionManager.DeactivateAll(regionName);

            var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();

            // The progress indicator is switched on here; nothing in this method switches it off
            // again.
            eventAggregator.GetEvent<ShellUpdateContextEvent>().Publish(
                new ShellUpdateContextEventArgs
                    {
                        IsMainMenuActive = false,
                        ProgressVisibility = true
                    });

            if (regionName == "MainRegion" && viewName == "Main")
            {
                var actionCenter = ServiceLocator.Current.GetInstance<ActionCenter>();
                // A false result leaves the region deactivated with no navigation requested.
                success = await TaskExt.RunAsync(() => actionCenter.SynchronizeAsync());
            }
            else if (regionName == "MainRegion" && viewName == "Registration")
            {
                // Retrieve country code once
                var countryCode = await TaskExt.Run(() =>
                    {
                        var json = string.Empty;
                        try
                        {
                            json = new WebClient().DownloadString(new Uri("http://ipinfo.io/json"));
                        }
                        catch
                        {
                            // If the download throws, a JSON fragment is built from the machine's
                            // current region, so the parsing below sees the same shape either way;
                            // for a region of "US" this yields {"country": "US"}. Doubled braces
                            // are literal braces in string.Format.
                            json = string.Format("{{\"country\": \"{0}\"}}", System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName);
                        }

                        var data = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
                        // The indexer throws if the parsed JSON has no "country" key.
                        return data["country"];
                    });

                parameters.Add("CountryCode", countryCode);
            }

            if (success)
            {
                // The parameters are empty except in the Registration case, where they carry
                // CountryCode.
                regionManager.RequestNavigate(
                    regionName,
                    new Uri(PageTokens.WithPage(viewName), UriKind.Relative),
                    parameters);
            }
        }

        /// <summary>
        /// The deactivate all.
        /// </summary>
        /// <param name="regionManager">
        /// The region manager.
        /// </param>
        /// <param name="regionName">
        /// The region name.
        /// </param>
        public static void DeactivateAll(this IRegionManager regionManager, string regionName)
        {
            var region = regionManager.Regions[regionName];

            // "Unload" current view(s)
            foreach (var activeView in region.ActiveViews.ToArray())
            {
                // ActiveViews was copied with ToArray before the loop because deactivating a view
                // changes that collection while it is being enumerated.
                region.Deactivate(activeView);

                var view = activeView as FrameworkElement;
                // The view's DataContext and the view itself are checked separately, so each one
                // that implements IDisposable is disposed.
                if (view.DataContext is IDisposable)
                {
                    (view.DataContext as IDisposable).Dispose();
                }

                if (view as IDisposable != null)
                {
                    (view as IDisposable).Dispose();
                }
            }
        }

        #endregion
    }
}
