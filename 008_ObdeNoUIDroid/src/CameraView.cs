/*
 * Shows a live Camera2 preview in a TextureView and hands out single frames as rotated RGBA
 * bitmaps. The view opens the first listed camera only after two things have happened:
 * StartCameraPreview has been called and its surface texture exists. It then picks an output size
 * that matches the aspect ratio of the largest output and resizes itself to that ratio. Once the
 * device opens, one capture session feeds both the preview surface and a YUV ImageReader through a
 * repeating request, and ReadyForSnapshots fires when that session is configured. GetCurrentImage
 * returns a pending task, which the next frame on the background handler thread completes after a
 * RenderScript YUV-to-RGB conversion; attaching to a window creates that thread, and detaching
 * tears down session, surface, device, thread and reader in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Hardware.Camera2;
using Android.Hardware.Camera2.Params;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Renderscripts;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Java.Nio;
using MvvmCross.Platform;
using Boolean = Java.Lang.Boolean;
using Size = Android.Util.Size;
using Type = Android.Renderscripts.Type;

namespace ObdeNo.UI.Droid
{
    /// <summary>
    /// Thrown by EnsureCameraPermissionIsGranted, so StartCameraPreview fails before it records any
    /// preview request when the camera permission is not granted.
    /// </summary>
    public class MissingCameraPermissionException : Exception
    {
        public MissingCameraPermissionException() : base()
        {

        }
    }

    /// <summary>
    /// TextureView that measures itself to a set aspect ratio by growing one dimension past the
    /// space offered, so the content fills the view; until SetAspectRatio gives nonzero values it
    /// takes the offered size unchanged.
    /// </summary>
    public class AspectRatioFillingTextureView : TextureView
    {
        /// <summary>
        /// Ratio terms set by SetAspectRatio; zero in either one means OnMeasure applies no ratio.
        /// </summary>
        private int _aspectRatioWidth;
        private int _aspectRatioHeight;

        public AspectRatioFillingTextureView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        public AspectRatioFillingTextureView(Context context) : base(context)
        {

        }
        public AspectRatioFillingTextureView(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }
        public AspectRatioFillingTextureView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {

        }
        public AspectRatioFillingTextureView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {

        }

        /// <summary>
        /// Stores the ratio and requests a new layout so OnMeasure applies it; only the proportion
        /// matters, so 1440 by 1920 behaves like 3 by 4 apart from integer truncation.
        /// </summary>
        public void SetAspectRatio(int width, int height)
        {
            _aspectRatioWidth = width;
            _aspectRatioHeight = height;
            RequestLayout();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The base call comes first so a measured dimension is always set, and the lines below
            // then overwrite it.
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            // Only the sizes of the specs are read; the measure mode is ignored.
            int width = MeasureSpec.GetSize(widthMeasureSpec);
            int height = MeasureSpec.GetSize(heightMeasureSpec);
            if (_aspectRatioWidth == 0 || _aspectRatioHeight == 0)
            {
                SetMeasuredDimension(width, height);
            }
            else
            {
                // Example with ratio 4:3 and a 1080 by 1920 spec: 1920*4/3 is 2560, which is
                // larger than 1080, so the view measures 2560 by 1920. With a 1920 by 1080 spec,
                // 1080*4/3 is 1440, which is not larger, so it measures 1920 by 1440. Either way
                // one side exceeds the offered size, and integer division truncates.
                if (width < (height * _aspectRatioWidth / _aspectRatioHeight))
                {
                    // If we have a fat surface and we want to make it a little bit smaller
                    SetMeasuredDimension(height * _aspectRatioWidth / _aspectRatioHeight, height);
                }
                else
                {
                    // If we have a very slim surface and we want to enlarge it
                    SetMeasuredDimension(width, width * _aspectRatioHeight / _aspectRatioWidth);
                }
            }
        }
    }

    /// <summary>
    /// Registered under a fixed Java name so layouts can inflate it; the camera state below is only
    /// built between attach and detach.
    /// </summary>
    [Register("obdeno.ui.droid.CameraView")]
    public class CameraView : AspectRatioFillingTextureView
    {
        private const string LogTag = nameof(CameraView);

        /// <summary>
        /// Texture size reported by SurfaceTextureAvailable; OpenCamera uses it as the target when
        /// choosing the camera output size.
        /// </summary>
        private int _cameraPreviewSurfaceWidth;
        private int _cameraPreviewSurfaceHeight;

        /// <summary>
        /// Wraps the SurfaceTexture after its buffer size is set; it is one of the two session
        /// outputs and is released on detach.
        /// </summary>
        private Surface _cameraPreviewSurface;

        private CameraManager _cameraManager;
        private string _cameraId;
        /// <summary>
        /// Chosen output size in sensor orientation, shared by the texture buffer, the ImageReader,
        /// the transform and the aspect ratio, so all four agree.
        /// </summary>
        private Size _cameraImageSize;
        /// <summary>
        /// Created once in Initialize and reused for every YUV conversion.
        /// </summary>
        private RenderScript _renderScript;

        /// <summary>
        /// One callback object reused for every OpenCamera call; its events are wired once in
        /// Initialize.
        /// </summary>
        private EventDispatchingCameraDeviceStateCallback _cameraStateCallback;
        private CameraDevice _cameraDevice;
        private CameraCharacteristics _cameraCharacteristics;

        /// <summary>
        /// Holds up to two YUV frames; the repeating request writes every preview frame into it,
        /// and frames not needed for a pending request are closed at once.
        /// </summary>
        private ImageReader _cameraSnapshotImageReader;

        private CameraCaptureSession _cameraCaptureSession;

        /// <summary>
        /// Created on attach; its handler runs the image listener and the repeating request off the
        /// UI thread.
        /// </summary>
        private HandlerThread _backgroundThread;
        private Handler _backgroundHandler;

        /// <summary>
        /// Set by StartCameraPreview and cleared on detach. It lets whichever comes later, the
        /// start call or the surface texture event, open the camera, and it makes
        /// OnCameraDeviceOpened drop a device that arrives after detach.
        /// </summary>
        private bool _wasStartOfCameraPreviewRequested;

        /// <summary>
        /// Pending snapshot request, null when nobody is waiting; guarded by
        /// _currentImageTaskCompletionSourceLock.
        /// </summary>
        private TaskCompletionSource<Bitmap> _currentImageTaskCompletionSource;
        private bool _isFlashOn;

        #region Public Properties

        /// <summary>
        /// Setting this alone changes no running request; ToggleFlashMode reissues the repeating
        /// request so the torch state takes effect.
        /// </summary>
        public bool IsFlashOn
        {
            get => _isFlashOn;
            set => _isFlashOn = value;
        }

        /// <summary>
        /// True after detach, disconnect, error or CloseCamera, which all null the device field.
        /// </summary>
        private bool IsCameraClosed => _cameraDevice == null;

        /// <summary>
        /// Determines if camera snapshots can be created.
        /// </summary>
        public bool IsReadyForSnapshots => _cameraCaptureSession != null;

        /// <summary>
        /// Configures the quality of the snapshots.
        /// </summary>
        public CameraSnapshotQuality SnapshotQuality { get; set; }

        /// <summary>
        /// Returns the current snapshot orientation
        /// </summary>
        public int SnapshotOrientation => GetCurrentOrientationForSnapshotting();

        #endregion

        #region Constructors

        /// <summary>
        /// Used by the runtime when wrapping an existing Java object; unlike the other constructors
        /// it does not call Initialize, so no RenderScript context, camera callbacks or surface
        /// handler are set up.
        /// </summary>
        public CameraView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        public CameraView(Context context) : base(context)
        {
            Initialize();
        }

        public CameraView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CameraView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public CameraView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }

        #endregion

        public event EventHandler ReadyForSnapshots;
        /// <summary>
        /// Guards the pending snapshot source and is held during a whole conversion, so frame
        /// callbacks that cannot take it skip their frame instead of waiting.
        /// </summary>
        private readonly object _currentImageTaskCompletionSourceLock = new object();

        /// <summary>
        /// Common initializer
        /// </summary>
        private void Initialize()
        {
            _renderScript = RenderScript.Create(Context);
            // The device callback object survives repeated open and close cycles, so its handlers
            // are attached only here.
            _cameraStateCallback = new EventDispatchingCameraDeviceStateCallback();
            _cameraStateCallback.Opened += OnCameraDeviceOpened;
            _cameraStateCallback.Disconnected += OnCameraDeviceDisconnected;
            _cameraStateCallback.Error += OnCameraDeviceError;

            // The camera opens only after the texture exists, because both the preview size lookup
            // and the preview Surface need SurfaceTexture.
            SurfaceTextureAvailable += OnSurfaceTextureAvailable;
        }

        /// <summary>
        /// View attached to a window, prepare for rendering.
        /// </summary>
        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // The name combines the tag and hash code so each view's thread can be told apart; the
            // thread must be started before its Looper is handed to the Handler.
            _backgroundThread = new HandlerThread(string.Format("{0}#{1}", LogTag, GetHashCode()));
            _backgroundThread.Start();
            _backgroundHandler = new Handler(_backgroundThread.Looper);
        }

        /// <summary>
        /// View about to be detached from a window, release resources.
        /// </summary>
        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            // Any exception is logged, and the remaining teardown steps after it are skipped.
            try
            {
                // Cleared first so that an OnCameraDeviceOpened arriving during or after teardown
                // closes the new device instead of keeping it.
                _wasStartOfCameraPreviewRequested = false;

                if (_cameraCaptureSession != null)
                {
                    // Stops in-flight and repeating captures before their target surface and
                    // device go away.
                    _cameraCaptureSession.AbortCaptures();
                    _cameraCaptureSession = null;
                }

                _cameraPreviewSurface?.Release();
                _cameraPreviewSurface = null;

                if (_cameraDevice != null)
                {
                    _cameraDevice.Close();
                    _cameraDevice = null;
                }

                _cameraImageSize = null;
                _cameraId = null;

                // QuitSafely lets queued messages finish and Join waits for the thread to end, so
                // no image listener call is still running when the reader is closed below.
                _backgroundThread.QuitSafely();
                _backgroundThread.Join();
                _backgroundThread = null;
                _backgroundHandler = null;

                // Closed once no image callback can run any more.
                _cameraSnapshotImageReader?.Close();
                _cameraSnapshotImageReader = null;
            }
            catch (Exception ex)
            {
                Mvx.TaggedTrace(LogTag, "Error releasing the camera " + ex.Message);
            }
        }

        /// <summary>
        /// Signals that a new preview surface is available, start camera preview.
        /// </summary>
        private void OnSurfaceTextureAvailable(object sender, TextureView.SurfaceTextureAvailableEventArgs e)
        {
            // The size is stored even when no start was requested, so a later StartCameraPreview
            // can use it.
            _cameraPreviewSurfaceWidth = e.Width;
            _cameraPreviewSurfaceHeight = e.Height;

            if (_wasStartOfCameraPreviewRequested)
            {
                OpenCamera();
            }
        }

        #region Public Methods

        /// <summary>
        /// Requests starting the camera preview.
        /// </summary>
        public void StartCameraPreview()
        {
            // Throws before the flag is set, so a denied permission leaves no pending start.
            EnsureCameraPermissionIsGranted();

            _wasStartOfCameraPreviewRequested = true;

            // If the texture is not ready yet, OnSurfaceTextureAvailable opens the camera later
            // because the flag is set.
            if (SurfaceTexture != null)
            {
                OpenCamera();
            }
        }

        /// <summary>
        /// Open the camera with the default camera id and the preview surface.
        /// </summary>
        private void OpenCamera()
        {
            _cameraManager = (CameraManager)Context.GetSystemService(Context.CameraService);
            // Always takes the first listed id, whichever way that camera faces;
            // GetJpegOrientationForSnapshotting later reads the facing from the cached
            // characteristics.
            _cameraId = _cameraManager.GetCameraIdList()[0];
            _cameraCharacteristics = _cameraManager.GetCameraCharacteristics(_cameraId);

            // The size is chosen before opening because OnCameraDeviceOpened goes straight to
            // SetupCameraPreview, which needs _cameraImageSize.
            InitializePreviewSize(_cameraPreviewSurfaceWidth, _cameraPreviewSurfaceHeight);

            // With a null handler, Camera2 delivers the state callbacks on the calling thread's
            // looper.
            _cameraManager.OpenCamera(_cameraId, _cameraStateCallback, null);
        }

        /// <summary>
        /// Release the camera.
        /// </summary>
        private void CloseCamera()
        {
            // Only the device is closed; the session and surfaces are left as they are.
            if (_cameraDevice != null)
            {
                _cameraDevice.Close();
                _cameraDevice = null;
            }
        }

        /// <summary>
        /// Initializes the preview with the preferred size, which is the size closest to the preview surface size
        /// while keeping the correct orientation and aspect ratio.
        /// </summary>
        /// <param name="previewSurfaceWidth"></param>
        /// <param name="previewSurfaceHeight"></param>
        private void InitializePreviewSize(int previewSurfaceWidth, int previewSurfaceHeight)
        {
            // Find out the preview sizes that the camera can provide
            StreamConfigurationMap streamConfigurationMap = _cameraCharacteristics.Get(CameraCharacteristics.ScalerStreamConfigurationMap).JavaCast<StreamConfigurationMap>();
            // The largest size by area sets the aspect ratio that the chosen size must match
            // exactly.
            Size[] availablePreviewSizes = streamConfigurationMap.GetOutputSizes(SurfaceTexture.Class);
            Size largestPreviewSize = availablePreviewSizes.OrderBy(x => (x.Width * x.Height)).Last();

            // We have to rotate the preview size if the orientation of the device is portrait
            SurfaceOrientation deviceSurfaceOrientation = GetWindowManager().DefaultDisplay.Rotation;
            int cameraSensorOrientation = (int)_cameraCharacteristics.Get(CameraCharacteristics.SensorOrientation);

            bool rotatePreviewSize = false;
            // The request has to be in sensor orientation. Width and height are swapped when the
            // display is at 0 or 180 with the sensor at 90 or 270, or when the display is at 90 or
            // 270 with the sensor at 0 or 180.
            switch (deviceSurfaceOrientation)
            {
                case SurfaceOrientation.Rotation0:
                case SurfaceOrientation.Rotation180:
                    if (cameraSensorOrientation == 90 || cameraSensorOrientation == 270)
                    {
                        rotatePreviewSize = true;
                    }
                    break;
                case SurfaceOrientation.Rotation90:
                case SurfaceOrientation.Rotation270:
                    if (cameraSensorOrientation == 0 || cameraSensorOrientation == 180)
                    {
                        rotatePreviewSize = true;
                    }
                    break;
            }

            int previewWidthInSensorOrientation = previewSurfaceWidth;
            int previewHeightInSensorOrientation = previewSurfaceHeight;
            if (rotatePreviewSize)
            {
                previewWidthInSensorOrientation = previewSurfaceHeight;
                previewHeightInSensorOrientation = previewSurfaceWidth;
            }

            // Example: largest output 4032 by 3024 (4:3), portrait display, sensor at 90, texture
            // 1080 by 1920. The request becomes 1920 by 1080, so the smallest offered 4:3 size at
            // least that large, such as 1920 by 1440, is taken. If none is large enough, the
            // largest smaller 4:3 size is used, and with no 4:3 size at all the first listed one.
            _cameraImageSize = CameraPreviewSizeUtils.ChooseOptimalSize(
                availablePreviewSizes,
                previewWidthInSensorOrientation,
                previewHeightInSensorOrientation,
                largestPreviewSize);

            // Make sure the preview is not squashed
            var currentOrientation = Resources.Configuration.Orientation;
            // Camera sizes are landscape-shaped, so in portrait the ratio is passed as height by
            // width to match the upright view.
            if (currentOrientation == Android.Content.Res.Orientation.Landscape)
            {
                SetAspectRatio(_cameraImageSize.Width, _cameraImageSize.Height);
            }
            else
            {
                SetAspectRatio(_cameraImageSize.Height, _cameraImageSize.Width);
            }
        }

        /// <summary>
        /// Create the preview capture session.
        /// </summary>
        private void SetupCameraPreview()
        {
            // The buffer size must be set before the Surface is made from the texture; otherwise
            // the preview would use the texture's default size.
            SurfaceTexture.SetDefaultBufferSize(_cameraImageSize.Width, _cameraImageSize.Height);
            _cameraPreviewSurface = new Surface(SurfaceTexture);

            // Uses _cameraImageSize and the view's current Width and Height.
            ConfigureTransform();

            // Same size as the preview, so a snapshot matches what is shown; room for two images
            // lets one be held while the next arrives.
            _cameraSnapshotImageReader = ImageReader.NewInstance(
                _cameraImageSize.Width,
                _cameraImageSize.Height,
                global::Android.Graphics.ImageFormatType.Yuv420888,
                2);

            var imageAvailableListener = new EventDispatchingImageAvailableListener();
            imageAvailableListener.ImageAvailable += OnImageReaderImageAvailable;
            // Delivered on the background handler, so OnImageReaderImageAvailable never runs on
            // the UI thread.
            _cameraSnapshotImageReader.SetOnImageAvailableListener(imageAvailableListener, _backgroundHandler);

            var cameraCaptureSessionStateCallback = new EventDispatchingCameraCaptureSessionStateCallback();
            cameraCaptureSessionStateCallback.Configured += OnCameraCaptureSessionConfigured;
            cameraCaptureSessionStateCallback.ConfigureFailed += OnCameraCaptureSessionConfigureFailed;

            // Both outputs must belong to the session, because UpdateCameraPreview adds both as
            // targets of every request.
            var surfaces = new List<Surface>
            {
                _cameraPreviewSurface,
                _cameraSnapshotImageReader.Surface
            };
            // OnCameraCaptureSessionConfigured continues the setup once the session is ready.
            _cameraDevice.CreateCaptureSession(surfaces, cameraCaptureSessionStateCallback, null);
        }

        /// <summary>
        /// Configure the preview transform to correct for differences between the fixed device display surface
        /// orientation and the device's current orientation.
        /// </summary>
        private void ConfigureTransform()
        {
            SurfaceOrientation rotation = GetWindowManager().DefaultDisplay.Rotation;
            Matrix matrix = new Matrix();
            RectF viewRect = new RectF(0, 0, Width, Height);
            // The buffer rectangle swaps the image width and height to match the texture content
            // as shown upright.
            RectF bufferRect = new RectF(0, 0, _cameraImageSize.Height, _cameraImageSize.Width);
            float centerX = viewRect.CenterX();
            float centerY = viewRect.CenterY();
            // Example: Rotation90 has value 1, so 90*(1-2) rotates by -90 degrees, and Rotation270
            // has value 3, so it rotates by 90. The buffer rectangle is centred on the view and
            // mapped to it, then scaled by the larger of the height and width ratios so the
            // preview covers the view.
            if (SurfaceOrientation.Rotation90 == rotation || SurfaceOrientation.Rotation270 == rotation)
            {
                bufferRect.Offset(centerX - bufferRect.CenterX(), centerY - bufferRect.CenterY());
                matrix.SetRectToRect(viewRect, bufferRect, Matrix.ScaleToFit.Fill);
                float scale = Math.Max((float)Height / _cameraImageSize.Height, (float)Width / _cameraImageSize.Width);
                matrix.PostScale(scale, scale, centerX, centerY);
                matrix.PostRotate(90 * ((int)rotation - 2), centerX, centerY);
            }
            else if (SurfaceOrientation.Rotation180 == rotation)
            {
                // An upside-down display only needs a half turn about the centre; at Rotation0 the
                // identity matrix is set.
                matrix.PostRotate(180, centerX, centerY);
            }
            SetTransform(matrix);
        }

        /// <summary>
        /// Updates the camera preview.
        /// </summary>
        private void UpdateCameraPreview()
        {
            // A session callback can still arrive after detach, disconnect or error has closed the
            // device.
            if (IsCameraClosed)
            {
                Mvx.TaggedTrace(LogTag, "Camera closed when updating camera preview");
                return;
            }

            // A repeating request replaces the previous one, which is also how a flash change
            // takes effect while the preview runs.
            CaptureRequest.Builder captureRequestBuilder = _cameraDevice.CreateCaptureRequest(CameraTemplate.Preview);
            captureRequestBuilder.AddTarget(_cameraPreviewSurface);
            captureRequestBuilder.AddTarget(_cameraSnapshotImageReader.Surface);
            captureRequestBuilder.Set(CaptureRequest.ControlMode, (int)ControlMode.Auto);

            if (IsFlashOn)
            {
                // Torch mode keeps the flash lit for every repeated frame rather than firing once.
                captureRequestBuilder.Set(CaptureRequest.FlashMode, (int)FlashMode.Torch);
            }
            else
            {
                captureRequestBuilder.Set(CaptureRequest.FlashMode, (int)FlashMode.Off);
            }

            // From here on, frames reach both the preview and the ImageReader continuously; no
            // capture callback is registered.
            _cameraCaptureSession.SetRepeatingRequest(captureRequestBuilder.Build(), null, _backgroundHandler);
        }

        /// <summary>
        /// Returns the current image task from the camera snapshot image reader.
        /// </summary>
        /// <returns></returns>
        public Task<Bitmap> GetCurrentImage()
        {
            // Callers before the next frame share one task and receive the same bitmap. After a
            // frame completes it, the source is cleared and the next call creates a new one; if no
            // frame ever arrives, the task never completes.
            lock (_currentImageTaskCompletionSourceLock)
            {
                if (_currentImageTaskCompletionSource == null)
                {
                    _currentImageTaskCompletionSource = new TaskCompletionSource<Bitmap>();
                }

                return _currentImageTaskCompletionSource.Task;
            }
        }

        /// <summary>
        /// Toggles the Flash mode (ON / OFF)
        /// </summary>
        /// <param name="isFlashOn"></param>
        public void ToggleFlashMode(bool isFlashOn)
        {

            IsFlashOn = isFlashOn;
            // Before the session is configured, the session's first request applies the flag.
            if (IsReadyForSnapshots)
            {
                UpdateCameraPreview();
            }
        }

        #endregion

        #region Events

        private void OnCameraDeviceOpened(object sender, CameraDevice e)
        {
            // A view detached while the camera was opening no longer wants it.
            if (!_wasStartOfCameraPreviewRequested)
            {
                e.Close();
                return;
            }
            // The device is stored before setup because SetupCameraPreview and the later session
            // callback both use it.
            _cameraDevice = e;
            SetupCameraPreview();
        }

        private void OnCameraDeviceDisconnected(object sender, CameraDevice e)
        {
            // The device may disconnect before it was ever opened, so the reported one is closed.
            e.Close();
            // Clearing the session makes IsReadyForSnapshots false until a new session is
            // configured.
            _cameraDevice = null;
            _cameraCaptureSession = null;
        }

        private void OnCameraDeviceError(object sender, Tuple<CameraDevice, global::Android.Hardware.Camera2.CameraError> e)
        {
            // The stored device may be null if the error arrives before OnCameraDeviceOpened ran;
            // both fields are cleared either way.
            if (_cameraDevice != null)
            {
                _cameraDevice.Close();
            }
            _cameraDevice = null;
            _cameraCaptureSession = null;
        }

        /// <summary>
        /// Turns the abstract Camera2 device callbacks into C# events, so CameraView handles them
        /// as ordinary methods.
        /// </summary>
        class EventDispatchingCameraDeviceStateCallback : CameraDevice.StateCallback
        {
            public override void OnOpened(CameraDevice camera)
            {
                Opened?.Invoke(this, camera);
            }

            public override void OnDisconnected(CameraDevice camera)
            {
                Disconnected?.Invoke(this, camera);
            }

            public override void OnError(CameraDevice camera, [GeneratedEnum] global::Android.Hardware.Camera2.CameraError error)
            {
                Error?.Invoke(this, System.Tuple.Create(camera, error));
            }

            public event EventHandler<CameraDevice> Opened;
            public event EventHandler<CameraDevice> Disconnected;
            public event EventHandler<Tuple<CameraDevice, global::Android.Hardware.Camera2.CameraError>> Error;
        }
    
        /// <summary>
        /// Ignored if the camera was closed while the session was being configured, so
        /// IsReadyForSnapshots stays false.
        /// </summary>
        private void OnCameraCaptureSessionConfigured(object sender, CameraCaptureSession e)
        {
            if (IsCameraClosed)
            {
                return;
            }

            // Storing the session makes IsReadyForSnapshots true, and it must happen before
            // UpdateCameraPreview, which uses it.
            _cameraCaptureSession = e;
            UpdateCameraPreview();
            RaiseReadyForSnapshots();
        }

        private void OnCameraCaptureSessionConfigureFailed(object sender, CameraCaptureSession e)
        {
            // Only logged; the session stays null, so no preview starts and ReadyForSnapshots is
            // not raised.
            Mvx.TaggedTrace(LogTag, "Configuration change");
        }

        /// <summary>
        /// Same adaptation for the capture session's configuration results.
        /// </summary>
        class EventDispatchingCameraCaptureSessionStateCallback : CameraCaptureSession.StateCallback
        {
            public override void OnConfigured(CameraCaptureSession session)
            {
                Configured?.Invoke(this, session);
            }

            public override void OnConfigureFailed(CameraCaptureSession session)
            {
                ConfigureFailed?.Invoke(this, session);
            }

            public event EventHandler<CameraCaptureSession> Configured;
            public event EventHandler<CameraCaptureSession> ConfigureFailed;
        }

        /// <summary>
        /// Runs on the background thread for every frame of the repeating request.
        /// </summary>
        private void OnImageReaderImageAvailable(object sender, ImageReader e)
        {
            // Takes the newest image and drops older queued ones; each acquired image must be
            // closed, or the two-image reader stops delivering.
            Image image = e.AcquireLatestImage();
            // TryEnter does not block: while a conversion holds the lock, the frame is closed in
            // the else branch and skipped.
            if (Monitor.TryEnter(_currentImageTaskCompletionSourceLock))
            {
                try
                {
                    if (_currentImageTaskCompletionSource == null)
                    {
                        // With no pending request, the finally block still closes the image and
                        // releases the lock.
                        return;
                    }

                    if (image != null)
                    {
                        // YUV420 has three planes (Y, U and V) and the pixelstrides, rowstrides differ
                        // We cannot operate on the three planes separately
                        // The internet is full of ugly code to address this problem, but we can just
                        // read the direct buffers one after each other.
                        // Afterwards we copy them into one byte array which can be used by RenderScript
                        ByteBuffer yBuffer = image.GetPlanes()[0].Buffer;
                        ByteBuffer uBuffer = image.GetPlanes()[2].Buffer; //V is swapped with U to make it NV21 format
                        ByteBuffer vBuffer = image.GetPlanes()[1].Buffer; //U is swapped with V to make it NV21 format

                        int ySize = yBuffer.Remaining();
                        int uSize = uBuffer.Remaining();
                        int vSize = vBuffer.Remaining();
                        // The array length is the sum of the three remaining buffer sizes; the Y
                        // bytes go first, then plane 2, then plane 1.
                        byte[] data = new byte[ySize + uSize + vSize];

                        yBuffer.Get(data, 0, ySize);
                        yBuffer.Dispose();

                        uBuffer.Get(data, ySize, uSize);
                        uBuffer.Dispose();

                        vBuffer.Get(data, ySize + uSize, vSize);
                        vBuffer.Dispose();

                        // Width and height are read before the finally block closes the image; the
                        // task uses only these copies and the byte array.
                        int width = image.Width;
                        int height = image.Height;
                
                        // The conversion runs on the thread pool and takes the lock again, so
                        // frames arriving meanwhile fail TryEnter and are dropped.
                        Task.Run(() =>
                        {
                            lock (_currentImageTaskCompletionSourceLock)
                            {
                                var bitmap = YuvToRgb(_renderScript, data, width, height);

                                data = null; // clear the memory
                                image.Dispose();

                                // The source is taken and cleared inside the lock, so one bitmap
                                // completes one request, and a later GetCurrentImage call starts a
                                // new one.
                                var imageTaskCompletionSource = _currentImageTaskCompletionSource;
                                _currentImageTaskCompletionSource = null;

                                // A conversion queued meanwhile finds the request already served.
                                imageTaskCompletionSource?.SetResult(bitmap);
                            }
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only traced; the pending task stays incomplete, and a later frame
                    // can still serve it.
                    Mvx.Trace(ex.Message);
                }
                finally
                {
                    // The image can be closed here because its pixel data was already copied into
                    // the array.
                    image?.Close();
                    Monitor.Exit(_currentImageTaskCompletionSourceLock);
                }
            }
            else
            {
                image?.Close();
            }
        }

        /// <summary>
        /// https://stackoverflow.com/questions/36674275/fastest-way-to-convert-an-yuv-nv21-bytebuffer-into-a-rgba-bytebuffer-rs-error-c
        /// </summary>
        /// <param name="rs"></param>
        /// <param name="nv21Image"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private Bitmap YuvToRgb(RenderScript rs, byte[] nv21Image, int width, int height)
        {
            // Start time for the duration traced at the end.
            DateTime start = DateTime.UtcNow;

            // The input is a flat byte allocation as long as the whole array; the frame's width
            // and height come only from the output allocation.
            Type.Builder tb = new Type.Builder(rs, Element.U8(rs)).SetX(nv21Image.Length);
            Type yuvType = tb.Create();

            Allocation input = Allocation.CreateTyped(rs, yuvType);

            input.CopyFrom(nv21Image);

            Type.Builder rgbTypeBuilder = new Type.Builder(rs, Element.RGBA_8888(rs));
            rgbTypeBuilder.SetX(width);
            rgbTypeBuilder.SetY(height);
            Allocation output = Allocation.CreateTyped(rs, rgbTypeBuilder.Create());

            // The intrinsic converts the whole input into the RGBA output in one pass.
            ScriptIntrinsicYuvToRGB scriptIntrinsicYuvToRGB = ScriptIntrinsicYuvToRGB.Create(rs, Element.RGBA_8888(rs));
            scriptIntrinsicYuvToRGB.SetInput(input);
            scriptIntrinsicYuvToRGB.ForEach(output);

            // Convert to bitmap to match the current output device orientation
            Bitmap bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            // The bitmap has the camera's width and height; any rotation produces a new bitmap.
            output.CopyTo(bitmap);

            int orientation = GetRequiredRotation();
            if (orientation != 0)
            {
                Matrix matrix = new Matrix();
                matrix.PostRotate(orientation);
                // With a 90 or 270 degree rotation the returned bitmap swaps width and height, so
                // 1920 by 1440 becomes 1440 by 1920.
                bitmap = Bitmap.CreateBitmap(bitmap, 0, 0, width, height, matrix, true);
            }

            Mvx.TaggedTrace("YuvToRgb", "Conversion to Bitmap: " + ((DateTime.UtcNow - start).TotalMilliseconds) + "ms");
            return bitmap;
        }

        /// <summary>
        /// Returns the angle in degrees that snapshots from the camera will have to be rotated to fit the current orientation.
        /// </summary>
        /// <returns></returns>
        private int GetRequiredRotation()
        {
            // Display Rotation90 maps to 270 degrees and Rotation270 to 90; Rotation0 and
            // Rotation180 both give 0, so no rotation is applied for them.
            SurfaceOrientation screenRotation = GetWindowManager().DefaultDisplay.Rotation;
            switch (screenRotation)
            {
                case SurfaceOrientation.Rotation90: return 270;
                case SurfaceOrientation.Rotation270: return 90;
                default: return 0;
            }
        }

        #endregion

        /// <summary>
        /// Normal quality uses the preview template whatever the hardware; otherwise legacy-level
        /// devices get still capture and all others video snapshot.
        /// </summary>
        private CameraTemplate GetBestSupportedCameraTemplateForSnapshotting()
        {
            var hardwareLevel = (int)_cameraCharacteristics.Get(CameraCharacteristics.InfoSupportedHardwareLevel);
            if (SnapshotQuality == CameraSnapshotQuality.Normal)
            {
                return CameraTemplate.Preview;
            }
            else if (hardwareLevel == (int)InfoSupportedHardwareLevel.Legacy)
            {
                return CameraTemplate.StillCapture;
            }
            else
            {
                return CameraTemplate.VideoSnapshot;
            }
        }

        /// <summary>
        /// Reads the cached characteristics, so OpenCamera must have run first.
        /// </summary>
        private int GetCurrentOrientationForSnapshotting()
        {
            var manager = GetWindowManager();
            // The display rotation is an index (Rotation0 to Rotation270); it is passed in degrees.
            return GetJpegOrientationForSnapshotting(_cameraCharacteristics, (int)manager.DefaultDisplay.Rotation * 90);
        }

        /// <summary>
        /// Example: a back camera with the sensor at 90 and the device at 90 degrees gives
        /// (90+90+360)%360 = 180. A front camera negates the device angle, giving (90-90+360)%360 =
        /// 0. Adding 360 keeps the result non-negative.
        /// </summary>
        private int GetJpegOrientationForSnapshotting(CameraCharacteristics c, int deviceOrientation)
        {
            // A value of -1 yields 0 without reading the characteristics.
            if (deviceOrientation == -1) return 0;

            int sensorOrientation = (int)c.Get(CameraCharacteristics.SensorOrientation);

            // Round device orientation to a multiple of 90
            deviceOrientation = (deviceOrientation + 45) / 90 * 90;

            // Reverse device orientation for front-facing cameras
            bool facingFront = (int)c.Get(CameraCharacteristics.LensFacing) == (int)LensFacing.Front;
            if (facingFront) deviceOrientation = -deviceOrientation;

            // Calculate desired JPEG orientation relative to camera orientation to make
            // the image upright relative to the device orientation
            return (sensorOrientation + deviceOrientation + 360) % 360;
        }

        /// <summary>
        /// Looked up from the view's context on each call rather than cached.
        /// </summary>
        private IWindowManager GetWindowManager()
        {
            return (IWindowManager)Context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
        }

        private void EnsureCameraPermissionIsGranted()
        {
            // Checked on every StartCameraPreview call; no permission is requested here.
            if (ContextCompat.CheckSelfPermission(this.Context, Android.Manifest.Permission.Camera) != Android.Content.PM.Permission.Granted)
            {
                throw new MissingCameraPermissionException();
            }
        }

        /// <summary>
        /// Raised from OnCameraCaptureSessionConfigured once the session is stored and the
        /// repeating request is running.
        /// </summary>
        private void RaiseReadyForSnapshots()
        {
            ReadyForSnapshots?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Java listener that forwards each new-image notification as an event; it derives from
        /// Java.Lang.Object so it can be passed to the Java ImageReader.
        /// </summary>
        class EventDispatchingImageAvailableListener : Java.Lang.Object, ImageReader.IOnImageAvailableListener
        {
            public void OnImageAvailable(ImageReader reader)
            {
                ImageAvailable?.Invoke(this, reader);
            }

            public event EventHandler<ImageReader> ImageAvailable;
        }
    }
}
