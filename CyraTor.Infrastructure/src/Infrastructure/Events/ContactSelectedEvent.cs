/*
 * Prism event for a selected contact, carrying its ulong id and whether to show its dialog.
 */
using CyraTor.Protocol.Application;
using Prism.Events;
using System;

namespace CyraTor.Infrastructure.Events
{
    public class ContactSelectedEvent : PubSubEvent<ContactSelectedEventArgs>
    { }

    public class ContactSelectedEventArgs : EventArgs
    {
        public ulong Id { get; set; }
        public bool IsShowDialog { get; set; }
    }
}
