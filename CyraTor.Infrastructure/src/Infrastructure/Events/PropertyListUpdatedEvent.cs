/*
 * Prism event carrying updated property lists: a PBGroupProperty and a PBUserProperty.
 */
using System;
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class PropertyListUpdatedEvent : PubSubEvent<PropertyListUpdatedEventArgs>
    { }

    public class PropertyListUpdatedEventArgs : EventArgs
    {
        public PBGroupProperty Group { get; set; }

        public PBUserProperty User { get; set; }
    }
}
