/*
 * Carries two strings, a source and info, from a native view callback.
 */
namespace ObdeNo.Core
{
    public interface INativeArchitectViewCallbackObject
    {
        string Source { get; }
        string Info { get; }
    }
}
