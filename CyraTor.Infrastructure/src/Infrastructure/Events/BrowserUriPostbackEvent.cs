/*
 * Prism events for a browser postback. One carries the URI and its content. The other carries a
 * bool once the postback has been handled.
 */
using System;
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class BrowserUriPostbackHandledEvent : PubSubEvent<bool>
    {

    }

    public class BrowserUriPostbackEvent : PubSubEvent<BrowserUriPostbackEventArgs>
    { }

    public class BrowserUriPostbackEventArgs : EventArgs
    {
        public string Uri { get; set; }
        public string Content { get; set; }
    }
}
