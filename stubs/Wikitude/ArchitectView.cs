/*
 * Plain stand-in for the Wikitude SDK's ArchitectView, an AR renderer: it renders and loads
 * nothing. It remembers the JavaScript it was asked to run, and passes a JSON object to its
 * JavaScript interface listeners only when the host part sends one in place of the AR world.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Org.Json;

namespace Com.Wikitude.Architect
{
    public interface IArchitectJavaScriptInterfaceListener
    {
        void OnJSONObjectReceived(JSONObject jsonObject);
    }

    public class ArchitectStartupConfiguration
    {
        public string LicenseKey { get; set; }
    }

    public class ArchitectView : View
    {
        public interface ICaptureScreenCallback
        {
            void OnScreenCaptured(Bitmap screenCapture);
        }

        public const int CaptureModeCamAndWebview = 1;

        private static readonly List<ArchitectView> Created = new List<ArchitectView>();
        private readonly List<IArchitectJavaScriptInterfaceListener> _listeners = new List<IArchitectJavaScriptInterfaceListener>();

        public ArchitectView(Context context) : base(context) { }

        public List<string> CalledJavascript { get; } = new List<string>();
        public bool IsRunning { get; private set; }

        public void OnCreate(ArchitectStartupConfiguration config) { lock (Created) Created.Add(this); }
        public void OnPostCreate() { }
        public void OnResume() => IsRunning = true;
        public void OnPause() => IsRunning = false;
        public void OnDestroy() { lock (Created) Created.Remove(this); }

        public void Load(string architectWorldUrl) { }
        public void CallJavascript(string js) => CalledJavascript.Add(js);

        public void AddArchitectJavaScriptInterfaceListener(IArchitectJavaScriptInterfaceListener listener) => _listeners.Add(listener);
        public void RemoveArchitectJavaScriptInterfaceListener(IArchitectJavaScriptInterfaceListener listener) => _listeners.Remove(listener);

        /// <summary>Hands back a blank frame of the camera preview's size; nothing is rendered.</summary>
        public void CaptureScreen(int captureMode, ICaptureScreenCallback callback) => callback.OnScreenCaptured(new Bitmap(MeasuredWidth, MeasuredHeight));

        /// <summary>For the host: what the AR world would send through AR.platform.sendJSONObject, to each running view.</summary>
        public static void SendJSONObjectFromWorld(string json)
        {
            List<ArchitectView> views;
            lock (Created) views = new List<ArchitectView>(Created);
            foreach (var view in views)
                foreach (var listener in view._listeners.ToArray())
                    listener.OnJSONObjectReceived(new JSONObject(json));
        }

        public static IReadOnlyList<ArchitectView> Running { get { lock (Created) return Created.FindAll(v => v.IsRunning); } }
    }
}
