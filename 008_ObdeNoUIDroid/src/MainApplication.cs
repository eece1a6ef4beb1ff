using Android.App;
using Android.OS;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using QuasaDex.Core.Core;

namespace ObdeNo.UI.Droid
{
    /// <summary>
    /// Counts the started activities: when the last one stops the app has gone to the background,
    /// and when one starts again it returns to the foreground. The first start is the launch itself.
    /// </summary>
    [Application]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>The activity in front, while one is resumed.</summary>
        public static Activity CurrentActivity { get; private set; }

        int _startedActivities;
        bool _wentToBackground;

        public override void OnCreate()
        {
            base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityStarted(Activity activity)
        {
            if (_startedActivities++ == 0 && _wentToBackground)
                Mvx.Resolve<IMvxMessenger>().Publish(new NMAppWillEnterForegroundMessage(this));
        }

        public void OnActivityStopped(Activity activity)
        {
            if (--_startedActivities == 0)
            {
                _wentToBackground = true;
                Mvx.Resolve<IMvxMessenger>().Publish(new NMAppDidEnterBackgroundMessage(this));
            }
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState) { }
        public void OnActivityResumed(Activity activity) { CurrentActivity = activity; }
        public void OnActivityPaused(Activity activity) { if (CurrentActivity == activity) CurrentActivity = null; }
        public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }
        public void OnActivityDestroyed(Activity activity) { }
    }
}
