/*
 * Shows notifications. One overload takes a severity and a message and returns nothing. The other
 * returns the user's NotificationResult and shows an OK button unless other buttons are given.
 */
namespace CyraTor.Infrastructure.Services
{
    using CyraTor.Infrastructure.Models;

    public interface INotificationService
    {
        void ShowNotification(NotificationSubType type, string message);

        NotificationResult ShowNotification(string message, 
            NotificationButtons buttons = NotificationButtons.OK, string caption = null, string style = null);
    }
}
