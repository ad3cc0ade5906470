/*
 * Prism event for a sent invite, naming the contact source type and the contact's string id.
 */
using System;
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class InviteSendEvent : PubSubEvent<InviteSendEventArgs>
    {
    }

    public class InviteSendEventArgs : EventArgs
    {
        public ContactTypes ContactSource { get; set; }
        public string ContactId { get; set; }
    }
}
