/*
 * Prism event with no payload, raised once an update has downloaded.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class UpdateDownloadedEvent : PubSubEvent
    {
    }
}
