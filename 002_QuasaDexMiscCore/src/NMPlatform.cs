namespace QuasaDex.Misc.Core
{
    /// <summary>
    /// Represents the specific underlying platform / OS.
    /// </summary>
    public enum NMPlatform
    {
        /// <summary>
        /// Identifies the OS family, separate from the device form factor.
        /// </summary>
        iOS,
        Android
    }
}
