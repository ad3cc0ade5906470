// Stand-in for Notifications.Wpf: Notifications.Wpf.NotificationContent and NotificationType.
namespace Notifications.Wpf
{
    public enum NotificationType
    {
        Information,
        Success,
        Warning,
        Error
    }

    /// <summary>
    /// The text of a toast and its kind, which picks its colour.
    /// </summary>
    public class NotificationContent
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public NotificationType Type { get; set; }
    }
}
