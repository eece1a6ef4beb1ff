/*
 * Plain stand-in for Android's camera, graphics and RenderScript parts, with no device: one back
 * camera whose capture session hands every ImageReader target a YUV_420_888 frame of a plain red
 * image, about every 50 ms, on the reader's handler thread. Bitmaps hold real pixels, matrices
 * transform them, a canvas draws paths on them and they encode as JPEG or PNG (SkiaSharp), and
 * the YUV to RGB intrinsic converts NV21 data for real.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.Hardware.Camera2.Params;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Java.Nio
{
    public class ByteBuffer : Java.Lang.Object
    {
        private readonly byte[] _data;
        private int _position;

        internal ByteBuffer(byte[] data) { _data = data; }

        public int Remaining() => _data.Length - _position;

        /// <summary>
        /// Copying past the end throws ArgumentException from Array.Copy here, where Android throws
        /// BufferUnderflowException.
        /// </summary>
        public ByteBuffer Get(byte[] dst, int dstOffset, int byteCount)
        {
            Array.Copy(_data, _position, dst, dstOffset, byteCount);
            _position += byteCount;
            return this;
        }
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }
}

namespace Android.Views.Animations
{
    public class Animation { }
}

namespace Android.OS
{
    public class Looper
    {
        internal readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
    }

    public class Handler
    {
        private readonly Looper _looper;
        public Handler(Looper looper) { _looper = looper; }
        public bool Post(Action action) { try { _looper.Queue.Add(action); return true; } catch (InvalidOperationException) { return false; } }
    }

    /// <summary>A thread that runs the messages posted to its looper, one after another.</summary>
    public class HandlerThread
    {
        private readonly Thread _thread;

        public HandlerThread(string name)
        {
            _thread = new Thread(() => { foreach (var action in Looper.Queue.GetConsumingEnumerable()) action(); }) { Name = name, IsBackground = true };
        }

        /// <summary>
        /// The looper is usable before Start here; Android's getLooper gives null for a thread that
        /// has not been started.
        /// </summary>
        public Looper Looper { get; } = new Looper();
        public void Start() => _thread.Start();
        public bool QuitSafely() { Looper.Queue.CompleteAdding(); return true; }
        public void Join() => _thread.Join();
    }
}

namespace Android.Graphics
{
    public enum ImageFormatType { Yuv420888 = 35 }

    public class SurfaceTexture : Java.Lang.Object
    {
        public static Java.Lang.Class Class { get; } = new Java.Lang.Class();
        /// <summary>
        /// Ignored, and no frame ever reaches a SurfaceTexture here; on Android this sets the size
        /// of the buffers the camera fills.
        /// </summary>
        public void SetDefaultBufferSize(int width, int height) { }
    }

    public class Bitmap : Java.Lang.Object
    {
        public enum Config { Argb8888 }

        internal readonly int[] Pixels;

        public Bitmap(int width, int height) { Width = width; Height = height; Pixels = new int[width * height]; }

        public int Width { get; }
        public int Height { get; }

        public enum CompressFormat { Jpeg, Png }

        /// <summary>
        /// Has no bounds check of its own: a negative or too large x can land in another row, where
        /// Android throws IllegalArgumentException.
        /// </summary>
        public int GetPixel(int x, int y) => Pixels[y * Width + x];

        /// <summary>
        /// Config and isMutable are ignored; Android gives an immutable copy when isMutable is
        /// false, and a Canvas there refuses such a bitmap.
        /// </summary>
        public Bitmap Copy(Config config, bool isMutable)
        {
            var copy = new Bitmap(Width, Height);
            Array.Copy(Pixels, copy.Pixels, Pixels.Length);
            return copy;
        }

        /// <summary>Writes the bitmap to the stream as a JPEG or PNG image (through SkiaSharp).</summary>
        public bool Compress(CompressFormat format, int quality, System.IO.Stream stream)
        {
            using var skia = ToSkia();
            using var data = skia.Encode(format == CompressFormat.Png ? SkiaSharp.SKEncodedImageFormat.Png : SkiaSharp.SKEncodedImageFormat.Jpeg, quality);
            data.SaveTo(stream);
            return true;
        }

        /// <summary>ARGB ints are BGRA bytes in memory (little-endian), SkiaSharp's Bgra8888.</summary>
        internal SkiaSharp.SKBitmap ToSkia()
        {
            var skia = new SkiaSharp.SKBitmap(new SkiaSharp.SKImageInfo(Width, Height, SkiaSharp.SKColorType.Bgra8888, SkiaSharp.SKAlphaType.Unpremul));
            System.Runtime.InteropServices.Marshal.Copy(Pixels, 0, skia.GetPixels(), Pixels.Length);
            return skia;
        }

        internal void CopyFrom(SkiaSharp.SKBitmap skia) => System.Runtime.InteropServices.Marshal.Copy(skia.GetPixels(), Pixels, 0, Pixels.Length);

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height);

        /// <summary>The part of the source transformed by the matrix, moved to fit its new bounds (nearest pixel).</summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            var corners = new[] { m.Map(0, 0), m.Map(width, 0), m.Map(0, height), m.Map(width, height) };
            float left = corners.Min(c => c.X), top = corners.Min(c => c.Y);
            var result = new Bitmap((int)Math.Round(corners.Max(c => c.X) - left), (int)Math.Round(corners.Max(c => c.Y) - top));
            var inverse = m.Inverted();
            for (int dy = 0; dy < result.Height; dy++)
                for (int dx = 0; dx < result.Width; dx++)
                {
                    var p = inverse.Map(dx + left + 0.5f, dy + top + 0.5f);
                    int sx = (int)Math.Floor(p.X), sy = (int)Math.Floor(p.Y);
                    if (sx >= 0 && sy >= 0 && sx < width && sy < height)
                        result.Pixels[dy * result.Width + dx] = source.Pixels[(sy + y) * source.Width + sx + x];
                }
            return result;
        }
    }

    public static class BitmapFactory
    {
        /// <summary>Decodes a PNG, JPEG, GIF, WebP or BMP image (through SkiaSharp); null when the data is no image.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            using var decoded = SkiaSharp.SKBitmap.Decode(new ReadOnlySpan<byte>(data, offset, length));
            if (decoded == null) return null;
            var bitmap = new Bitmap(decoded.Width, decoded.Height);
            using (var argb = decoded.Copy(SkiaSharp.SKColorType.Bgra8888)) bitmap.CopyFrom(argb);
            return bitmap;
        }
    }

    public class RectF
    {
        public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public float Left { get; private set; }
        public float Top { get; private set; }
        public float Right { get; private set; }
        public float Bottom { get; private set; }
        public float CenterX() => (Left + Right) / 2;
        public float CenterY() => (Top + Bottom) / 2;
        public void Offset(float dx, float dy) { Left += dx; Right += dx; Top += dy; Bottom += dy; }
    }

    /// <summary>An affine transform: x' = A x + B y + C, y' = D x + E y + F.</summary>
    public class Matrix
    {
        public enum ScaleToFit { Fill }

        private float _a = 1, _b, _c, _d, _e = 1, _f;

        internal (float X, float Y) Map(float x, float y) => (_a * x + _b * y + _c, _d * x + _e * y + _f);

        internal Matrix Inverted()
        {
            float det = _a * _e - _b * _d;
            return new Matrix { _a = _e / det, _b = -_b / det, _d = -_d / det, _e = _a / det, _c = (_b * _f - _e * _c) / det, _f = (_d * _c - _a * _f) / det };
        }

        private void PostConcat(float a, float b, float c, float d, float e, float f)
        {
            (_a, _b, _c, _d, _e, _f) = (a * _a + b * _d, a * _b + b * _e, a * _c + b * _f + c, d * _a + e * _d, d * _b + e * _e, d * _c + e * _f + f);
        }

        public bool PostRotate(float degrees) => PostRotate(degrees, 0, 0);

        public bool PostRotate(float degrees, float px, float py)
        {
            double radians = degrees * Math.PI / 180;
            float cos = (float)Math.Round(Math.Cos(radians), 6), sin = (float)Math.Round(Math.Sin(radians), 6);
            PostConcat(cos, -sin, px - cos * px + sin * py, sin, cos, py - sin * px - cos * py);
            return true;
        }

        public bool PostScale(float sx, float sy, float px, float py)
        {
            PostConcat(sx, 0, px - sx * px, 0, sy, py - sy * py);
            return true;
        }

        public bool SetRectToRect(RectF src, RectF dst, ScaleToFit stf)
        {
            // An empty source rectangle gives infinite or NaN scales here and still returns true;
            // Android resets the matrix to identity and returns false.
            float sx = (dst.Right - dst.Left) / (src.Right - src.Left), sy = (dst.Bottom - dst.Top) / (src.Bottom - src.Top);
            (_a, _b, _c, _d, _e, _f) = (sx, 0, dst.Left - src.Left * sx, 0, sy, dst.Top - src.Top * sy);
            return true;
        }
    }
}

namespace Android.Media
{
    public class Image : Java.Lang.Object
    {
        private readonly Plane[] _planes;

        internal Image(int width, int height, Plane[] planes) { Width = width; Height = height; _planes = planes; }

        public int Width { get; }
        public int Height { get; }
        public Plane[] GetPlanes() => _planes;
        public void Close() { }

        public class Plane
        {
            internal Plane(byte[] data) { Buffer = new Java.Nio.ByteBuffer(data); }
            public Java.Nio.ByteBuffer Buffer { get; }
        }
    }

    public class ImageReader : Java.Lang.Object
    {
        private IOnImageAvailableListener _listener;
        private Handler _handler;
        private Image _latest;

        private ImageReader(int width, int height) { Width = width; Height = height; Surface = new Surface(this); }

        public int Width { get; }
        public int Height { get; }
        public Surface Surface { get; }

        /// <summary>
        /// Format and maxImages are ignored: the reader keeps only its latest frame, whereas
        /// Android fails to acquire more than maxImages unclosed images.
        /// </summary>
        public static ImageReader NewInstance(int width, int height, ImageFormatType format, int maxImages) => new ImageReader(width, height);

        public void SetOnImageAvailableListener(IOnImageAvailableListener listener, Handler handler) { _listener = listener; _handler = handler; }

        public Image AcquireLatestImage() => Interlocked.Exchange(ref _latest, null);

        /// <summary>A closed reader drops its frame and tells its listener of no further ones.</summary>
        public void Close() { _listener = null; _latest = null; }

        /// <summary>
        /// A frame of one colour, laid out as a camera does: a full Y plane and interleaved chroma
        /// planes with a pixel stride of 2, V starting one byte after U in the same memory.
        /// </summary>
        internal void QueueFrame(byte y, byte u, byte v)
        {
            int chroma = Width * Height / 2 - 1;
            var uv = new byte[chroma + 1];
            for (int i = 0; i < uv.Length; i += 2) { uv[i] = u; uv[i + 1] = v; }
            _latest = new Image(Width, Height, new[] { new Image.Plane(Enumerable.Repeat(y, Width * Height).ToArray()), new Image.Plane(uv.Take(chroma).ToArray()), new Image.Plane(uv.Skip(1).ToArray()) });
            // With no handler the listener is never called here; Android then uses the looper of
            // the thread that set the listener.
            _handler?.Post(() => _listener?.OnImageAvailable(this));
        }

        public interface IOnImageAvailableListener
        {
            void OnImageAvailable(ImageReader reader);
        }
    }
}

namespace Android.Hardware.Camera2.Params
{
    public class StreamConfigurationMap : Java.Lang.Object
    {
        private readonly Size[] _sizes;
        internal StreamConfigurationMap(Size[] sizes) { _sizes = sizes; }
        /// <summary>
        /// Gives the same sizes whatever class is asked about, whereas Android's sizes depend on
        /// the class.
        /// </summary>
        public Size[] GetOutputSizes(Java.Lang.Class klass) => _sizes;
    }
}

namespace Android.Hardware.Camera2
{
    public enum CameraTemplate { Preview = 1, StillCapture = 2, VideoSnapshot = 4 }
    public enum CameraError { CameraInUse = 1, MaxCamerasInUse = 2, CameraDisabled = 3, CameraDevice = 4, CameraService = 5 }
    public enum ControlMode { Off = 0, Auto = 1 }
    public enum FlashMode { Off = 0, Single = 1, Torch = 2 }
    public enum InfoSupportedHardwareLevel { Limited = 0, Full = 1, Legacy = 2 }
    public enum LensFacing { Front = 0, Back = 1 }

    public class CameraCharacteristics : Java.Lang.Object
    {
        public class Key { }

        public static readonly Key ScalerStreamConfigurationMap = new Key();
        public static readonly Key SensorOrientation = new Key();
        public static readonly Key InfoSupportedHardwareLevel = new Key();
        public static readonly Key LensFacing = new Key();

        internal readonly Dictionary<Key, Java.Lang.Object> Values = new Dictionary<Key, Java.Lang.Object>();

        /// <summary>
        /// A key that was never set throws KeyNotFoundException, whereas Android returns null for
        /// it.
        /// </summary>
        public Java.Lang.Object Get(Key key) => Values[key];
    }

    public class CameraManager : Java.Lang.Object
    {
        private readonly CameraCharacteristics _back = new CameraCharacteristics();

        public CameraManager()
        {
            _back.Values[CameraCharacteristics.ScalerStreamConfigurationMap] = new StreamConfigurationMap(new[] { new Size(4032, 3024), new Size(1920, 1440), new Size(1920, 1080), new Size(1280, 960), new Size(640, 480) });
            _back.Values[CameraCharacteristics.SensorOrientation] = 90;
            _back.Values[CameraCharacteristics.InfoSupportedHardwareLevel] = (int)Camera2.InfoSupportedHardwareLevel.Full;
            _back.Values[CameraCharacteristics.LensFacing] = (int)Camera2.LensFacing.Back;
        }

        public string[] GetCameraIdList() => new[] { "0" };

        /// <summary>
        /// Every id gives the back camera, whereas Android throws IllegalArgumentException for an
        /// unknown id.
        /// </summary>
        public CameraCharacteristics GetCameraCharacteristics(string cameraId) => _back;

        /// <summary>
        /// Calls OnOpened at once on the calling thread and ignores the handler and the camera
        /// permission; Android opens asynchronously and reports on the handler's thread.
        /// </summary>
        public void OpenCamera(string cameraId, CameraDevice.StateCallback callback, Handler handler) => callback.OnOpened(new CameraDevice());
    }

    public class CaptureRequest : Java.Lang.Object
    {
        public class Key { }

        public static readonly Key ControlMode = new Key();
        public static readonly Key FlashMode = new Key();

        internal List<Surface> Targets { get; } = new List<Surface>();

        public class Builder
        {
            private readonly CaptureRequest _request = new CaptureRequest();
            public void AddTarget(Surface outputTarget) => _request.Targets.Add(outputTarget);
            /// <summary>
            /// The value is dropped, so flash and control modes have no effect on the frames.
            /// </summary>
            public void Set(Key key, Java.Lang.Object value) { }
            public CaptureRequest Build() => _request;
        }
    }

    public class CameraDevice : Java.Lang.Object
    {
        private CameraCaptureSession _session;

        public abstract class StateCallback : Java.Lang.Object
        {
            public abstract void OnOpened(CameraDevice camera);
            public abstract void OnDisconnected(CameraDevice camera);
            public abstract void OnError(CameraDevice camera, [GeneratedEnum] CameraError error);
        }

        public CaptureRequest.Builder CreateCaptureRequest(CameraTemplate templateType) => new CaptureRequest.Builder();

        /// <summary>
        /// OnConfigured runs at once on the calling thread, whatever the outputs and handler are;
        /// Android configures asynchronously and may call OnConfigureFailed.
        /// </summary>
        public void CreateCaptureSession(IList<Surface> outputs, CameraCaptureSession.StateCallback callback, Handler handler)
        {
            _session?.AbortCaptures();
            _session = new CameraCaptureSession();
            callback.OnConfigured(_session);
        }

        public void Close() => _session?.AbortCaptures();
    }

    /// <summary>A repeating request sends a plain red frame (Y 82, U 90, V 240) to its reader targets until aborted.</summary>
    public class CameraCaptureSession : Java.Lang.Object
    {
        /// <summary>The colour of the plain image that the camera films, in YUV.</summary>
        internal const byte FrameY = 82, FrameU = 90, FrameV = 240;

        private Timer _repeating;

        public abstract class StateCallback : Java.Lang.Object
        {
            public abstract void OnConfigured(CameraCaptureSession session);
            public abstract void OnConfigureFailed(CameraCaptureSession session);
        }

        public class CaptureCallback : Java.Lang.Object { }

        /// <summary>
        /// The listener and handler are ignored and 0 is always returned, where Android returns a
        /// new sequence id for each request; frames come from a timer on thread-pool threads.
        /// </summary>
        public int SetRepeatingRequest(CaptureRequest request, CaptureCallback listener, Handler handler)
        {
            _repeating?.Dispose();
            var readers = request.Targets.Where(t => t.Reader != null).Select(t => t.Reader).ToList();
            _repeating = new Timer(_ => readers.ForEach(r => r.QueueFrame(FrameY, FrameU, FrameV)), null, 0, 50);
            return 0;
        }

        public void AbortCaptures() => _repeating?.Dispose();
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int _argb;
        public Color(int argb) { _argb = argb; }
        public int ToArgb() => _argb;
    }

    public class Path
    {
        internal readonly SkiaSharp.SKPath Skia = new SkiaSharp.SKPath();
        public void MoveTo(float x, float y) => Skia.MoveTo(x, y);
        public void LineTo(float x, float y) => Skia.LineTo(x, y);
    }

    public class Paint
    {
        public enum Style { Fill, Stroke }
        public enum Cap { Butt, Round, Square }
        public enum Join { Miter, Round, Bevel }

        private Style _style;

        public Color Color { get; set; }
        public float StrokeWidth { get; set; }
        public Cap StrokeCap { get; set; }
        public Join StrokeJoin { get; set; }
        public void SetStyle(Style style) => _style = style;

        internal SkiaSharp.SKPaint ToSkia() => new SkiaSharp.SKPaint
        {
            Color = new SkiaSharp.SKColor((uint)Color.ToArgb()),
            StrokeWidth = StrokeWidth,
            StrokeCap = (SkiaSharp.SKStrokeCap)StrokeCap,
            StrokeJoin = (SkiaSharp.SKStrokeJoin)StrokeJoin,
            Style = _style == Style.Stroke ? SkiaSharp.SKPaintStyle.Stroke : SkiaSharp.SKPaintStyle.Fill,
        };
    }

    /// <summary>Draws onto the pixels of its bitmap (through SkiaSharp).</summary>
    public class Canvas
    {
        private readonly Bitmap _bitmap;

        public Canvas(Bitmap bitmap) { _bitmap = bitmap; }

        public void DrawPath(Path path, Paint paint)
        {
            using var target = _bitmap.ToSkia();
            using (var canvas = new SkiaSharp.SKCanvas(target))
            using (var skiaPaint = paint.ToSkia())
                canvas.DrawPath(path.Skia, skiaPaint);
            _bitmap.CopyFrom(target);
        }
    }
}

namespace Android.Renderscripts
{
    public class RenderScript : Java.Lang.Object
    {
        public static RenderScript Create(Context context) => new RenderScript();
    }

    public class Element : Java.Lang.Object
    {
        public static Element U8(RenderScript rs) => new Element();
        public static Element RGBA_8888(RenderScript rs) => new Element();
    }

    public class Type : Java.Lang.Object
    {
        internal int X, Y;

        public class Builder
        {
            private readonly Type _type = new Type();
            public Builder(RenderScript rs, Element e) { }
            public Builder SetX(int value) { _type.X = value; return this; }
            public Builder SetY(int value) { _type.Y = value; return this; }
            public Type Create() => _type;
        }
    }

    public class Allocation : Java.Lang.Object
    {
        internal readonly Type Type;
        internal byte[] Bytes;
        internal int[] Pixels;

        private Allocation(Type type) { Type = type; }

        public static Allocation CreateTyped(RenderScript rs, Type type) => new Allocation(type);
        public void CopyFrom(byte[] d) => Bytes = (byte[])d.Clone();
        /// <summary>
        /// Throws until ForEach has filled the allocation, whereas an Android allocation always has
        /// contents to copy.
        /// </summary>
        public void CopyTo(Bitmap b) => Array.Copy(Pixels, b.Pixels, Pixels.Length);
    }

    /// <summary>Converts NV21 (a Y plane, then interleaved V and U at half resolution) to ARGB, BT.601.</summary>
    public class ScriptIntrinsicYuvToRGB : Java.Lang.Object
    {
        private Allocation _input;

        public static ScriptIntrinsicYuvToRGB Create(RenderScript rs, Element e) => new ScriptIntrinsicYuvToRGB();

        public void SetInput(Allocation ain) => _input = ain;

        public void ForEach(Allocation aout)
        {
            int width = aout.Type.X, height = aout.Type.Y;
            byte[] nv21 = _input.Bytes;
            aout.Pixels = new int[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    int chroma = width * height + (y / 2) * width + (x / 2) * 2;
                    aout.Pixels[y * width + x] = ToArgb(nv21[y * width + x], nv21[chroma + 1], nv21[chroma]);
                }
        }

        internal static int ToArgb(byte y, byte u, byte v)
        {
            float luma = 1.164f * (y - 16);
            int r = Clamp(luma + 1.596f * (v - 128)), g = Clamp(luma - 0.813f * (v - 128) - 0.391f * (u - 128)), b = Clamp(luma + 2.018f * (u - 128));
            return unchecked((int)0xFF000000) | (r << 16) | (g << 8) | b;
        }

        private static int Clamp(float value) => (int)Math.Max(0, Math.Min(255, Math.Round(value)));
    }
}
