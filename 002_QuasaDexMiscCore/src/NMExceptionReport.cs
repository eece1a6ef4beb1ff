namespace QuasaDex.Misc.Core
{
    /// <summary>
    /// Home of shared exception reporting helpers; imported statically by the AR view model, which
    /// uses none of them yet.
    /// </summary>
    public static class NMExceptionReport
    {
    }
}
