namespace QuasaDex.Misc.Core
{
    /// <summary>
    /// Result of a confirmation alert.
    /// </summary>
    public enum NMConfirmationAlertResult
    {
        /// <summary>
        /// Set when the user picks the decline button.
        /// </summary>
        Declined,
        Confirmed
    }
}
