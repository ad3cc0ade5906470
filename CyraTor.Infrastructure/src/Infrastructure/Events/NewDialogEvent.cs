/*
 * Prism event carrying a newly added ATDialog.
 */
using CyraTor.Protocol.Application;
using Prism.Events;

namespace CyraTor.Infrastructure.Events
{
    public class NewDialogEvent : PubSubEvent<ATDialog>
    {
    }
}
