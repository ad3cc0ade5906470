// Stand-in for Notifications.Wpf: Notifications.Wpf.NotificationManager.
using System;
using System.Windows;
using System.Windows.Threading;
using Notifications.Wpf.Controls;

namespace Notifications.Wpf
{
    /// <summary>
    /// Shows toasts in the NotificationArea of the given name, on that area's dispatcher. A toast
    /// whose area is not on screen is dropped.
    /// </summary>
    public class NotificationManager
    {
        private static readonly TimeSpan DefaultExpirationTime = TimeSpan.FromSeconds(5);

        private readonly Dispatcher dispatcher;

        public NotificationManager(Dispatcher dispatcher = null)
        {
            this.dispatcher = dispatcher ?? Application.Current?.Dispatcher ?? Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// Shows the content (a NotificationContent, or any other content as it is) for the
        /// expiration time, five seconds unless given; a click on the toast closes it sooner.
        /// </summary>
        public void Show(object content, string areaName = "", TimeSpan? expirationTime = null)
        {
            if (!dispatcher.CheckAccess())
            {
                dispatcher.BeginInvoke(new Action(() => Show(content, areaName, expirationTime)));
                return;
            }

            var area = NotificationArea.Find(areaName);
            area?.Show(content, expirationTime ?? DefaultExpirationTime);
        }
    }
}
