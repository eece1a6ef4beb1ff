/*
 * Tunable image-adjustment and darkness-detection values, with defaults set in the constructor.
 * The setters accept any value and do not check the ranges described below.
 */
namespace ObdeNo.Core
{
    public class ColorSettings
    {
        /// <summary>
        /// Defaults: saturation 0.5 and brightness 0.25, both inside the stated range of -1 to 1;
        /// contrast 1.25; a pixel brightness threshold of 0.7; and 0.4 for the image-level darkness
        /// threshold.
        /// </summary>
        public ColorSettings()
        {
            Saturation = 0.5f;
            Brightness = 0.25f;
            Contrast = 1.25f;
            DarkPixelBrightnessThreshold = 0.7;
            DarkPixelsThreshold = 0.4;
        }

        /// <summary>
        /// Saturation value of the image.
        /// Can be any value between -1.0 and 1.0, with 0 meaning no alterations to the image.
        /// </summary>
        public float Saturation { get; set; }

        /// <summary>
        /// Brightness value of the image.
        /// Can be any value between -1.0 and 1.0, with 0 meaning no alterations to the image.
        /// </summary>
        public float Brightness { get; set; }

        /// <summary>
        /// Contrast value of the image.
        /// </summary>
        public float Contrast { get; set; }

        /// <summary>
        /// Threshold for the brightness of a pixel.
        /// A value of 0.5 or less would be considered as dark.
        /// </summary>
        public double DarkPixelBrightnessThreshold { get; set; }

        /// <summary>
        /// Threshold to classify an image as dark or not.
        /// A factor of 0.5 would mean "at 50% of 1 and 50% of 0 an image is classified as dark".
        /// </summary>
        public double DarkPixelsThreshold { get; set; }
    }
}
