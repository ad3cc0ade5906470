/*
 * Prism event with no payload, raised when group notifications are reset.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class GroupNotificationsResetedEvent : PubSubEvent
    {

    }
}
