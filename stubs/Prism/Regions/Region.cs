// Stand-in for Prism 6 (Prism.Wpf): the region behind Prism.Regions.IRegion, with navigation and the single-active-view rule of a ContentControl region.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prism.Regions
{
    /// <summary>
    /// Holds the views of one region and shows the active one through its host (a ContentControl
    /// when one is attached; a region without a host still navigates and activates).
    /// </summary>
    internal sealed class Region : IRegion
    {
        private readonly List<object> views = new List<object>();
        private readonly List<object> activeViews = new List<object>();
        private readonly Func<string, object> createView;
        private Action<object> showContent;

        public Region(string name, Func<string, object> createView)
        {
            Name = name;
            this.createView = createView;
        }

        public string Name { get; private set; }

        public IEnumerable<object> Views
        {
            get { return views.ToArray(); }
        }

        public IEnumerable<object> ActiveViews
        {
            get { return activeViews.ToArray(); }
        }

        /// <summary>
        /// The control that shows this region's active view, or null.
        /// </summary>
        public object Host { get; private set; }

        public void AttachHost(object host, Action<object> showContent)
        {
            Host = host;
            this.showContent = showContent;
            showContent(activeViews.FirstOrDefault());
        }

        public void DetachHost()
        {
            showContent?.Invoke(null);
            Host = null;
            showContent = null;
        }

        public void Add(object view)
        {
            views.Add(view);
        }

        /// <summary>
        /// Makes the view the only active one: the active view before it is deactivated first.
        /// </summary>
        public void Activate(object view)
        {
            if (!views.Any(v => ReferenceEquals(v, view)))
            {
                throw new ArgumentException("The view is not in region '" + Name + "'.", nameof(view));
            }

            if (activeViews.Any(v => ReferenceEquals(v, view)))
            {
                return;
            }

            foreach (var activeView in activeViews.ToArray())
            {
                Deactivate(activeView);
            }

            activeViews.Add(view);
            showContent?.Invoke(view);
        }

        /// <summary>
        /// Takes the view off the screen; unless it (or its DataContext) asks to be kept alive, it
        /// also leaves the region. A view that is not active is left as it is.
        /// </summary>
        public void Deactivate(object view)
        {
            // Views are compared by reference: a DependencyObject's Equals is not for comparing.
            if (activeViews.RemoveAll(v => ReferenceEquals(v, view)) == 0)
            {
                return;
            }

            showContent?.Invoke(null);

            if (!IsKeptAlive(view))
            {
                views.RemoveAll(v => ReferenceEquals(v, view));
            }
        }

        public void RequestNavigate(Uri source)
        {
            RequestNavigate(source, null);
        }

        /// <summary>
        /// Navigates to the view named by the Uri text (its type name): the active views hear
        /// OnNavigatedFrom, an existing view of that name that accepts the navigation is reused
        /// (otherwise a new one is created), it is activated and hears OnNavigatedTo. Each call
        /// reaches the view and its DataContext, whichever implements INavigationAware.
        /// </summary>
        public void RequestNavigate(Uri source, NavigationParameters navigationParameters)
        {
            var context = new NavigationContext(source, navigationParameters);
            var viewName = source.OriginalString;

            foreach (var activeView in activeViews.ToArray())
            {
                foreach (var navigationAware in ViewAndViewModel<INavigationAware>(activeView))
                {
                    navigationAware.OnNavigatedFrom(context);
                }
            }

            var target = views.FirstOrDefault(view => view.GetType().Name == viewName
                && ViewAndViewModel<INavigationAware>(view).All(navigationAware => navigationAware.IsNavigationTarget(context)));
            if (target == null)
            {
                target = createView(viewName);
                views.Add(target);
            }

            Activate(target);

            foreach (var navigationAware in ViewAndViewModel<INavigationAware>(target))
            {
                navigationAware.OnNavigatedTo(context);
            }
        }

        private static bool IsKeptAlive(object view)
        {
            var lifetime = view as IRegionMemberLifetime ?? GetDataContext(view) as IRegionMemberLifetime;
            return lifetime == null || lifetime.KeepAlive;
        }

        /// <summary>
        /// The view and then its DataContext, each when it is a T.
        /// </summary>
        private static IEnumerable<T> ViewAndViewModel<T>(object view) where T : class
        {
            if (view is T viewPart)
            {
                yield return viewPart;
            }

            if (GetDataContext(view) is T viewModelPart)
            {
                yield return viewModelPart;
            }
        }

        private static object GetDataContext(object view)
        {
            return view is DependencyObject ? GetFrameworkDataContext(view) : null;
        }

        // Kept apart so that plain (non-WPF) views never load PresentationFramework.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object GetFrameworkDataContext(object view)
        {
            return (view as FrameworkElement)?.DataContext;
        }
    }
}
