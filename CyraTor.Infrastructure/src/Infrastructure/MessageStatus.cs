/*
 * Message states numbered from 0 in declaration order, so Unknown is the default value.
 */
namespace CyraTor.Infrastructure
{
    public enum MessageStatus
    {
        Unknown,
        Queued,
        Sending,
        Failed,
        Sent,
        Received,
        Read,
        Deleted,
        System,
    }
}
