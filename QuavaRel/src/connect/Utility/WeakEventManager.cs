using System;

namespace connect.Utility
{
    public static class WeakEventManager
    {
        /// <summary>
        /// Attaches a handler that reaches the subscriber only through a weak reference and
        /// detaches itself once the subscriber has been collected.
        /// </summary>
        public static void SetAnyHandler<S>(S subscriber, Action<EventHandler> add, Action<EventHandler> remove, Action<S, EventArgs> action) where S : class
        {
            var weakSubscriber = new WeakReference<S>(subscriber);
            EventHandler handler = null;
            handler = (sender, e) =>
            {
                if (weakSubscriber.TryGetTarget(out var target))
                    action(target, e);
                else
                    remove(handler);
            };
            add(handler);
        }
    }
}
