/*
 * Prism event asking to show the view for a ContactSourceViewTypes value.
 */
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class ShowContactSourceViewEvent : PubSubEvent<ContactSourceViewTypes>
    {

    }
}
