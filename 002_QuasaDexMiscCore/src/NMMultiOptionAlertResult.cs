namespace QuasaDex.Misc.Core
{
    /// <summary>
    /// Result of a dismissible alert with multiple options.
    /// </summary>
    /// <remarks>
    /// If a user presses a specific button, the alert will be considered 'confirmed'
    /// If the user declines or dismisses, the completion handler is called with 'Declined'
    /// </remarks>
    public enum NMMultiOptionAlertResult
    {
        /// <summary>
        /// Both decline and dismissal map here, so callers cannot tell them apart.
        /// </summary>
        Declined,
        /// <summary>
        /// Set when the user presses any one of the option buttons.
        /// </summary>
        Confirmed
    }
}
