/*
 * Prism event carrying a newly added PBDevice.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class NewDeviceEvent : PubSubEvent<PBDevice>
    { }
}
