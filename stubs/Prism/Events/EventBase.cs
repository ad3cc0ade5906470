// Stand-in for Prism 6 (Prism.Core): Prism.Events.EventBase, the subscription list shared by PubSubEvent and PubSubEvent<T>.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace Prism.Events
{
    /// <summary>
    /// Keeps the subscriptions of one event type and delivers a publication to each of them on
    /// the thread its ThreadOption names. Subscribers are held by strong references until they
    /// unsubscribe.
    /// </summary>
    public abstract class EventBase
    {
        private readonly object sync = new object();
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public void Unsubscribe(SubscriptionToken token)
        {
            lock (sync)
            {
                subscriptions.RemoveAll(s => s.Token == token);
            }
        }

        protected SubscriptionToken AddSubscription(Delegate handler, ThreadOption threadOption)
        {
            if (handler == null)
            {
                throw new ArgumentNullException(nameof(handler));
            }

            var subscription = new Subscription
            {
                Handler = handler,
                ThreadOption = threadOption,
                Token = new SubscriptionToken(),
                // UIThread handlers run on the dispatcher of the thread that subscribes.
                Dispatcher = threadOption == ThreadOption.UIThread ? Dispatcher.CurrentDispatcher : null
            };

            lock (sync)
            {
                subscriptions.Add(subscription);
            }

            return subscription.Token;
        }

        /// <summary>
        /// Removes the first subscription made with an equal handler.
        /// </summary>
        protected void RemoveSubscription(Delegate handler)
        {
            lock (sync)
            {
                var index = subscriptions.FindIndex(s => s.Handler.Equals(handler));
                if (index >= 0)
                {
                    subscriptions.RemoveAt(index);
                }
            }
        }

        protected bool ContainsSubscription(Delegate handler)
        {
            lock (sync)
            {
                return subscriptions.Any(s => s.Handler.Equals(handler));
            }
        }

        /// <summary>
        /// Calls deliver with each subscribed handler, on the thread its subscription asks for.
        /// The list is copied first, so handlers may subscribe and unsubscribe while it runs.
        /// </summary>
        protected void Deliver(Action<Delegate> deliver)
        {
            Subscription[] current;
            lock (sync)
            {
                current = subscriptions.ToArray();
            }

            foreach (var subscription in current)
            {
                var handler = subscription.Handler;
                switch (subscription.ThreadOption)
                {
                    case ThreadOption.UIThread:
                        subscription.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => deliver(handler)));
                        break;
                    case ThreadOption.BackgroundThread:
                        Task.Run(() => deliver(handler));
                        break;
                    default:
                        deliver(handler);
                        break;
                }
            }
        }

        private sealed class Subscription
        {
            public Delegate Handler;
            public ThreadOption ThreadOption;
            public SubscriptionToken Token;
            public Dispatcher Dispatcher;
        }
    }
}
