// Stand-in for Prism 6 (Prism.Core): Prism.Events.PubSubEvent and PubSubEvent<TPayload>.
using System;

namespace Prism.Events
{
    /// <summary>
    /// Event without a payload. keepSubscriberReferenceAlive is accepted for compatibility;
    /// every subscriber is kept alive until it unsubscribes.
    /// </summary>
    public class PubSubEvent : EventBase
    {
        public SubscriptionToken Subscribe(Action action)
        {
            return Subscribe(action, ThreadOption.PublisherThread);
        }

        public SubscriptionToken Subscribe(Action action, ThreadOption threadOption)
        {
            return AddSubscription(action, threadOption);
        }

        public SubscriptionToken Subscribe(Action action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            return AddSubscription(action, threadOption);
        }

        public void Publish()
        {
            Deliver(handler => ((Action)handler)());
        }

        public void Unsubscribe(Action subscriber)
        {
            RemoveSubscription(subscriber);
        }

        public bool Contains(Action subscriber)
        {
            return ContainsSubscription(subscriber);
        }
    }

    /// <summary>
    /// Event carrying a payload of type TPayload. keepSubscriberReferenceAlive is accepted for
    /// compatibility; every subscriber is kept alive until it unsubscribes.
    /// </summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            return AddSubscription(action, threadOption);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            return AddSubscription(action, threadOption);
        }

        public void Publish(TPayload payload)
        {
            Deliver(handler => ((Action<TPayload>)handler)(payload));
        }

        public void Unsubscribe(Action<TPayload> subscriber)
        {
            RemoveSubscription(subscriber);
        }

        public bool Contains(Action<TPayload> subscriber)
        {
            return ContainsSubscription(subscriber);
        }
    }
}
