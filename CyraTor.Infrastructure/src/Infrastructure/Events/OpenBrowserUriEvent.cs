/*
 * Prism event asking for a URI to be opened in a browser, tagged with its DocumentTypes.
 */
using System;
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class OpenBrowserUriEvent : PubSubEvent<OpenBrowserUriEventArgs>
    { }

    public class OpenBrowserUriEventArgs : EventArgs
    {
        public DocumentTypes DocumentType { get; set; }
        public string Uri { get; set; }
    }
}
