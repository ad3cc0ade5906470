// Stand-in for Prism 6 (Prism.Core): Prism.Events.ThreadOption.
namespace Prism.Events
{
    /// <summary>
    /// Where a subscriber's handler runs when an event is published.
    /// </summary>
    public enum ThreadOption
    {
        /// <summary>Synchronously, on the thread that publishes.</summary>
        PublisherThread,

        /// <summary>Queued to the dispatcher of the thread that subscribed.</summary>
        UIThread,

        /// <summary>On a thread-pool thread.</summary>
        BackgroundThread
    }
}
