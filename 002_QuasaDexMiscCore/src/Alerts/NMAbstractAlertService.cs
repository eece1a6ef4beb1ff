/*
 * Builds task-based alerts on top of the callback alerts that subclasses implement. Each Async
 * method creates a TaskCompletionSource and passes lambdas that complete it as the callbacks. It
 * then calls the matching abstract Show method and returns the task at once; the task finishes
 * only when the subclass invokes one of those lambdas. Because TrySetResult is used, the first
 * lambda to run sets the result and any later call is ignored. If the subclass calls none of them,
 * the task never completes.
 */
using System;
using System.Threading.Tasks;

namespace QuasaDex.Misc.Core.Alerts
{
    /// <summary>
    /// Subclasses show the alerts; the Async variants are built here on the callback methods.
    /// </summary>
    public abstract class NMAbstractAlertService : INMAlertService
    {
        /// <summary>
        /// ShowInfoAlertAsync passes lambdas for both onConfirm and onDismissedWithConfirm, so an
        /// implementation must call one of them for the awaiting caller to resume.
        /// </summary>
        public abstract void ShowInfoAlert(string title, string message, string buttonText = "OK", Action onConfirm = null,
            Action onDismissedWithConfirm = null);

        public abstract void ShowConfirmationAlert(string title, string message, string buttonTextConfirm, string buttonTextDecline,
            Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null,
            Action onDismissedWithDecline = null);

        public abstract void ShowConfirmationAlertWithHtmlMessage(string title, string message, string buttonTextConfirm, string buttonTextDecline,
            Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null,
            Action onDismissedWithDecline = null);

        public abstract void ShowMultiOptionAlert(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm,
            Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null);

        /// <summary>
        /// Overload with a message plus texts for a continue button and a choice dialog title; the
        /// last Async overload passes both straight through.
        /// </summary>
        public abstract void ShowMultiOptionAlert(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm,
            Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null);

        public Task<NMInfoAlertResult> ShowInfoAlertAsync(string title, string message, string buttonText = "OK")
        {
            var result = new TaskCompletionSource<NMInfoAlertResult>();
            // Confirming gives Confirmed and dismissing with confirm gives DismissedWithConfirm,
            // so callers can tell the two apart; this alert has no decline outcome.
            ShowInfoAlert(title, message, buttonText, () => result.TrySetResult(NMInfoAlertResult.Confirmed),
                () => result.TrySetResult(NMInfoAlertResult.DismissedWithConfirm));
            // Returned before the user answers; awaiting it waits for one of the callbacks above.
            return result.Task;
        }

        public Task<NMConfirmationAlertResult> ShowConfirmationAlertAsync(string title, string message,
            string buttonTextConfirm, string buttonTextDecline)
        {
            var result = new TaskCompletionSource<NMConfirmationAlertResult>();
            Action confirmed = () => result.TrySetResult(NMConfirmationAlertResult.Confirmed);
            Action declined = () => result.TrySetResult(NMConfirmationAlertResult.Declined);
            // The same two lambdas serve for the buttons and for dismissal, so dismissing with
            // confirm also yields Confirmed and dismissing with decline yields Declined; unlike
            // the info alert, the result does not tell button from dismissal.
            ShowConfirmationAlert(title, message, buttonTextConfirm, buttonTextDecline, confirmed, declined, confirmed, declined);
            return result.Task;
        }

        public Task<NMMultiOptionAlertResult> ShowMultiOptionAlertAsync(string title, string[] buttonTexts,
            string buttonTextDecline)
        {
            var result = new TaskCompletionSource<NMMultiOptionAlertResult>();
            // The chosen index is dropped and the result only says Confirmed, so a caller that
            // needs to know which option was picked must use the callback overload.
            Action<int> confirmed = _ => result.TrySetResult(NMMultiOptionAlertResult.Confirmed);
            Action declined = () => result.TrySetResult(NMMultiOptionAlertResult.Declined);
            ShowMultiOptionAlert(title, buttonTexts, buttonTextDecline, confirmed, declined, confirmed, declined);
            return result.Task;
        }

        public Task<NMMultiOptionAlertResult> ShowMultiOptionAlertAsync(string title, string message, string[] buttonTexts,
            string buttonTextDecline, string continueButtonText, string choiceDialogTitle)
        {
            var result = new TaskCompletionSource<NMMultiOptionAlertResult>();
            Action<int> confirmed = _ => result.TrySetResult(NMMultiOptionAlertResult.Confirmed);
            Action declined = () => result.TrySetResult(NMMultiOptionAlertResult.Declined);
            // continueButtonText and choiceDialogTitle have no defaults in this overload, unlike
            // the callback one, so callers must pass them explicitly, null included.
            ShowMultiOptionAlert(title, message, buttonTexts, buttonTextDecline, confirmed, declined, confirmed, declined,
                continueButtonText, choiceDialogTitle);
            return result.Task;
        }
    }
}
