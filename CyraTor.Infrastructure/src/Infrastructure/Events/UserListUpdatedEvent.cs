/*
 * Prism event carrying a user list's PBUserListId and its ulong ids, with SenderId filtering so
 * the publisher can skip its own update.
 */
using CyraTor.Protocol.Application;
using Google.ProtocolBuffers.Collections;
using Prism.Events;
using System.Collections.Generic;

namespace CyraTor.Infrastructure.Events
{
    public class UserListUpdatedEvent : PubSubEvent<UserListUpdatedEventArgs>
    { }

    public class UserListUpdatedEventArgs : FilteredEventArgs
    {
        public PBUserListId ListId { get; set; }
        public IList<ulong> List { get; set; }
    }
}
