/*
 * Describes the running device: platform and form factor as enums, and model, manufacturer and OS
 * details as strings.
 */
namespace QuasaDex.Misc.Core.Device
{
    public interface INMDeviceInfoService
    {
        NMPlatform Platform { get; }
        NMFormFactor FormFactor { get; }
        string Model { get; }
        string ModelManufacturerName { get; }
        string OS { get; }
        string OSName { get; }
        string OSVersion { get; }
    }
}
