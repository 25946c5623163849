// Stand-in for Prism.Events (Prism.Core): IEventAggregator, EventBase, PubSubEvent, PubSubEvent<T>, SubscriptionToken.
// Subscribers are held like Prism's default (keepSubscriberReferenceAlive = false): the delegate's
// target through a weak reference, so a collected subscriber silently drops out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> mEvents = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (mEvents)
            {
                if (!mEvents.TryGetValue(typeof(TEventType), out var existing))
                {
                    existing = new TEventType();
                    mEvents[typeof(TEventType)] = existing;
                }
                return (TEventType)existing;
            }
        }
    }

    /// <summary>Unsubscribes its subscription when disposed.</summary>
    public sealed class SubscriptionToken : IEquatable<SubscriptionToken>, IDisposable
    {
        private readonly Guid mToken = Guid.NewGuid();
        private Action<SubscriptionToken> mUnsubscribeAction;

        public SubscriptionToken(Action<SubscriptionToken> unsubscribeAction)
        {
            mUnsubscribeAction = unsubscribeAction;
        }

        public bool Equals(SubscriptionToken other) => other != null && mToken.Equals(other.mToken);

        public override bool Equals(object obj) => ReferenceEquals(this, obj) || Equals(obj as SubscriptionToken);

        public override int GetHashCode() => mToken.GetHashCode();

        public void Dispose()
        {
            mUnsubscribeAction?.Invoke(this);
            mUnsubscribeAction = null;
        }
    }

    /// <summary>A delegate kept through a weak reference to its target (static methods are kept as they are).</summary>
    internal sealed class DelegateReference
    {
        private readonly Delegate mStrong;
        private readonly WeakReference mTarget;
        private readonly MethodInfo mMethod;
        private readonly Type mDelegateType;

        public DelegateReference(Delegate target)
        {
            if (target.Target == null)
            {
                mStrong = target;
            }
            else
            {
                mTarget = new WeakReference(target.Target);
                mMethod = target.GetMethodInfo();
                mDelegateType = target.GetType();
            }
        }

        public Delegate Target
        {
            get
            {
                if (mStrong != null) return mStrong;
                object target = mTarget.Target;
                return target == null ? null : mMethod.CreateDelegate(mDelegateType, target);
            }
        }

        public bool TargetEquals(Delegate other)
        {
            if (mStrong != null) return mStrong.Equals(other);
            return other != null && ReferenceEquals(mTarget.Target, other.Target) && mMethod.Equals(other.GetMethodInfo());
        }
    }

    internal sealed class Subscription
    {
        public Subscription(Delegate action, SubscriptionToken token)
        {
            Action = new DelegateReference(action);
            Token = token;
        }

        public DelegateReference Action { get; }

        public SubscriptionToken Token { get; }
    }

    /// <summary>
    /// Prism's Contains checks for a token or subscriber are missing, so a subscription's presence
    /// can only be inferred from whether Publish reaches it.
    /// </summary>
    public abstract class EventBase
    {
        private readonly List<Subscription> mSubscriptions = new List<Subscription>();

        internal SubscriptionToken InternalSubscribe(Delegate action)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            var token = new SubscriptionToken(Unsubscribe);
            lock (mSubscriptions)
            {
                mSubscriptions.Add(new Subscription(action, token));
            }
            return token;
        }

        internal void InternalUnsubscribe(Delegate action)
        {
            lock (mSubscriptions)
            {
                var found = mSubscriptions.FirstOrDefault(s => s.Action.TargetEquals(action));
                if (found != null) mSubscriptions.Remove(found);
            }
        }

        /// <summary>The live subscribers' delegates; collected subscribers are pruned.</summary>
        internal List<Delegate> LiveActions()
        {
            var result = new List<Delegate>();
            lock (mSubscriptions)
            {
                for (int i = mSubscriptions.Count - 1; i >= 0; i--)
                {
                    var action = mSubscriptions[i].Action.Target;
                    if (action == null) mSubscriptions.RemoveAt(i);
                    else result.Insert(0, action);
                }
            }
            return result;
        }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (mSubscriptions)
            {
                var found = mSubscriptions.FirstOrDefault(s => s.Token.Equals(token));
                if (found != null) mSubscriptions.Remove(found);
            }
        }
    }

    /// <summary>
    /// There is a single Subscribe overload for both event classes. Prism's ThreadOption, filter
    /// and keepSubscriberReferenceAlive overloads are missing, so every subscriber runs
    /// synchronously on the publishing thread and is always held weakly.
    /// </summary>
    public class PubSubEvent : EventBase
    {
        public SubscriptionToken Subscribe(Action action) => InternalSubscribe(action);

        public virtual void Unsubscribe(Action subscriber) => InternalUnsubscribe(subscriber);

        public virtual void Publish()
        {
            foreach (var action in LiveActions()) ((Action)action)();
        }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action) => InternalSubscribe(action);

        public virtual void Unsubscribe(Action<TPayload> subscriber) => InternalUnsubscribe(subscriber);

        public virtual void Publish(TPayload payload)
        {
            foreach (var action in LiveActions()) ((Action<TPayload>)action)(payload);
        }
    }
}
