/*
 * Prism event that broadcasts an unhandled Exception to its subscribers.
 */
using Prism.Events;
using System;

namespace CyraTor.Infrastructure.Events
{
    public class UnhandledExceptionEvent : PubSubEvent<Exception>
    { }
}
