/*
 * Prism event that changes a dialog's read state, carrying the dialog id and an IsUnread flag.
 */
using System;
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class DialogMarkAsReadEvent : PubSubEvent<DialogMarkAsReadEventArgs>
    {
    }

    public class DialogMarkAsReadEventArgs : EventArgs
    {
        public ulong DialogId { get; set; }
        public bool IsUnread { get; set; }
    }
}
