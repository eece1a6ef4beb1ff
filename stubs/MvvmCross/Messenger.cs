// Stand-in for the MvvmCross Messenger plugin: subscriptions held weakly (through their token) or strongly.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
        }

        public object Sender { get; private set; }
    }

    public enum MvxReference { Weak, Strong }

    public sealed class MvxSubscriptionToken : IDisposable
    {
        private readonly Action _dispose;
        // Keeps a weakly subscribed action alive as long as the token lives.
        private readonly object _dependent;

        public MvxSubscriptionToken(Guid id, Action dispose, object dependent)
        {
            Id = id;
            _dispose = dispose;
            _dependent = dependent;
        }

        public Guid Id { get; }

        public void Dispose() => _dispose();
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage;
        MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage;
        MvxSubscriptionToken SubscribeOnThreadPoolThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken token) where TMessage : MvxMessage;
        bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    public class MvxMessenger : IMvxMessenger
    {
        private class Subscription
        {
            public Guid Id;
            public Type MessageType;
            public string Tag;
            public WeakReference<Delegate> Weak;
            public Delegate Strong;
            public Func<Action, bool> Dispatch;

            public Delegate Action => Strong ?? (Weak.TryGetTarget(out var target) ? target : null);
        }

        private readonly object _lock = new object();
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage
            => Add(deliveryAction, reference, tag, run => { run(); return true; });

        public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage
            => Add(deliveryAction, reference, tag, run =>
                MvvmCross.Platform.Mvx.TryResolve<MvvmCross.Platform.Core.IMvxMainThreadDispatcher>(out var dispatcher)
                    ? dispatcher.RequestMainThreadAction(run) : Run(run));

        public MvxSubscriptionToken SubscribeOnThreadPoolThread<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage
            => Add(deliveryAction, reference, tag, run => { Task.Run(run); return true; });

        private static bool Run(Action run) { run(); return true; }

        private MvxSubscriptionToken Add<TMessage>(Action<TMessage> action, MvxReference reference, string tag, Func<Action, bool> dispatch)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            var subscription = new Subscription
            {
                Id = Guid.NewGuid(),
                MessageType = typeof(TMessage),
                Tag = tag,
                Weak = reference == MvxReference.Weak ? new WeakReference<Delegate>(action) : null,
                Strong = reference == MvxReference.Strong ? action : null,
                Dispatch = dispatch
            };
            lock (_lock) _subscriptions.Add(subscription);
            return new MvxSubscriptionToken(subscription.Id, () => Remove(subscription.Id), action);
        }

        private void Remove(Guid id)
        {
            lock (_lock) _subscriptions.RemoveAll(s => s.Id == id);
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken token) where TMessage : MvxMessage => Remove(token.Id);

        public bool HasSubscriptionsFor<TMessage>() where TMessage : MvxMessage
        {
            lock (_lock) return _subscriptions.Any(s => s.MessageType == typeof(TMessage) && s.Action != null);
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            List<Subscription> targets;
            lock (_lock)
            {
                _subscriptions.RemoveAll(s => s.Action == null);
                // The runtime type of the message decides who receives it, and a subscription to a
                // base message type also receives derived messages; MvvmCross delivers only to
                // subscriptions of exactly the published message type.
                targets = _subscriptions.Where(s => s.MessageType.IsAssignableFrom(message.GetType())).ToList();
            }
            foreach (var subscription in targets)
            {
                var action = subscription.Action;
                // DynamicInvoke wraps an exception thrown by the delivery action in
                // TargetInvocationException, which the typed call in MvvmCross does not.
                if (action != null)
                    subscription.Dispatch(() => action.DynamicInvoke(message));
            }
        }
    }
}
