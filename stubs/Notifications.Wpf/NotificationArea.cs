// Stand-in for Notifications.Wpf: Notifications.Wpf.Controls.NotificationArea.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Notifications.Wpf.Controls
{
    /// <summary>
    /// The place where toasts appear: stacked in its bottom-right corner, newest at the bottom.
    /// The area itself takes no room and lets clicks through; only the toasts are hit.
    /// </summary>
    public class NotificationArea : Control
    {
        private static readonly List<NotificationArea> loadedAreas = new List<NotificationArea>();

        /// <summary>
        /// Toasts always stack in the bottom-right corner here, with no limit on how many show at
        /// once, unlike the library's area, which takes a Position and a MaxItems setting.
        /// </summary>
        private readonly StackPanel toasts = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Bottom,
            Margin = new Thickness(8)
        };

        public NotificationArea()
        {
            AddVisualChild(toasts);
            Loaded += (sender, e) => loadedAreas.Add(this);
            Unloaded += (sender, e) => loadedAreas.Remove(this);
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        /// <summary>
        /// The loaded area of that name (the last one loaded when names repeat), or null.
        /// </summary>
        internal static NotificationArea Find(string areaName)
        {
            return loadedAreas.LastOrDefault(area => area.Name == (areaName ?? string.Empty));
        }

        internal void Show(object content, TimeSpan expirationTime)
        {
            var toast = CreateToast(content);
            toasts.Children.Add(toast);

            var timer = new DispatcherTimer { Interval = expirationTime };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                toasts.Children.Remove(toast);
            };
            toast.MouseLeftButtonUp += (sender, e) =>
            {
                timer.Stop();
                toasts.Children.Remove(toast);
            };
            timer.Start();
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            return toasts;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            toasts.Measure(constraint);
            return new Size(0, 0);
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            toasts.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        private static FrameworkElement CreateToast(object content)
        {
            var notification = content as NotificationContent;
            var body = new StackPanel();
            if (notification == null)
            {
                body.Children.Add(new ContentPresenter { Content = content });
            }
            else
            {
                if (!string.IsNullOrEmpty(notification.Title))
                {
                    body.Children.Add(new TextBlock { Text = notification.Title, FontWeight = FontWeights.Bold, Foreground = Brushes.White, TextWrapping = TextWrapping.Wrap });
                }

                body.Children.Add(new TextBlock { Text = notification.Message, Foreground = Brushes.White, TextWrapping = TextWrapping.Wrap });
            }

            return new Border
            {
                Background = notification == null ? Brushes.DimGray : GetBackground(notification.Type),
                Padding = new Thickness(12, 8, 12, 8),
                Margin = new Thickness(0, 4, 0, 0),
                MinWidth = 200,
                MaxWidth = 350,
                Child = body
            };
        }

        private static Brush GetBackground(NotificationType type)
        {
            switch (type)
            {
                case NotificationType.Success:
                    return Brushes.SeaGreen;
                case NotificationType.Warning:
                    return Brushes.DarkOrange;
                case NotificationType.Error:
                    return Brushes.Firebrick;
                default:
                    return Brushes.SteelBlue;
            }
        }
    }
}
