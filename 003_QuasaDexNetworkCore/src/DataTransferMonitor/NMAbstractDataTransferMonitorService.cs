/*
 * Counts running data transfers to drive a transfer indicator that subclasses draw. Start and stop
 * calls are passed to the main thread. There, each start raises the count, cancels any pending
 * hide and shows the indicator. Each stop lowers the count and, when it reaches zero, schedules a
 * hide 500 ms later that a new start can cancel.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace QuasaDex.Network.Core.DataTransferMonitor
{
    public abstract class NMAbstractDataTransferMonitorService
        : INMDataTransferMonitorService
    {
        private const int DelayBeforeActuallyHidingIndicatorInMs = 500;

        private int _dataTransferCount;
        private CancellationTokenSource _cancellationSource;

        public void StartDataTransfer()
        {
            SetDataTransferIndicatorVisible(true);
        }

        public void StopDataTransfer()
        {
            SetDataTransferIndicatorVisible(false);
        }

        private void SetDataTransferIndicatorVisible(bool shouldBeVisible)
        {
            Mvx.TryResolve<IMvxMainThreadDispatcher>(out var mainThreadDispatcher);
            // With no dispatcher registered, the call is ignored and the count does not change.
            mainThreadDispatcher?.RequestMainThreadAction(() =>
            {
                if (shouldBeVisible)
                {
                    _dataTransferCount++;
                    ResetUpdateDataTransferIndicatorVisibilityTimer();

                    if (_dataTransferCount > 0)
                    {
                        UpdateDataTransferIndicatorVisibility(true);
                    }
                }
                else
                {
                    // Clamped so surplus stop calls cannot drive the count below zero.
                    if (_dataTransferCount > 0)
                    {
                        _dataTransferCount--;
                    }

                    StartUpdateDataTransferIndicatorVisibilityTimer();
                }
            });
        }

        private void StartUpdateDataTransferIndicatorVisibilityTimer()
        {
            // Only one hide is scheduled at a time. The source stays set after the hide runs and
            // is cleared only by the next start.
            if (_dataTransferCount == 0 && _cancellationSource == null)
            {
                _cancellationSource = new CancellationTokenSource();
                var token = _cancellationSource.Token;

                // Example: start, stop, then start within 500 ms cancels the delay, so the
                // indicator stays visible. The hide call runs on a thread-pool task, not through
                // the dispatcher.
                Task.Run(async () =>
                {
                    await Task.Delay(
                        DelayBeforeActuallyHidingIndicatorInMs,
                        token);
                    token.ThrowIfCancellationRequested();

                    UpdateDataTransferIndicatorVisibility(false);
                });
            }
        }

        private void ResetUpdateDataTransferIndicatorVisibilityTimer()
        {
            if (_cancellationSource != null)
            {
                _cancellationSource.Cancel();
                _cancellationSource = null;
            }
        }

        protected abstract void UpdateDataTransferIndicatorVisibility(bool visible);
    }
}
