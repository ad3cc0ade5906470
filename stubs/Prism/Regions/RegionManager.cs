// Stand-in for Prism 6 (Prism.Wpf): Prism.Regions.RegionManager, its RegionName and RegionManager attached properties.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Unity;

namespace Prism.Regions
{
    /// <summary>
    /// Keeps the regions by name and navigates them; views for navigation are resolved from the
    /// Unity container as object under their name (see RegisterTypeForNavigation).
    /// A ContentControl becomes a region's host when its RegionName attached property is set.
    /// Until a region manager has been set on the shell (SetRegionManager) such controls wait;
    /// after that they join that region manager at once. A control joining a region whose host is
    /// another control starts a fresh region of that name (the old host's page went away).
    /// </summary>
    public class RegionManager : IRegionManager
    {
        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        public static readonly DependencyProperty RegionManagerProperty =
            DependencyProperty.RegisterAttached("RegionManager", typeof(IRegionManager), typeof(RegionManager), new PropertyMetadata(null, OnRegionManagerChanged));

        /// <summary>
        /// One static manager serves every host in this stub: whichever object last got the
        /// RegionManager attached property supplies it, and hosts set before that wait here. Prism
        /// instead finds each host's region manager on the host itself or on one of its ancestors.
        /// </summary>
        private static readonly List<DependencyObject> waitingHosts = new List<DependencyObject>();
        private static RegionManager hostingRegionManager;

        private readonly IUnityContainer container;
        private readonly RegionCollection regions;

        public RegionManager(IUnityContainer container)
        {
            this.container = container;
            regions = new RegionCollection(CreateView);
        }

        public IRegionCollection Regions
        {
            get { return regions; }
        }

        public static string GetRegionName(DependencyObject regionTarget)
        {
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        public static IRegionManager GetRegionManager(DependencyObject target)
        {
            return (IRegionManager)target.GetValue(RegionManagerProperty);
        }

        public static void SetRegionManager(DependencyObject target, IRegionManager value)
        {
            target.SetValue(RegionManagerProperty, value);
        }

        public void RequestNavigate(string regionName, Uri source)
        {
            Regions[regionName].RequestNavigate(source);
        }

        public void RequestNavigate(string regionName, Uri source, NavigationParameters navigationParameters)
        {
            Regions[regionName].RequestNavigate(source, navigationParameters);
        }

        public void RequestNavigate(string regionName, string source)
        {
            RequestNavigate(regionName, new Uri(source, UriKind.RelativeOrAbsolute));
        }

        public void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters)
        {
            RequestNavigate(regionName, new Uri(source, UriKind.RelativeOrAbsolute), navigationParameters);
        }

        private object CreateView(string viewName)
        {
            if (!container.IsRegistered(typeof(object), viewName))
            {
                throw new InvalidOperationException("No view is registered for navigation under the name '" + viewName + "'.");
            }

            return container.Resolve(typeof(object), viewName);
        }

        private static void OnRegionNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
            }

            if (hostingRegionManager == null)
            {
                waitingHosts.Add(d);
            }
            else
            {
                hostingRegionManager.AttachHost(d);
            }
        }

        private static void OnRegionManagerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            hostingRegionManager = e.NewValue as RegionManager;
            if (hostingRegionManager == null)
            {
                return;
            }

            foreach (var host in waitingHosts)
            {
                hostingRegionManager.AttachHost(host);
            }

            waitingHosts.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachHost(DependencyObject target)
        {
            // Prism also hosts regions in an ItemsControl or a Selector through its region
            // adapters. This stub throws for anything that is not a ContentControl.
            var control = target as ContentControl;
            if (control == null)
            {
                throw new InvalidOperationException("A region is hosted only by a ContentControl; RegionName was set on " + target.GetType().Name + ".");
            }

            regions.Attach(GetRegionName(control), control, view => control.Content = view);
        }

        private sealed class RegionCollection : IRegionCollection
        {
            private readonly Dictionary<string, Region> regions = new Dictionary<string, Region>();
            private readonly Func<string, object> createView;

            public RegionCollection(Func<string, object> createView)
            {
                this.createView = createView;
            }

            public IRegion this[string regionName]
            {
                // Here an unknown name gives a new empty region, while Prism's region collection
                // indexer throws KeyNotFoundException for a name it does not hold.
                get { return GetOrCreate(regionName); }
            }

            public void Attach(string regionName, object host, Action<object> showContent)
            {
                var region = GetOrCreate(regionName);
                if (region.Host != null && region.Host != host)
                {
                    region.DetachHost();
                    region = new Region(regionName, createView);
                    regions[regionName] = region;
                }

                region.AttachHost(host, showContent);
            }

            private Region GetOrCreate(string regionName)
            {
                if (!regions.TryGetValue(regionName, out var region))
                {
                    region = new Region(regionName, createView);
                    regions.Add(regionName, region);
                }

                return region;
            }
        }
    }
}
