/*
 * Decodes base64 image data into a native image whose width and height can be read.
 */
namespace ObdeNo.Core
{
    public interface INativeImageService
    {
        INativeImage LoadImageFromBase64EncodedData(string base64EncodedData);
    }

    public interface INativeImage
    {
        int Width { get; }
        int Height { get; }
    }
}
