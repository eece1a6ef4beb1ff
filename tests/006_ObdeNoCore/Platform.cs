using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using MvvmCross.Platform;
using ObdeNo.Core;
using ObdeNo.UI.Droid;

namespace Tests.ObdeNoCore
{
    /// <summary>
    /// Starts the app as its Android start does, through Setup, with its files in a new folder,
    /// against the backend replacement hosted once for all tests; the alerts that the app shows
    /// are read from its log.
    /// </summary>
    public static class Platform
    {
        public const string BackendUrl = "http://127.0.0.1:5299";
        private static readonly Lazy<bool> Backend = new Lazy<bool>(() => { BackendHost.Create(new string[0], BackendUrl).StartAsync().Wait(); return true; });

        public static List<string> Alerts;

        public static void Start()
        {
            UseBackend();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "obdeno-tests", Guid.NewGuid().ToString("N")));
            Mvx.ClearAll();
            CaptureAlerts();
            new Setup(new Context()).Initialize();
        }

        /// <summary>From now on, the alerts that the app shows are collected in Alerts.</summary>
        public static void CaptureAlerts()
        {
            var alerts = Alerts = new List<string>();
            Mvx.TraceWriter = line => { if (line.StartsWith("mvx:Diagnostic: Alert: ")) lock (alerts) alerts.Add(line); };
        }

        /// <summary>Hosts the backend replacement once and points the app's addresses at it.</summary>
        public static void UseBackend()
        {
            _ = Backend.Value;
            StringConstants.BackendBaseURL = BackendUrl + "/";
            StringConstants.WelvaliaAuthority = BackendUrl + "/auth";
            StringConstants.AppInfoUrl = BackendUrl + "/appInfo";
            StringConstants.AppNewsBaseUrl = BackendUrl + "/appNews";
        }

        public static async Task Login()
        {
            await Mvx.Resolve<IAuthorizationProcessService>().AttemptLogin();
        }
    }
}
