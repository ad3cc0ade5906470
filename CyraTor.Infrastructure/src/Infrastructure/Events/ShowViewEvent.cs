/*
 * Prism event asking to show a ViewTypes view, with sender filtering.
 */
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class ShowViewEvent : PubSubEvent<ShowViewEventArgs>
    { }

    public class ShowViewEventArgs : FilteredEventArgs
    {
        public ViewTypes ViewType { get; set; }
    }
}
