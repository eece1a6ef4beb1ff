namespace QuasaDex.Misc.Core
{
    /// <summary>
    /// Represents the form factor / physical design of the device.
    /// </summary>
    public enum NMFormFactor
    {
        /// <summary>
        /// Describes the physical device class, separate from the OS.
        /// </summary>
        Phone,
        Tablet
    }
}
