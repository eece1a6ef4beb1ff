/*
 * Plain stand-in for Mono.Android (no device): the members that 008 and its platform code call,
 * so that their own logic runs on a desktop .NET host.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public interface IJavaObject { }

    public static class Extensions
    {
        /// <summary>
        /// This is a plain .NET cast, which throws unless the object's .NET type implements
        /// TResult; Xamarin's JavaCast checks the Java object instead.
        /// </summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject => (TResult)instance;
    }

    /// <summary>On a device this refreshes library resource ids; here the ids are final already.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }
}

namespace Android.Content
{
    /// <summary>One device: its camera, window manager and resources are shared by every context.</summary>
    public class Context
    {
        public const string CameraService = "camera";
        public const string WindowService = "window";

        private static readonly Android.Hardware.Camera2.CameraManager Camera = new Android.Hardware.Camera2.CameraManager();
        private static readonly Android.Views.WindowManager Windows = new Android.Views.WindowManager();
        private static readonly Android.Content.Res.Resources DeviceResources = new Android.Content.Res.Resources();

        public Android.Content.Res.Resources Resources => DeviceResources;

        /// <summary>
        /// Only the camera and window names give a service, and every other name gives null,
        /// whereas Android returns its other system services.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name)
            => name == CameraService ? Camera : name == WindowService ? (Java.Lang.Object)Windows : null;
    }
}

namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public class Configuration
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    public class Resources
    {
        public Configuration Configuration { get; } = new Configuration();
    }
}

namespace Android.OS
{
    public interface IInterface : Android.Runtime.IJavaObject { }

    /// <summary>Saved instance state; the host never restores one.</summary>
    public class Bundle
    {
        private readonly System.Collections.Generic.Dictionary<string, object> _values = new System.Collections.Generic.Dictionary<string, object>();
        public void PutAll(Bundle bundle) { foreach (var pair in bundle._values) _values[pair.Key] = pair.Value; }
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Theme { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    public class Application : Context
    {
        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityDestroyed(Activity activity);
        }

        internal readonly System.Collections.Generic.List<IActivityLifecycleCallbacks> Callbacks = new System.Collections.Generic.List<IActivityLifecycleCallbacks>();

        public virtual void OnCreate() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => Callbacks.Add(callback);
    }

    public class Activity : Context
    {
        private readonly System.Collections.Generic.Dictionary<int, Android.Views.View> _views = new System.Collections.Generic.Dictionary<int, Android.Views.View>();

        public Application Application { get; internal set; }
        public Android.Views.Window Window { get; } = new Android.Views.Window();

        /// <summary>No layout is inflated: each view is made, of the type asked for, when it is first looked up.</summary>
        public void SetContentView(int layoutResId) => _views.Clear();

        /// <summary>
        /// Unlike Android, an id that is in no layout never gives null here; it makes a new view,
        /// and a type without a Context constructor throws.
        /// </summary>
        public T FindViewById<T>(int id) where T : Android.Views.View
        {
            if (!_views.TryGetValue(id, out var view))
                _views[id] = view = (T)Activator.CreateInstance(typeof(T), this);
            return (T)view;
        }

        public virtual bool OnOptionsItemSelected(Android.Views.IMenuItem item) => false;
        public virtual void OnBackPressed() => Finish();
        public Context ApplicationContext => Application;

        protected virtual void OnCreate(Bundle savedInstanceState) => Each(c => c.OnActivityCreated(this, savedInstanceState));
        protected virtual void OnStart() => Each(c => c.OnActivityStarted(this));
        protected virtual void OnResume() => Each(c => c.OnActivityResumed(this));
        protected virtual void OnPause() => Each(c => c.OnActivityPaused(this));
        protected virtual void OnStop() => Each(c => c.OnActivityStopped(this));
        protected virtual void OnDestroy() => Each(c => c.OnActivityDestroyed(this));
        /// <summary>
        /// Does nothing here, whereas on Android finishing goes on to the pause, stop and destroy
        /// callbacks.
        /// </summary>
        public virtual void Finish() { }

        private void Each(Action<Application.IActivityLifecycleCallbacks> call) => Application?.Callbacks.ForEach(call);

        /// <summary>
        /// Nothing here checks that an override called the base method; Android throws
        /// SuperNotCalledException when it did not.
        /// </summary>
        internal void PerformCreate(Bundle state) => OnCreate(state);
        internal void PerformStart() => OnStart();
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();
    }

    /// <summary>What the system does to an application and its activities; the host calls it in place of a device.</summary>
    public class Instrumentation
    {
        public Application NewApplication(Type applicationType)
        {
            var application = (Application)Activator.CreateInstance(applicationType);
            // Android's newApplication only creates and attaches the application and leaves
            // OnCreate to a separate callApplicationOnCreate; here creating also runs OnCreate at
            // once.
            application.OnCreate();
            return application;
        }

        public Activity NewActivity(Type activityType, Application application)
        {
            var activity = (Activity)Activator.CreateInstance(activityType);
            activity.Application = application;
            return activity;
        }

        public void CallActivityOnCreate(Activity activity, Bundle icicle) => activity.PerformCreate(icicle);
        public void CallActivityOnStart(Activity activity) => activity.PerformStart();
        public void CallActivityOnResume(Activity activity) => activity.PerformResume();
        public void CallActivityOnPause(Activity activity) => activity.PerformPause();
        public void CallActivityOnStop(Activity activity) => activity.PerformStop();
        public void CallActivityOnDestroy(Activity activity) => activity.PerformDestroy();
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }

    public class Size
    {
        public Size(int width, int height) { Width = width; Height = height; }
        public int Width { get; }
        public int Height { get; }
        public override string ToString() => Width + "x" + Height;
    }
}

namespace Android.Views
{
    using Android.Content;
    using Android.Util;

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }

    public static class MeasureSpec
    {
        private const int ModeMask = 3 << 30;
        public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);
        public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
    }

    public class View
    {
        public View(Context context) : this(context, null, 0) { }
        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }
        public View(Context context, IAttributeSet attrs, int defStyle) { Context = context; }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context, attrs, defStyleAttr) { }
        /// <summary>
        /// Leaves Context null, so Resources throws for a view made this way; on Android this
        /// constructor wraps an existing Java view that already has its context.
        /// </summary>
        public View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) { }

        public Android.Content.Res.Resources Resources => Context.Resources;
        /// <summary>
        /// Width and Height give the measured size here; on Android they are set by layout and stay
        /// 0 until the view has been laid out.
        /// </summary>
        public int Width => MeasuredWidth;
        public int Height => MeasuredHeight;
        /// <summary>
        /// Does nothing here, whereas Android schedules a new measure and layout pass.
        /// </summary>
        public void RequestLayout() { }
        internal void PerformAttachedToWindow() => OnAttachedToWindow();
        internal void PerformDetachedFromWindow() => OnDetachedFromWindow();
        internal virtual void PerformFirstDraw() { }
        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }

        public Context Context { get; }
        public ViewStates Visibility { get; set; }
        public StatusBarVisibility SystemUiVisibility { get; set; }
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        /// <summary>Takes the size each spec gives, as a view without content does.</summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
            => SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }

    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum SystemUiFlags { LayoutStable = 256, LayoutHideNavigation = 512, LayoutFullscreen = 1024, HideNavigation = 2, Fullscreen = 4, ImmersiveSticky = 4096 }

    public enum StatusBarVisibility { Visible = 0 }

    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 128 }

    public class Window
    {
        public View DecorView { get; } = new View(null);
        public WindowManagerFlags Flags { get; private set; }
        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
    }

    public enum SurfaceOrientation { Rotation0 = 0, Rotation90 = 1, Rotation180 = 2, Rotation270 = 3 }

    public class Display
    {
        /// <summary>How the device is turned; set by the host in place of the user.</summary>
        public SurfaceOrientation Rotation { get; set; }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
        void AddView(View view, int width, int height);
        void RemoveView(View view);
    }

    /// <summary>Adding a view lays it out at the given size and attaches it; removing detaches it.</summary>
    public class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();

        public void AddView(View view, int width, int height)
        {
            // Measure, attach and first draw all run at once on the calling thread here; Android
            // runs them later, in the UI thread's next traversal.
            view.Measure(MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
            view.PerformAttachedToWindow();
            view.PerformFirstDraw();
        }

        public void RemoveView(View view) => view.PerformDetachedFromWindow();
    }

    public class Surface
    {
        public Surface(Android.Graphics.SurfaceTexture surfaceTexture) { }
        internal Surface(Android.Media.ImageReader reader) { Reader = reader; }
        internal Android.Media.ImageReader Reader { get; }
        /// <summary>A surface here holds no buffer of its own, so releasing it frees nothing.</summary>
        public void Release() { }
    }

    /// <summary>Gets its surface texture when first drawn in a window, at its laid out size.</summary>
    public class TextureView : View
    {
        public TextureView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public TextureView(Context context) : base(context) { }
        public TextureView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextureView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public TextureView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }

        public Android.Graphics.SurfaceTexture SurfaceTexture { get; private set; }
        public event EventHandler<SurfaceTextureAvailableEventArgs> SurfaceTextureAvailable;

        /// <summary>
        /// Ignores the matrix; on Android the matrix changes how the texture's content is shown
        /// inside the view.
        /// </summary>
        public void SetTransform(Android.Graphics.Matrix transform) { }

        /// <summary>After the view is attached, its first draw makes the texture.</summary>
        internal override void PerformFirstDraw()
        {
            SurfaceTexture = new Android.Graphics.SurfaceTexture();
            SurfaceTextureAvailable?.Invoke(this, new SurfaceTextureAvailableEventArgs(SurfaceTexture, Width, Height));
        }

        protected override void OnDetachedFromWindow()
        {
            // No SurfaceTextureDestroyed event is raised here, while Android calls its listener
            // before the texture is released.
            SurfaceTexture = null;
            base.OnDetachedFromWindow();
        }

        public class SurfaceTextureAvailableEventArgs : EventArgs
        {
            public SurfaceTextureAvailableEventArgs(Android.Graphics.SurfaceTexture surface, int width, int height) { Surface = surface; Width = width; Height = height; }
            public Android.Graphics.SurfaceTexture Surface { get; }
            public int Width { get; }
            public int Height { get; }
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public class LayoutInflater { }
}

namespace Android.Widget
{
    using Android.Content;
    using Android.Util;
    using Android.Views;

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context, null, 0) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs, 0) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context, null, 0) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 128, KeyboardHidden = 32, ScreenSize = 1024 }

    public enum ScreenOrientation { Portrait = 1 }
}

namespace Org.Json
{
    public class JSONException : Exception
    {
        public JSONException(string message) : base(message) { }
    }

    /// <summary>A JSON object parsed for real, handed on to Json.NET.</summary>
    public class JSONObject
    {
        private readonly JObject _object;

        public JSONObject(string json)
        {
            try { _object = JObject.Parse(json); }
            catch (Newtonsoft.Json.JsonException e) { throw new JSONException(e.Message); }
        }

        public bool Has(string name) => _object.ContainsKey(name);

        public string GetString(string name)
        {
            if (!_object.TryGetValue(name, out var value) || value.Type == JTokenType.Null)
                throw new JSONException("No value for " + name);
            // A JSON null throws here, whereas Android's getString gives the text "null" for it.
            return value.Type == JTokenType.String ? (string)value : value.ToString(Newtonsoft.Json.Formatting.None);
        }

        public override string ToString() => _object.ToString(Newtonsoft.Json.Formatting.None);
    }
}
