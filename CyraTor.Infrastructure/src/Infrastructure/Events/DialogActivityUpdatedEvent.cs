/*
 * Prism event reporting activity in a dialog, carrying the dialog id and the id of the user
 * involved.
 */
using System;
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class DialogActivityUpdatedEvent : PubSubEvent<DialogActivityUpdatedEventArgs>
    { }

    public class DialogActivityUpdatedEventArgs : EventArgs
    {
        public ulong DialogId { get; set; }
        public ulong UserId { get; set; }
    }
}
