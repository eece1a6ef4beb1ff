// Does Android's part and no more: creates the application and the launcher activity, which run
// Setup, App.Initialize and the app start; shows each view model that the app asks for on a plain
// activity; sends the app to the background and back; prints what the app logs.
// OBDENO_BACKEND names the backend replacement (default http://127.0.0.1:5199).
using System;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using ObdeNo.Core;
using ObdeNo.UI.Droid;
using QuasaDex.Core.Core;

string backend = (Environment.GetEnvironmentVariable("OBDENO_BACKEND") ?? "http://127.0.0.1:5199").TrimEnd('/');
StringConstants.BackendBaseURL = backend + "/";
StringConstants.WelvaliaAuthority = backend + "/auth";
StringConstants.AppInfoUrl = backend + "/appInfo";
StringConstants.AppNewsBaseUrl = backend + "/appNews";

var instrumentation = new Instrumentation();
var application = instrumentation.NewApplication(typeof(MainApplication));
var presenter = new Presenter(instrumentation, application);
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
presenter.Stop();
Thread.Sleep(1000);
Console.WriteLine("== foreground");
presenter.Restart();
Thread.Sleep(3000);

/// <summary>Shows each requested view model on a new activity in front of the others.</summary>
class Presenter : IMvxViewDispatcher
{
    readonly Instrumentation _instrumentation;
    readonly Application _application;
    readonly Stack<(Activity Activity, IMvxViewModel ViewModel)> _screens = new Stack<(Activity, IMvxViewModel)>();

    public Presenter(Instrumentation instrumentation, Application application)
    {
        _instrumentation = instrumentation;
        _application = application;
    }

    public bool ShowViewModel(MvxViewModelRequest request)
    {
        Console.WriteLine("== show " + request.ViewModelType.Name);
        var viewModel = MvxViewModelLoader.LoadViewModel(request);
        var activity = _instrumentation.NewActivity(typeof(Activity), _application);
        _instrumentation.CallActivityOnCreate(activity, null);
        _instrumentation.CallActivityOnStart(activity);
        _instrumentation.CallActivityOnResume(activity);
        (viewModel as NMViewModel)?.OnViewModelWillAppear();
        if (_screens.Count > 0) Hide(_screens.Peek());
        _screens.Push((activity, viewModel));
        return true;
    }

    public bool ChangePresentation(MvxPresentationHint hint)
    {
        if (hint is MvxClosePresentationHint close && _screens.Count > 0 && _screens.Peek().ViewModel == close.ViewModelToClose)
        {
            Console.WriteLine("== close " + close.ViewModelToClose.GetType().Name);
            var screen = _screens.Pop();
            (screen.ViewModel as NMViewModel)?.OnViewModelWillDisappear();
            _instrumentation.CallActivityOnPause(screen.Activity);
            if (_screens.Count > 0) Restart();
            _instrumentation.CallActivityOnStop(screen.Activity);
            _instrumentation.CallActivityOnDestroy(screen.Activity);
        }
        return true;
    }

    public void Stop() => Hide(_screens.Peek());

    public void Restart()
    {
        var screen = _screens.Peek();
        _instrumentation.CallActivityOnStart(screen.Activity);
        _instrumentation.CallActivityOnResume(screen.Activity);
        (screen.ViewModel as NMViewModel)?.OnViewModelWillAppear();
    }

    void Hide((Activity Activity, IMvxViewModel ViewModel) screen)
    {
        (screen.ViewModel as NMViewModel)?.OnViewModelWillDisappear();
        _instrumentation.CallActivityOnPause(screen.Activity);
        _instrumentation.CallActivityOnStop(screen.Activity);
    }
}
