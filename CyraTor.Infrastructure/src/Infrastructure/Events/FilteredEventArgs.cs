/*
 * Base class for event args a subscriber can filter: IsProcess(id) is false only when id equals
 * SenderId, so a publisher can ignore its own events. SenderId can be set from outside but only
 * read here.
 */
using Google.ProtocolBuffers;
using System;

namespace CyraTor.Infrastructure.Events
{
    public class FilteredEventArgs : EventArgs
    {
        public Guid SenderId { private get; set; }

        public bool IsProcess(Guid id)
        {
            return id != SenderId;
        }
    }
}
