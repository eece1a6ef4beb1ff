/*
 * A fragment that owns one ArchitectView while its view exists. OnCreateView builds and starts it
 * and registers the activity as listener if the activity implements that interface. Resume and
 * pause are forwarded in lifecycle order, and OnDestroyView unregisters, destroys and clears the
 * view. LoadArchitectureView dereferences the view directly, so it must be called between
 * OnCreateView and OnDestroyView.
 */
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Com.Wikitude.Architect;
using MvvmCross.Platform;
using Newtonsoft.Json;
using ObdeNo.Core;

namespace ObdeNo.UI.Droid
{
    /// <summary>
    /// Hosts the camera scene: creates the ArchitectView, runs it with the fragment's lifecycle,
    /// and hands the scene's JSON callbacks to the activity, which implements the listener.
    /// </summary>
    public class ScenarioView : Fragment, ArchitectView.ICaptureScreenCallback
    {
        const string MvxTraceTag = "ScenarioView";
        const string ArchitectWorldUrl = "file:///android_asset/ArchitectWorld/index.html";
        ArchitectView _architectView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _architectView = new ArchitectView(Activity);
            _architectView.OnCreate(new ArchitectStartupConfiguration { LicenseKey = StringConstants.WikitudeAPIKey });
            // An activity without the listener interface gets no scene callbacks, and nothing
            // fails.
            if (Activity is IArchitectJavaScriptInterfaceListener listener)
            {
                _architectView.AddArchitectJavaScriptInterfaceListener(listener);
            }
            // Called after the listener is added, finishing startup before the view is returned.
            _architectView.OnPostCreate();
            return _architectView;
        }

        public override void OnResume()
        {
            base.OnResume();
            _architectView?.OnResume();
        }

        public override void OnPause()
        {
            // The scene pauses before the fragment does, the reverse of the order in OnResume.
            _architectView?.OnPause();
            base.OnPause();
        }

        public override void OnDestroyView()
        {
            if (Activity is IArchitectJavaScriptInterfaceListener listener)
            {
                _architectView.RemoveArchitectJavaScriptInterfaceListener(listener);
            }
            _architectView.OnDestroy();
            // Cleared so that the null-conditional calls in OnResume, OnPause, StopAR and
            // CaptureFrame do nothing afterwards.
            _architectView = null;
            base.OnDestroyView();
        }

        /// <summary>Loads the scene and starts tracking the downloaded target collection with its augmentations.</summary>
        public void LoadArchitectureView(string trackerFilePath, string augmentationDataJson)
        {
            _architectView.Load(ArchitectWorldUrl);
            // The path is JSON-quoted and the augmentation JSON is inserted raw as a script
            // literal: "/x/t.wto" with no data runs World.loadScenario("/x/t.wto", null).
            _architectView.CallJavascript(string.Format("World.loadScenario({0}, {1})", JsonConvert.SerializeObject(trackerFilePath), string.IsNullOrEmpty(augmentationDataJson) ? "null" : augmentationDataJson));
        }

        public void StopAR()
        {
            // Only pauses the scene; the fragment's next OnResume resumes it.
            _architectView?.OnPause();
        }

        public void CaptureFrame()
        {
            // The capture of camera and web layer arrives at OnScreenCaptured, which only logs its
            // size and keeps no bitmap.
            _architectView?.CaptureScreen(ArchitectView.CaptureModeCamAndWebview, this);
        }

        public void OnScreenCaptured(Bitmap screenCapture)
        {
            Mvx.TaggedTrace(MvxTraceTag, "Captured frame {0}x{1}", screenCapture.Width, screenCapture.Height);
        }
    }
}
