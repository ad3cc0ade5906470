/*
 * Prism event carrying a nullable bool when the about window closes.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class AboutWindowClosedEvent : PubSubEvent<bool?>
    {
    }
}
