/*
 * Prism event carrying an updated PBProfile, with flags for whether it is encrypted and whether
 * its encryption key changed.
 */
using System;
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class ProfileUpdatedEvent : PubSubEvent<ProfileUpdatedEventArgs>
    { }

    public class ProfileUpdatedEventArgs : EventArgs
    {
        public PBProfile Profile { get; set; }
        public bool IsEncrypted { get; set; }
        public bool IsEncryptionKeyUpdated { get; set; }
    }
}
