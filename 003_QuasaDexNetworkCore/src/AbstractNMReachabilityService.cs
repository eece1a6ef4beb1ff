/*
 * Holds the current connection state and network type for a reachability service and announces
 * changes to them. Subclasses assign IsConnected and ConnectedNetworkType, and each setter
 * compares the new value with the previous one. Once IsStarted is true, a change queues a
 * notification on the main thread that fires the matching .NET event and then publishes a matching
 * MvvmCross messenger message. Subclasses also implement the two async queries.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Plugins.Messenger;
using QuasaDex.Network.Core.Reachability;

namespace QuasaDex.Network.Core
{
    public abstract class AbstractNMReachabilityService
        : INMReachabilityService
    {
        public event EventHandler<bool> InternetConnectionAvailabilityChanged;
        public event EventHandler<NMConnectedNetworkType> ConnectedNetworkTypeChanged;

        private bool _isConnected;
        /// <summary>
        /// While this is false, the setters store new values without notifying anyone, so the value
        /// held when it becomes true is never announced on its own.
        /// </summary>
        protected bool IsStarted { get; set; }
        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                var previousValue = _isConnected;
                _isConnected = value;

                if (IsStarted && previousValue != _isConnected)
                {
                    RaiseInternetConnectionAvailabilityChanged();
                }
            }
        }

        private NMConnectedNetworkType _connectedNetworkType;
        public NMConnectedNetworkType ConnectedNetworkType
        {
            get { return _connectedNetworkType; }
            set
            {
                var previousValue = _connectedNetworkType;
                _connectedNetworkType = value;

                if (IsStarted && previousValue != _connectedNetworkType)
                {
                    RaiseConnectedNetworkTypeChanged();
                }
            }
        }

        private void RaiseInternetConnectionAvailabilityChanged()
        {
            // The lambda reads _isConnected when it runs, not when it is queued, so two quick
            // changes can both report the latest value.
            RunOnMainThread(
                () =>
                {
                    InternetConnectionAvailabilityChanged?.Invoke(this, _isConnected);
                    Mvx.Resolve<IMvxMessenger>().Publish(
                        new NMInternetConnectionAvailabilityChangedMessage(this, _isConnected));
                });
        }

        private void RaiseConnectedNetworkTypeChanged()
        {
            RunOnMainThread(
                () =>
                {
                    ConnectedNetworkTypeChanged?.Invoke(this, _connectedNetworkType);
                    Mvx.Resolve<IMvxMessenger>().Publish(
                        new NMConnectedNetworkTypeChangedMessage(this, _connectedNetworkType));
                });
        }

        protected virtual void RunOnMainThread(Action callback)
        {
            // When no main-thread dispatcher is registered, the callback is dropped and neither
            // the event nor the message is sent.
            if (Mvx.TryResolve<IMvxMainThreadDispatcher>(out var mainThreadDispatcher))
            {
                mainThreadDispatcher.RequestMainThreadAction(callback);
            }
        }

        public abstract Task<bool> IsInternetConnectionAvailableAsync();
        public abstract Task<NMConnectedNetworkType> GetConnectedNetworkTypeAsync();
    }
}
