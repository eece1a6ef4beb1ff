/*
 * Measures the brightness of RGBA pixel buffers, four bytes per pixel, ignoring the alpha byte.
 * Per-pixel brightness is the channel sum divided by 765, the largest possible sum of three 255
 * channels. That gives a value from 0 to 1, used both for an average and for a dark-pixel ratio.
 */
using MvvmCross.Platform.Platform;
using MvvmCross.Platform;

namespace ObdeNo.Core
{
    public static class ImageDataCalculation
    {
        public static double CalculatePixelBrightness(byte red, byte green, byte blue)
        {
            // Example: (255, 255, 255) gives 1.0, (255, 0, 0) gives 0.333 and black gives 0.
            return (red + green + blue) / 765.0;
        }

        public static double CalculateAverageImageBrightness(byte[] rgbaImageData)
        {
            if (rgbaImageData.Length >= 4)
            {
                var brightness = CalculatePixelBrightness(rgbaImageData[0], rgbaImageData[1], rgbaImageData[2]);
                for(int i = 4; i < rgbaImageData.Length; i += 4){
                    var pixelBrightness = CalculatePixelBrightness(rgbaImageData[i], rgbaImageData[i + 1], rgbaImageData[i + 2]);
                    // Every pixel weighs the same: pixel brightnesses 0, 0, 1 give 1 / 3.
                    brightness += pixelBrightness;
                }
                return brightness / (rgbaImageData.Length / 4);
            }
            // A buffer shorter than one pixel returns 0.
            return 0.0;
        }

        public static bool IsDarkImage(byte[] rgbaImageData, double brightnessThreshold, double darkPixelsThreshold)
        {
            var numOfPixels = 0;
            var numOfDarkPixels = 0;
            // The loop reads i + 1 and i + 2, so the array length is expected to be a multiple of
            // four.
            for (int i = 0; i < rgbaImageData.Length; i += 4)
            {
                numOfPixels++;
                if (CalculatePixelBrightness(rgbaImageData[i], rgbaImageData[i + 1], rgbaImageData[i + 2]) < brightnessThreshold)
                {
                    numOfDarkPixels++;
                }
            }
            // A pixel counts as dark when strictly below brightnessThreshold. Example: 30 dark
            // pixels out of 100 give 0.3, which is dark at a threshold of 0.25. An empty buffer
            // gives 0/0 = NaN, which fails the comparison and returns false.
            var ratio = (double)numOfDarkPixels / numOfPixels;
            return ratio >= darkPixelsThreshold;
        }
    }
}
