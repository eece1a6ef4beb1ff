/*
 * Routes every public alert call through the MvvmCross main-thread dispatcher and leaves drawing
 * the alert to subclasses. Each public override resolves IMvxMainThreadDispatcher from the Mvx
 * container at call time. It captures all of its arguments in a lambda and hands that lambda to
 * RequestMainThreadAction. The matching protected abstract OnMainThread method runs when the
 * dispatcher executes the request. A subclass supplies only those OnMainThread methods and gets
 * thread dispatch from this class.
 */
using System;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace QuasaDex.Misc.Core.Alerts
{
    public abstract class NMMainThreadDispatchingAlertService : NMAbstractAlertService
    {
        /// <summary>
        /// Takes no dependencies, because the dispatcher is looked up on each call, so the Mvx
        /// container need not be set up when this object is built.
        /// </summary>
        public NMMainThreadDispatchingAlertService()
        {
        }

        public override void ShowInfoAlert(string title, string message, string buttonText = "OK",
            Action onConfirm = null, Action onDismissedWithConfirm = null)
        {
            // The dispatcher is resolved here rather than cached, so one must be registered with
            // Mvx by the time any alert is requested.
            var mainThreadDispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();

            // The lambda captures the parameters as passed, including any defaults the caller's
            // overload filled in, and forwards them unchanged.
            mainThreadDispatcher.RequestMainThreadAction(() => ShowInfoAlertOnMainThread(title, message, buttonText,
                onConfirm, onDismissedWithConfirm));
        }

        public override void ShowConfirmationAlert(string title, string message, string buttonTextConfirm,
            string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null,
            Action onDismissedWithDecline = null)
        {
            var mainThreadDispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();

            // All eight arguments are forwarded in the same order as the public signature, so a
            // subclass sees exactly what the caller supplied.
            mainThreadDispatcher.RequestMainThreadAction(() => ShowConfirmationAlertOnMainThread(title, message,
                buttonTextConfirm, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm,
                onDismissedWithDecline));
        }

        public override void ShowConfirmationAlertWithHtmlMessage(string title, string message, string buttonTextConfirm,
            string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null,
            Action onDismissedWithDecline = null)
        {
            var mainThreadDispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();

            mainThreadDispatcher.RequestMainThreadAction(() => ShowConfirmationAlertWithHtmlMessageOnMainThread(title,
                message, buttonTextConfirm, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm,
                onDismissedWithDecline));
        }

        public override void ShowMultiOptionAlert(string title, string[] buttonTexts, string buttonTextDecline,
            Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null,
            Action onDismissedWithDecline = null)
        {
            var mainThreadDispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();

            mainThreadDispatcher.RequestMainThreadAction(() =>
                ShowMultiOptionAlertOnMainThread(title, buttonTexts, buttonTextDecline, onConfirm, onDecline,
                    onDismissedWithConfirm, onDismissedWithDecline));
        }

        public override void ShowMultiOptionAlert(string title, string message, string[] buttonTexts, string buttonTextDecline,
            Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null,
            Action onDismissedWithDecline = null, string continueButtonText = "OK",
            string choiceDialogTitle = null)
        {
            var mainThreadDispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();

            // Forwards all ten arguments, including continueButtonText and choiceDialogTitle,
            // which the shorter multi-option overload does not carry.
            mainThreadDispatcher.RequestMainThreadAction(() => ShowMultiOptionAlertOnMainThread(title, message,
                buttonTexts, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm, onDismissedWithDecline, continueButtonText, choiceDialogTitle));
        }

        /// <summary>
        /// Unlike the public overrides, this method and the two that follow declare no defaults,
        /// because the dispatching lambdas always pass every argument.
        /// </summary>
        protected abstract void ShowInfoAlertOnMainThread(string title, string message, string buttonText, Action onConfirm,
            Action onDismissedWithConfirm);

        protected abstract void ShowConfirmationAlertOnMainThread(string title, string message, string buttonTextConfirm,
            string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm,
            Action onDismissedWithDecline);


        protected abstract void ShowConfirmationAlertWithHtmlMessageOnMainThread(string title, string message,
            string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline,
            Action onDismissedWithConfirm, Action onDismissedWithDecline);

        /// <summary>
        /// The defaults declared on this overload and the next are never relied on by this class,
        /// which always passes every argument explicitly.
        /// </summary>
        protected abstract void ShowMultiOptionAlertOnMainThread(string title, string[] buttonTexts, string buttonTextDecline,
            Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null,
            Action onDismissedWithDecline = null);

        protected abstract void ShowMultiOptionAlertOnMainThread(string title, string message, string[] buttonTexts, string buttonTextDecline,
            Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null,
            Action onDismissedWithDecline = null, string continueButtonText = "OK",
            string choiceDialogTitle = null);
    }
}
