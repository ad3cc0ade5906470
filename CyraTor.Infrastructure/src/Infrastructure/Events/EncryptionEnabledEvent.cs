/*
 * Prism event reporting encryption switched on or off for a dialog id, with sender filtering.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class EncryptionEnabledEvent : PubSubEvent<EncryptionEnabledEventArgs>
    {
    }

    public class EncryptionEnabledEventArgs : FilteredEventArgs
    {
        public bool IsEnabled { get; set; }
        public ulong DialogId { get; set; }
    }
}
