namespace QuasaDex.Misc.Core
{
    /// <summary>
    /// Result of a dismissible info alert.
    /// </summary>
    /// <remarks>
    /// If a user presses the 'Confirm' button, the alert will be considered 'confirmed'
    /// If the user dismisses the alert in another way, the completion handler is called with 'DismissedWithConfirm'
    /// </remarks>
    public enum NMInfoAlertResult
    {
        /// <summary>
        /// Set only when the confirm button itself is pressed.
        /// </summary>
        Confirmed,
        /// <summary>
        /// Any other way of dismissing the alert still counts as acceptance, never as a decline.
        /// </summary>
        DismissedWithConfirm
    }
}
