// Does Android's part and no more: creates the application and the launcher activity, which run
// Setup, App.Initialize and the app start; shows each view model that the app asks for through the
// Android presenter stand-in; sends the app to the background and back; prints what the app logs.
// OBDENO_BACKEND names the backend replacement (default http://127.0.0.1:5199).
using System;
using System.Threading;
using Android.App;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Platform;
using ObdeNo.Core;
using ObdeNo.UI.Droid;

string backend = (Environment.GetEnvironmentVariable("OBDENO_BACKEND") ?? "http://127.0.0.1:5199").TrimEnd('/');
StringConstants.BackendBaseURL = backend + "/";
StringConstants.WelvaliaAuthority = backend + "/auth";
StringConstants.AppInfoUrl = backend + "/appInfo";
StringConstants.AppNewsBaseUrl = backend + "/appNews";

var instrumentation = new Instrumentation();
var application = instrumentation.NewApplication(typeof(MainApplication));
var presenter = new MvxAndroidViewPresenter(instrumentation, application);
Mvx.RegisterSingleton<IMvxViewDispatcher>(presenter);

Console.WriteLine("== launch");
var splash = instrumentation.NewActivity(typeof(SplashScreen), application);
instrumentation.CallActivityOnCreate(splash, null);
instrumentation.CallActivityOnStart(splash);
instrumentation.CallActivityOnResume(splash);
instrumentation.CallActivityOnPause(splash);
instrumentation.CallActivityOnStop(splash);
instrumentation.CallActivityOnDestroy(splash);
Thread.Sleep(3000);

Console.WriteLine("== background");
presenter.Background();
Thread.Sleep(1000);
Console.WriteLine("== foreground");
presenter.Foreground();
Thread.Sleep(3000);
