/*
 * Prism event carrying a PBEnterChatEncryptionNotify message together with the ATEncryptionKey
 * that goes with it.
 */
using System;
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class EnterChatEncryptionEvent : PubSubEvent<EnterChatEncryptionEventArgs>
    {
    }

    public class EnterChatEncryptionEventArgs : EventArgs
    {
        public PBEnterChatEncryptionNotify Message { get; set; }
        public ATEncryptionKey EncryptionKey { get; set; }
    }
}
