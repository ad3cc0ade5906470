/*
 * Prism event carrying a byte array for the encryption popup.
 */
using CyraTor.Data.Entities;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class OpenEncriptionPopupEvent : PubSubEvent<byte []>
    { }
}
