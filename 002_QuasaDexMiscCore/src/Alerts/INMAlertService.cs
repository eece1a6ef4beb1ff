/*
 * Declares alerts in two styles. The callback overloads report the user's choice through the
 * Action delegates passed in. The Task-returning overloads take no delegates and report the
 * outcome as an awaited result enum instead. Dismissal callbacks are optional parameters that
 * default to null.
 */
using System;
using System.Threading.Tasks;

namespace QuasaDex.Misc.Core.Alerts
{
    public interface INMAlertService
    {
        /// <summary>
        /// Callers may omit both delegates, so implementations receive null for them.
        /// </summary>
        void ShowInfoAlert(string title, string message, string buttonText = "OK", Action onConfirm = null,
            Action onDismissedWithConfirm = null);

        void ShowConfirmationAlert(string title, string message, string buttonTextConfirm, string buttonTextDecline,
            Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null,
            Action onDismissedWithDecline = null);
        /// <summary>
        /// Has the same parameter list as ShowConfirmationAlert, so a caller can switch between the
        /// two without changing its callbacks.
        /// </summary>
        void ShowConfirmationAlertWithHtmlMessage(string title, string message, string buttonTextConfirm, string buttonTextDecline,
            Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null,
            Action onDismissedWithDecline = null);

        void ShowMultiOptionAlert(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm,
            Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null);

        /// <summary>
        /// Adds a message, continueButtonText (default "OK") and choiceDialogTitle (default null)
        /// to the overload above.
        /// </summary>
        void ShowMultiOptionAlert(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm,
            Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null);

        /// <summary>
        /// The result enums replace the delegates of the callback overloads: each awaited value
        /// stands for the callback that would have fired.
        /// </summary>
        Task<NMInfoAlertResult> ShowInfoAlertAsync(string title, string message, string buttonText = "OK");
        Task<NMConfirmationAlertResult> ShowConfirmationAlertAsync(string title, string message,
            string buttonTextConfirm, string buttonTextDecline);
        Task<NMMultiOptionAlertResult> ShowMultiOptionAlertAsync(string title, string[] buttonTexts,
            string buttonTextDecline);
        Task<NMMultiOptionAlertResult> ShowMultiOptionAlertAsync(string title, string message, string[] buttonTexts,
            string buttonTextDecline, string continueButtonText, string choiceDialogTitle);
    }
}
