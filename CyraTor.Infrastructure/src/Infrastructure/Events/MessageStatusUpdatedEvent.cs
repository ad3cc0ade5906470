/*
 * Prism event that applies one MessageStatus to a set of message ids in a single dialog, so many
 * messages change status in one publish.
 */
using System;
using System.Collections.Generic;
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class MessageStatusUpdatedEvent : PubSubEvent<MessageStatusUpdatedEventArgs>
    {}

    public class MessageStatusUpdatedEventArgs : EventArgs
    {
        public ulong DialogId { get; set; }
        public IEnumerable<ulong> Messages { get; set; }
        public MessageStatus Status { get; set; }
    }
}
