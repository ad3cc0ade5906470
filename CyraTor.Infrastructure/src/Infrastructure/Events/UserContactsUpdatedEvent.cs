/*
 * Prism event reporting a change to a user's contact: its ContactTypes, the contact string, and
 * whether it is confirmed.
 */
using System;
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class UserContactsUpdatedEvent : PubSubEvent<UserContactsUpdatedEventArgs>
    { }

    public class UserContactsUpdatedEventArgs : EventArgs
    {
        public ContactTypes Type { get; set; }
        public string Contact { get; set; }
        public bool IsConfirmed { get; set; }
    }
}
