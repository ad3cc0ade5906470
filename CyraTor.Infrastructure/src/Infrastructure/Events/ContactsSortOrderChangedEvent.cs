/*
 * Prism event carrying the new SortOrderType for the contact list.
 */
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class ContactsSortOrderChangedEvent : PubSubEvent<SortOrderType>
    {
    }
}
