using Android.App;
using Android.OS;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using QuasaDex.Core.Core;

namespace ObdeNo.UI.Droid
{
    /// <summary>
    /// The launcher: runs Setup, tells the app that launching begins (which registers its start),
    /// shows the first view model and then reports launching as finished.
    /// </summary>
    [Activity(MainLauncher = true, NoHistory = true)]
    public class SplashScreen : MvxSplashScreenActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Mvx.Resolve<IMvxMessenger>().Publish(new NMAppWillFinishLaunchingMessage(this));
        }

        protected override void TriggerFirstNavigate()
        {
            base.TriggerFirstNavigate();
            Mvx.Resolve<IMvxMessenger>().Publish(new NMAppFinishedLaunchingMessage(this));
        }
    }
}
