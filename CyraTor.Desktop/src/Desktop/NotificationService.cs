using System;
using System.Windows;

using Notifications.Wpf;

using CyraTor.Infrastructure;
using CyraTor.Infrastructure.Resources;
using CyraTor.Infrastructure.Services;

namespace CyraTor.Desktop
{
    /// <summary>
    /// Shows a toast in the main page's notification area, or asks the user in a message box over
    /// the main window. Either works from any thread.
    /// </summary>
    public class NotificationService : INotificationService
    {
        /// <summary>
        /// The x:Name of the NotificationArea on MainPage.
        /// </summary>
        private const string NotificationAreaName = "DialogNotificationArea";

        private readonly NotificationManager _notificationManager = new NotificationManager();

        public void ShowNotification(NotificationSubType type, string message)
        {
            // NotificationSubType and the toast's NotificationType list the same kinds in the same
            // order (Information, Success, Warning, Error).
            _notificationManager.Show(new NotificationContent { Title = AppResources.AppName, Message = message, Type = (NotificationType)type }, NotificationAreaName);
        }

        public NotificationResult ShowNotification(string message, NotificationButtons buttons = NotificationButtons.OK, string caption = null, string style = null)
        {
            var dispatcher = Application.Current.Dispatcher;
            if (!dispatcher.CheckAccess())
            {
                return (NotificationResult)dispatcher.Invoke(new Func<NotificationResult>(() => ShowNotification(message, buttons, caption, style)));
            }

            var owner = Application.Current.MainWindow;
            var text = caption ?? AppResources.AppName;
            var result = owner != null && owner.IsVisible
                ? MessageBox.Show(owner, message, text, ToMessageBoxButton(buttons))
                : MessageBox.Show(message, text, ToMessageBoxButton(buttons));
            return ToNotificationResult(result);
        }

        private static MessageBoxButton ToMessageBoxButton(NotificationButtons buttons)
        {
            switch (buttons)
            {
                case NotificationButtons.OKCancel:
                    return MessageBoxButton.OKCancel;
                case NotificationButtons.YesNo:
                    return MessageBoxButton.YesNo;
                case NotificationButtons.YesNoCancel:
                    return MessageBoxButton.YesNoCancel;
                default:
                    return MessageBoxButton.OK;
            }
        }

        /// <summary>
        /// OK counts as Yes; closing the box without a choice gives the box's default answer.
        /// </summary>
        private static NotificationResult ToNotificationResult(MessageBoxResult result)
        {
            switch (result)
            {
                case MessageBoxResult.OK:
                case MessageBoxResult.Yes:
                    return NotificationResult.Yes;
                case MessageBoxResult.No:
                    return NotificationResult.No;
                case MessageBoxResult.Cancel:
                    return NotificationResult.Cancel;
                default:
                    return NotificationResult.None;
            }
        }
    }
}
