/*
 * Plain stand-in for the device's gallery and camera apps, which Android starts when the app asks
 * for an image, a photo or a video, and which hand back what the user picked or took. There is no
 * device: the gallery is a pictures folder on this machine (OBDENO_PICTURES, default the Pictures
 * folder in the user's home), where the user picks the newest image; the camera app films the
 * camera stand-in's plain image, a photo as a JPEG and a video as a short Motion JPEG stream (one
 * JPEG a frame).
 */
using System;
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Hardware.Camera2;
using Android.Renderscripts;

namespace Android.Provider
{
    public static class MediaStore
    {
        const int VideoFrames = 20;

        public static string PicturesFolder => Environment.GetEnvironmentVariable("OBDENO_PICTURES")
            ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Pictures");

        /// <summary>The image that the user picks and its MIME type; null, as when the user cancels, if the folder holds no image.</summary>
        public static (string Path, string MimeType)? PickImage()
        {
            if (!Directory.Exists(PicturesFolder)) return null;
            foreach (var file in new DirectoryInfo(PicturesFolder).GetFiles().OrderByDescending(f => f.LastWriteTimeUtc))
            {
                using var codec = SkiaSharp.SKCodec.Create(file.FullName);
                if (codec != null) return (file.FullName, "image/" + codec.EncodedFormat.ToString().ToLowerInvariant());
            }
            return null;
        }

        public static void TakePhoto(Stream output) => CameraFrame(4032, 3024).Compress(Bitmap.CompressFormat.Jpeg, 90, output);

        public static void RecordVideo(Stream output)
        {
            var frame = CameraFrame(640, 480);
            for (int i = 0; i < VideoFrames; i++) frame.Compress(Bitmap.CompressFormat.Jpeg, 90, output);
        }

        private static Bitmap CameraFrame(int width, int height)
        {
            var frame = new Bitmap(width, height);
            Array.Fill(frame.Pixels, ScriptIntrinsicYuvToRGB.ToArgb(CameraCaptureSession.FrameY, CameraCaptureSession.FrameU, CameraCaptureSession.FrameV));
            return frame;
        }
    }
}
