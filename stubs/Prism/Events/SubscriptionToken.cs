// Stand-in for Prism 6 (Prism.Core): Prism.Events.SubscriptionToken.
namespace Prism.Events
{
    /// <summary>
    /// Identifies one subscription; Unsubscribe(token) removes exactly that subscription.
    /// </summary>
    public sealed class SubscriptionToken
    {
    }
}
